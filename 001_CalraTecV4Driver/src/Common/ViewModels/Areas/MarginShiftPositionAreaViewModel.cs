/*
 * Coordinates the seven child view models of the margin-shift position area in the print position
 * dialog: a width and unit pair for each of the 10, 20 and 30 settings, plus the position
 * adjustment. Init binds each child to its model from the shared UserControlModels instance before
 * the base class is initialized. DisplayUpdate and Defaults forward the caller value to every
 * child in a fixed order. RollbackUserControlModels reads the margin-shift id carried by an event
 * and rolls back the pairs that do not match it, so only the matching setting keeps its edits.
 */
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// 部分ビューモデル（印刷設定ダイアログ(MarginShift)用）
    /// </summary>
    class MarginShiftPositionAreaViewModel : AreaViewModelBase<MarginShiftPositionAreaViewModel>
    {
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="parentEvent">親ウィンドウイベント</param>
        /// <param name="displayUpdateEvent">表示更新用イベント</param>
        /// <param name="rootEvent">ルートダイアログイベント</param>
        public override void Init(DelegateEvent parentEvent,
                DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // Both objects come from static Instance properties, so every child wired below is
            // bound to the same model container and the same root event, whichever caller runs
            // Init.
            var usercontrolModels = UserControlModels.Instance;
            var printPosition = PrintPositionDialogViewModel.Instance;

            // 余白シフト幅10
            var marginShiftWidth10Model = usercontrolModels.MarginShiftWidth10;
            var marginShiftWidth10ViewModel = MarginShiftWidth10ViewModel.Instance;
            // Each child gets this area's CalledParentEvent as its parent and the print position
            // dialog's CalledRootEvent as its root; the rootEvent argument of this Init goes only
            // to base.Init, never to the children.
            marginShiftWidth10ViewModel.Init(CalledParentEvent, rootEvent: printPosition.CalledRootEvent);
            // Init comes before SetModel for every child, and the same Init-then-SetModel order
            // repeats for all seven view models below.
            marginShiftWidth10ViewModel.SetModel(marginShiftWidth10Model);

            var marginShiftUnit10Model = usercontrolModels.MarginShiftUnit10;
            var marginShiftUnit10ViewModel = MarginShiftUnit10ViewModel.Instance;
            marginShiftUnit10ViewModel.Init(CalledParentEvent, rootEvent: printPosition.CalledRootEvent);
            marginShiftUnit10ViewModel.SetModel(marginShiftUnit10Model);

            // 余白シフト幅20
            var marginShiftWidth20Model = usercontrolModels.MarginShiftWidth20;
            var marginShiftWidth20ViewModel = MarginShiftWidth20ViewModel.Instance;
            marginShiftWidth20ViewModel.Init(CalledParentEvent, rootEvent: printPosition.CalledRootEvent);
            marginShiftWidth20ViewModel.SetModel(marginShiftWidth20Model);

            var marginShiftUnit20Model = usercontrolModels.MarginShiftUnit20;
            var marginShiftUnit20ViewModel = MarginShiftUnit20ViewModel.Instance;
            marginShiftUnit20ViewModel.Init(CalledParentEvent, rootEvent: printPosition.CalledRootEvent);
            marginShiftUnit20ViewModel.SetModel(marginShiftUnit20Model);

            // 余白シフト幅30
            var marginShiftWidth30Model = usercontrolModels.MarginShiftWidth30;
            var marginShiftWidth30ViewModel = MarginShiftWidth30ViewModel.Instance;
            marginShiftWidth30ViewModel.Init(CalledParentEvent, rootEvent: printPosition.CalledRootEvent);
            marginShiftWidth30ViewModel.SetModel(marginShiftWidth30Model);

            var marginShiftUnit30Model = usercontrolModels.MarginShiftUnit30;
            var marginShiftUnit30ViewModel = MarginShiftUnit30ViewModel.Instance;
            marginShiftUnit30ViewModel.Init(CalledParentEvent, rootEvent: printPosition.CalledRootEvent);
            marginShiftUnit30ViewModel.SetModel(marginShiftUnit30Model);

            // 余白シフト位置調整
            var marginShiftPositionModel = usercontrolModels.MarginShiftPosition;
            // The position adjustment serves all three margin-shift settings;
            // RollbackUserControlModels resets it only in the NONE case.
            var marginShiftPositionViewModel = MarginShiftPositionViewModel.Instance;
            marginShiftPositionViewModel.Init(CalledParentEvent, rootEvent: printPosition.CalledRootEvent);
            marginShiftPositionViewModel.SetModel(marginShiftPositionModel);

            // 親クラスのInitを呼ぶ
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        /// <summary>
        /// 表示更新処理
        /// </summary>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Widths are refreshed before units and the position control comes last; Defaults uses
            // the same order.
            MarginShiftWidth10ViewModel.Instance.DisplayUpdate(callerEnum);
            MarginShiftWidth20ViewModel.Instance.DisplayUpdate(callerEnum);
            MarginShiftWidth30ViewModel.Instance.DisplayUpdate(callerEnum);

            MarginShiftUnit10ViewModel.Instance.DisplayUpdate(callerEnum);
            MarginShiftUnit20ViewModel.Instance.DisplayUpdate(callerEnum);
            MarginShiftUnit30ViewModel.Instance.DisplayUpdate(callerEnum);

            MarginShiftPositionViewModel.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public override void Defaults(CallerEnum callerEnum)
        {
            MarginShiftWidth10ViewModel.Instance.Defaults(callerEnum);
            MarginShiftWidth20ViewModel.Instance.Defaults(callerEnum);
            MarginShiftWidth30ViewModel.Instance.Defaults(callerEnum);

            MarginShiftUnit10ViewModel.Instance.Defaults(callerEnum);
            MarginShiftUnit20ViewModel.Instance.Defaults(callerEnum);
            MarginShiftUnit30ViewModel.Instance.Defaults(callerEnum);

            MarginShiftPositionViewModel.Instance.Defaults(callerEnum);
        }

        /// <summary>
        /// UserControlModelsの差し戻し
        /// </summary>
        /// <param name="callEventModel">CallEventModel</param>
        public void RollbackUserControlModels(CallEventModel callEventModel)
        {
            // The event item's Id is mapped to a MarginShiftSN, and each case rolls back every
            // width and unit pair except the one matching that value; a value without a case rolls
            // back nothing.
            switch (MarginShiftSNExt.GetEnum(callEventModel.ItemSource.Id))
            {
                // Example: MARGIN_SHIFT1 keeps the 10 pair as edited and restores the 20 and 30
                // pairs; MARGIN_SHIFT2 and MARGIN_SHIFT3 spare the 20 and 30 pairs in the same
                // way.
                case MarginShiftSN.MARGIN_SHIFT1:
                    RollbackMarginShift20();
                    RollbackMarginShift30();
                    break;
                case MarginShiftSN.MARGIN_SHIFT2:
                    RollbackMarginShift10();
                    RollbackMarginShift30();
                    break;
                case MarginShiftSN.MARGIN_SHIFT3:
                    RollbackMarginShift10();
                    RollbackMarginShift20();
                    break;
                // With no margin shift selected, all three pairs and the position adjustment are
                // rolled back, so no edit made in this area survives.
                case MarginShiftSN.NONE:
                    RollbackMarginShift10();
                    RollbackMarginShift20();
                    RollbackMarginShift30();
                    RollbackMarginShiftPosition();
                    break;
            }
        }

        /// <summary>
        /// 10の差し戻し
        /// </summary>
        private void RollbackMarginShift10()
        {
            // A setting's width and unit are always rolled back together; the 20 and 30 helpers
            // keep the same pairing.
            MarginShiftWidth10ViewModel.Instance.Rollback();
            MarginShiftUnit10ViewModel.Instance.Rollback();
        }

        /// <summary>
        /// 20の差し戻し
        /// </summary>
        private void RollbackMarginShift20()
        {
            MarginShiftWidth20ViewModel.Instance.Rollback();
            MarginShiftUnit20ViewModel.Instance.Rollback();
        }

        /// <summary>
        /// 30の差し戻し
        /// </summary>
        private void RollbackMarginShift30()
        {
            MarginShiftWidth30ViewModel.Instance.Rollback();
            MarginShiftUnit30ViewModel.Instance.Rollback();
        }

        /// <summary>
        /// 余白シフト位置調整差し戻し
        /// </summary>
        private void RollbackMarginShiftPosition()
        {
            MarginShiftPositionViewModel.Instance.Rollback();
        }
    }
}
