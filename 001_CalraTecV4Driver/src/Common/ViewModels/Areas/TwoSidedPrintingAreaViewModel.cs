/*
 * Area view model for two-sided printing that delegates its display refresh and default reset to
 * TwoSidedPrintingViewModel.Instance with the same caller value.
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

    internal class TwoSidedPrintingAreaViewModel : AreaViewModelBase<TwoSidedPrintingAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 配下のVeiwModelを最新の情報に更新
            TwoSidedPrintingViewModel.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            // Defaults adds nothing of its own. The reset behaviour lives entirely in the single
            // child view model, which is accessed without an IsInstance guard.
            TwoSidedPrintingViewModel.Instance.Defaults(callerEnum);
        }
    }
}
