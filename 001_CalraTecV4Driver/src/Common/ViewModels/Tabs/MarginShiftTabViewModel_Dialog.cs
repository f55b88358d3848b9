/*
 * Position adjustment tab inside the print position dialog, holding a preview area and a position
 * area. Init wires both areas, with parent events going to this tab and root events going to the
 * print position dialog's CalledParentEvent, and then runs base initialization. DisplayUpdate and
 * Defaults handle the preview area before the position area. RollbackUserControlModels forwards
 * only to the position area.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Tabs
{
    /// <summary>
    /// 印刷ドライバ v4.0 のタブ"位置調整（ダイアログ用）"のビューモデル。
    /// </summary>
    internal class MarginShiftTabViewModel_Dialog : TabViewModelBase<MarginShiftTabViewModel_Dialog>
    {
        /// <summary>
        /// 初期化。
        /// </summary>
        /// <param name="parentEvent">親へのイベント</param>
        /// <param name="displayUpdateEvent">表示更新イベント（親から渡されたもの）</param>
        /// <param name="rootEvent">ルートイベント（Parent.Parent。親から渡されたもの）</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // The dialog view model is fetched once so that both areas report root events to the
            // same object.
            var positionViewModel = ViewModelBase<PrintPositionDialogViewModel>.Instance;

            // displayUpdateEvent is passed as null explicitly. The root event target is the
            // dialog's parent event handler, not a root event handler.
            ViewModelBase<MarginShiftPreviewAreaViewModel>.Instance.Init(
                parentEvent: new DelegateEvent(this.CalledParentEvent),
                displayUpdateEvent: null,
                rootEvent: new DelegateEvent(positionViewModel.CalledParentEvent));

            ViewModelBase<MarginShiftPositionAreaViewModel>.Instance.Init(
                parentEvent: new DelegateEvent(this.CalledParentEvent),
                displayUpdateEvent: null,
                rootEvent: new DelegateEvent(positionViewModel.CalledParentEvent));

            // Base initialization follows the area wiring and gets this tab's own events
            // unchanged.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        /// <summary>
        /// 表示を更新する。
        /// </summary>
        /// <param name="callerEnum">呼び出し元の指定</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<MarginShiftPreviewAreaViewModel>.Instance.DisplayUpdate(callerEnum);
            ViewModelBase<MarginShiftPositionAreaViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// ユーザーコントロールのIDに基づいて、各ビューモデルのModelの値を元に戻す。
        /// </summary>
        /// <param name="callEventModel">呼び出しイベントのモデル</param>
        public void RollbackUserControlModels(CallEventModel callEventModel)
        {
            // Only the position area takes part in rollback, so the preview area's models are left
            // as they are.
            ViewModelBase<MarginShiftPositionAreaViewModel>.Instance.RollbackUserControlModels(callEventModel);
        }

        /// <summary>
        /// タブをデフォルト値に戻す。
        /// </summary>
        /// <param name="callerEnum">呼び出し元の指定</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // The preview area is reset before the position area, matching the order in
            // DisplayUpdate.
            ViewModelBase<MarginShiftPreviewAreaViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<MarginShiftPositionAreaViewModel>.Instance.Defaults(callerEnum);
        }
    }
}
