/*
 * Declares a password-box view model that keeps every text-box behavior unchanged.
 */
namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    internal class ShPasswordBoxViewModelBase<T> : ShTextBoxViewModelBase<T> where T : ViewModelBase<T>, new()
    {

    }
}
