/*
 * Area for the input resolution setting. Init wires the single control singleton to this area and
 * to the other-settings dialog, then gives it its model from the shared UserControlModels, and
 * only then runs the base initialisation. Refresh and reset calls are passed straight to that
 * control. Events from the control come back through this area's CalledParentEvent, which is not
 * overridden here, so the base class handling applies.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// 入力解像度エリア
    /// </summary>
    internal class InputResolutionAreaViewModel : AreaViewModelBase<InputResolutionAreaViewModel>
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="parentEvent">親ViewModelのEvent</param>
        /// <param name="displayUpdateEvent">表示更新用のEvent</param>
        /// <param name="rootEvent">Root要素への登録Event</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // The shared model store singleton is the same one every area reads its control models
            // from.
            var userControlModels = UserControlModels.Instance;
            // The root event target is the other-settings dialog, so this control reports to that
            // dialog rather than to the print position dialog used by the position areas.
            var otherSettingsDialogViewModel = ViewModels.Base.ViewModelBase<OtherSettingsDialogViewModel>.Instance;

            //入力解像度
            {
                // Takes the model instance held by the shared store, so the control edits that
                // shared object.
                var model = userControlModels.InputResolution;
                var viewModel = ViewModelBase<InputResolutionViewModel>.Instance;
                // The parent event is this area's handler, the display-update slot is left null,
                // and the root event goes to the other-settings dialog.
                viewModel.Init(new DelegateEvent(CalledParentEvent), null, new DelegateEvent(otherSettingsDialogViewModel.CalledRootEvent));
                viewModel.SetModel(model);
            }

            // Runs only after the child control has been initialised and given its model.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Refreshes the single control with the caller value unchanged.
            InputResolutionViewModel.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Resets the single control.
            InputResolutionViewModel.Instance.Defaults(callerEnum);
        }
    }
}
