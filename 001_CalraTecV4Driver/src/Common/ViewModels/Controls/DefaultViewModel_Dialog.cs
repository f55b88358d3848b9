/*
 * Declares a no-margin button view model that adds nothing to its base class.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Controls
{
    class DefaultViewModel_Dialog : ShButtonNoMarginViewModelBase<DefaultViewModel_Dialog>
    {
    }
}
