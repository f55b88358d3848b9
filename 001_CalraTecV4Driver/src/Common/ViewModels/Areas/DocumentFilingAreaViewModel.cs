/*
 * Area view model for document filing that forwards display refreshes and default resets to
 * DocumentFilingViewModel, PinCodeViewModel and, when present, StoredToViewModel, in that order.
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

    internal class DocumentFilingAreaViewModel : AreaViewModelBase<DocumentFilingAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 配下のVeiwModelを最新の情報に更新
            DocumentFilingViewModel.Instance.DisplayUpdate(callerEnum);
            // PIN code follows document filing in both methods, which keeps refreshes and resets
            // in the same order.
            PinCodeViewModel.Instance.DisplayUpdate(callerEnum);
            // StoredToViewModel is reached only when IsInstance() returns true, while the first
            // two children are used unconditionally. Defaults applies the same guard.
            if (StoredToViewModel.IsInstance()) { StoredToViewModel.Instance.DisplayUpdate(callerEnum); }
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            DocumentFilingViewModel.Instance.Defaults(callerEnum);
            PinCodeViewModel.Instance.Defaults(callerEnum);
            if (StoredToViewModel.IsInstance()) { StoredToViewModel.Instance.Defaults(callerEnum); }
        }
    }
}
