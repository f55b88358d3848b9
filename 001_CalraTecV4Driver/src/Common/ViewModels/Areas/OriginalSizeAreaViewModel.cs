/*
 * Area view model for the original size area. Its display refresh and default reset each forward
 * the caller value to OriginalSizeViewModel.Instance and do nothing else.
 */
namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    using System.Windows;
    using CalraTec.V4Driver.Common.Constants;
    using CalraTec.V4Driver.Common.Managers;
    using CalraTec.V4Driver.Common.Models;
    using CalraTec.V4Driver.Common.Models.Base;
    using CalraTec.V4Driver.Common.ViewModels.Base;
    using CalraTec.V4Driver.Common.ViewModels.Controls;
    using CalraTec.V4Driver.Common.ViewModels.Dialogs;
    using CalraTec.V4Driver.Common.Models.Controls;

    internal class OriginalSizeAreaViewModel : AreaViewModelBase<OriginalSizeAreaViewModel>
    {
        public override void  DisplayUpdate(CallerEnum callerEnum)
        {
            OriginalSizeViewModel.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            // No IsInstance guard is applied, so Defaults always goes to the singleton child.
            OriginalSizeViewModel.Instance.Defaults(callerEnum);
        }
    }
}
