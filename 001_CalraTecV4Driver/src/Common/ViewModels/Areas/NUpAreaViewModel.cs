/*
 * Area view model for the N-up area. Both overrides call NUpViewModel unconditionally. They then
 * call the order, frame border, except-first and magnification child view models in a fixed order,
 * each only if it reports an instance.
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

    internal class NUpAreaViewModel : AreaViewModelBase<NUpAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // 配下のVeiwModelを最新の情報に更新
            NUpViewModel.Instance.DisplayUpdate(callerEnum);
            // Each optional child is checked with IsInstance() separately, so any subset of them
            // can be updated while the rest are skipped.
            if (NUpOrderViewModel.IsInstance()) { NUpOrderViewModel.Instance.DisplayUpdate(callerEnum); }
            if (FrameBorderViewModel.IsInstance()) { FrameBorderViewModel.Instance.DisplayUpdate(callerEnum); }
            if (ExceptFirstViewModel.IsInstance()) { ExceptFirstViewModel.Instance.DisplayUpdate(callerEnum); }
            if (MagnificationViewModel.IsInstance()) { MagnificationViewModel.Instance.DisplayUpdate(callerEnum); }
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            // Defaults repeats the same sequence and guards as DisplayUpdate, so any change to the
            // child list belongs in both methods.
            NUpViewModel.Instance.Defaults(callerEnum);
            if (NUpOrderViewModel.IsInstance()) { NUpOrderViewModel.Instance.Defaults(callerEnum); }
            if (FrameBorderViewModel.IsInstance()) { FrameBorderViewModel.Instance.Defaults(callerEnum); }
            if (ExceptFirstViewModel.IsInstance()) { ExceptFirstViewModel.Instance.Defaults(callerEnum); }
            if (MagnificationViewModel.IsInstance()) { MagnificationViewModel.Instance.Defaults(callerEnum); }
        }
    }
}
