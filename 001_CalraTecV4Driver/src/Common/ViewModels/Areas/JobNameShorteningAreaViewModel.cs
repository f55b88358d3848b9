/*
 * Area for the job name shortening setting. Init takes the control singleton and wires its parent
 * event to this area and its root event to the other-settings dialog. The control then gets its
 * model from the shared UserControlModels, and the base initialisation runs after that. Display
 * refresh and default reset are passed to the control unchanged. Event handling is left to the
 * base class, since CalledParentEvent is not overridden.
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
    /// オートジョブ制御ジョブ名省略エリア
    /// </summary>
    internal class JobNameShorteningAreaViewModel : AreaViewModelBase<JobNameShorteningAreaViewModel>
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="parentEvent">親ViewModelのEvent</param>
        /// <param name="displayUpdateEvent">表示更新用のEvent</param>
        /// <param name="rootEvent">Root要素への登録Event</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // Both objects are process-wide singletons shared with the other areas, so the wiring
            // here affects the same instances they use.
            var userControlModels = UserControlModels.Instance;
            // The other-settings dialog is the root target, the same one the input resolution area
            // uses.
            var otherSettingsDialogViewModel = ViewModels.Base.ViewModelBase<OtherSettingsDialogViewModel>.Instance;

            //ジョブ名省略
            {
                // The control edits the shared model instance taken from the store, not a copy
                // made here.
                var model = userControlModels.JobNameShortening;
                var viewModel = ViewModelBase<JobNameShorteningViewModel>.Instance;
                // Events from the control come to this area's CalledParentEvent. No display-update
                // delegate is passed. Root-level events go to the other-settings dialog's
                // CalledRootEvent.
                viewModel.Init(new DelegateEvent(CalledParentEvent), null, new DelegateEvent(otherSettingsDialogViewModel.CalledRootEvent));
                viewModel.SetModel(model);
            }

            // The area's own base setup is deferred until its child control is fully wired and
            // holds its model.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Refreshes the one control, passing the caller value unchanged.
            JobNameShorteningViewModel.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Resets the one control with the same caller value.
            JobNameShorteningViewModel.Instance.Defaults(callerEnum);
        }
    }
}
