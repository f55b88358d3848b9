/*
 * Area view model for the staple area that sends display refreshes and default resets to
 * StapleViewModel and then StaplePositionViewModel, passing the caller value through.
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

    internal class StapleAreaViewModel : AreaViewModelBase<StapleAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 配下のVeiwModelを最新の情報に更新
            StapleViewModel.Instance.DisplayUpdate(callerEnum);
            // Position is refreshed after the staple setting, and Defaults keeps the same order.
            // Both children are accessed without an IsInstance check.
            StaplePositionViewModel.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            StapleViewModel.Instance.Defaults(callerEnum);
            StaplePositionViewModel.Instance.Defaults(callerEnum);
        }
    }
}
