/*
 * Area view model grouping CopiesViewModel and CollateViewModel. Display refreshes and default
 * resets are both sent to the two singleton instances with the same caller value.
 */
namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    using System.Windows;
    using CalraTec.V4Driver.Common.Constants;
    using CalraTec.V4Driver.Common.Managers;
    using CalraTec.V4Driver.Common.Models;
    using CalraTec.V4Driver.Common.Models.Base;
    using CalraTec.V4Driver.Common.Models.Controls;
    using CalraTec.V4Driver.Common.ViewModels.Base;
    using CalraTec.V4Driver.Common.ViewModels.Controls;
    using CalraTec.V4Driver.Common.ViewModels.Dialogs;

    internal class CopiesAreaViewModel : AreaViewModelBase<CopiesAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 配下のVeiwModelを最新の情報に更新
            CopiesViewModel.Instance.DisplayUpdate(callerEnum);
            // Copies is refreshed before collate, and Defaults uses the same order. No IsInstance
            // guard is used, so both instances are accessed unconditionally.
            CollateViewModel.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            CopiesViewModel.Instance.Defaults(callerEnum);
            CollateViewModel.Instance.Defaults(callerEnum);
        }
    }
}
