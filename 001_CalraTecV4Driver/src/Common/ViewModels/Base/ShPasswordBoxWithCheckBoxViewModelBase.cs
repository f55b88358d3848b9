/*
 * Declares a password-box-with-checkbox view model that keeps every checkbox-gated text-box
 * behavior.
 */
namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    internal class ShPasswordBoxWithCheckBoxViewModelBase<T> : ShTextBoxWithCheckBoxViewModelBase<T> where T : ControlsViewModelBase<T>, new()
    {

    }
}
