/*
 * Area for margin shift. Init wires the margin shift control singleton to this area and to the
 * print position dialog, gives it its model from the shared UserControlModels, and then runs the
 * base initialisation. Refresh and reset are passed to the control. Unlike the general-purpose
 * areas, which send child events to CallRootEvent, this area overrides CalledParentEvent to send
 * them up through CallParentEvent.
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
    /// マージンシフトエリア
    /// </summary>
    internal class MarginShiftAreaViewModel : AreaViewModelBase<MarginShiftAreaViewModel>
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="parentEvent">親ViewModelのEvent</param>
        /// <param name="displayUpdateEvent">表示更新用のEvent</param>
        /// <param name="rootEvent">Root要素への登録Event</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // Reads the shared model store that the even-page area also draws its models from.
            var userControlModels = UserControlModels.Instance;
            // The print position dialog is the root target here, as it is for the even-page X and
            // Y controls.
            var printPositionDialogViewModel = ViewModels.Base.ViewModelBase<PrintPositionDialogViewModel>.Instance;

            //マージンシフト
            {
                // The control receives the model object held by the shared store.
                var model = userControlModels.MarginShift;
                var viewModel = ViewModelBase<MarginShiftViewModel>.Instance;
                // Routes the control's parent events into this area's CalledParentEvent override
                // below, and its root events to the print position dialog. The display-update slot
                // is null.
                viewModel.Init(new DelegateEvent(CalledParentEvent), null, new DelegateEvent(printPositionDialogViewModel.CalledRootEvent));
                viewModel.SetModel(model);
            }

            // Base initialisation comes last, after the child control has been wired and given its
            // model.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        /// <summary>
        /// 表示更新
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Refreshes the margin shift control with the caller value unchanged.
            MarginShiftViewModel.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="callerEnum"></param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Resets the margin shift control.
            MarginShiftViewModel.Instance.Defaults(callerEnum);
        }

        /// <summary>
        /// 親Viewからのイベント
        /// </summary>
        /// <param name="callEventModel"></param>
        /// <returns></returns>
        public override bool CalledParentEvent(CallEventModel callEventModel)
        {
            // An event from the control is sent one level up through CallParentEvent, not straight
            // to the root, and that call's result is returned.
            return CallParentEvent(callEventModel);
        }
    }
}
