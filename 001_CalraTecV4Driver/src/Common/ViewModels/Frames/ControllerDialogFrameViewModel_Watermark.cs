/*
 * Frame view model for the watermark dialog, which connects the shared preview and preset areas to
 * the dialog. Init first hands the preview area the live preview models and a cloned set of them
 * for rollback. It then initializes the preset area and finally runs base initialization. Display
 * updates and resets go to both areas, preview first. A WATERMARK_PRESET report from a child
 * refreshes the watermark display manager and then this frame.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Frames
{
    /// <summary>
    /// ウォーターマーク 画面のフレーム画面ビューモデルクラス
    /// </summary>
    internal class ControllerDialogFrameViewModel_Watermark : FrameViewModelBase<ControllerDialogFrameViewModel_Watermark>
    {
        #region 初期化
        /// <summary>
        /// WatermarkDialogWindowをロードした順番で呼ばれる
        /// </summary>
        /// <param name="parentEvent">VM初期化イベント</param>
        /// <param name="displayUpdateEvent">画面更新イベント</param>
        /// <param name="rootEvent">ROOT更新イベント</param>
        public override void Init(DelegateEvent parentEvent,
            DelegateEvent displayUpdateEvent = null,
            DelegateEvent rootEvent = null)
        {
            // The five preview models are taken from the shared UserControlModels singleton.
            var ucModels = UserControlModels.Instance;
            var watermarkDialogViewModel = WatermarkDialogViewModel.Instance;

            // 子の独立画面（プレビュー）を初期化
            var watermarkPreviewAreaViewModel = WatermarkPreviewAreaViewModel.Instance;
            // Unlike the other frames, the preview area is given the dialog's CalledDisplayUpdate,
            // so it can trigger a dialog-level refresh itself.
            watermarkPreviewAreaViewModel.Init(
                this.CalledParentEvent,
                watermarkDialogViewModel.CalledDisplayUpdate,
                watermarkDialogViewModel.CalledRootEvent);

            // The models are held in locals so the same instances go to SetModels and to the Clone
            // calls below.
            var modelPreviewX = ucModels.PreviewX;
            var modelPreviewY = ucModels.PreviewY;
            var modelPreviewSize = ucModels.PreviewSize;
            var modelPreviewAngle = ucModels.PreviewAngle;
            var modelPreviewCenter = ucModels.PreviewCenter;
            // The argument order is X, Y, size, angle, center, matching the parameter order
            // SetModels expects.
            watermarkPreviewAreaViewModel.SetModels(
                modelPreviewX,
                modelPreviewY,
                modelPreviewSize,
                modelPreviewAngle,
                modelPreviewCenter);

            // バックアップモデル作成
            watermarkPreviewAreaViewModel.RollbackModelPreviewX = modelPreviewX.Clone();
            // The rollback properties receive Clone() results taken before any edit in the dialog,
            // while SetModels received the live instances.
            watermarkPreviewAreaViewModel.RollbackModelPreviewY = modelPreviewY.Clone();
            watermarkPreviewAreaViewModel.RollbackModelPreviewSize = modelPreviewSize.Clone();
            watermarkPreviewAreaViewModel.RollbackModelPreviewAnge = modelPreviewAngle.Clone();
            watermarkPreviewAreaViewModel.RollbackModelPreviewCenter = modelPreviewCenter.Clone();

            // 子の独立画面を初期化
            WatermarkPresetAreaViewModel.Instance.Init(
                this.CalledParentEvent,
                watermarkDialogViewModel.CalledDisplayUpdate,
                watermarkDialogViewModel.CalledRootEvent);

            // 初期化
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }
        #endregion                                    // 初期化

        #region DisplayUpdate
        /// <summary>
        /// 画面更新
        /// </summary>
        /// <param name="callerEnum">呼出元</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // The preview is refreshed before the preset area, the same order used in Init and
            // Defaults.
            WatermarkPreviewAreaViewModel.Instance.DisplayUpdate(callerEnum);
            WatermarkPresetAreaViewModel.Instance.DisplayUpdate(callerEnum);
        }
        #endregion                                    // DisplayUpdate

        #region Defaults
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="callerEnum">呼出元</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Both areas are reset for any caller value; no caller is filtered out here.
            WatermarkPreviewAreaViewModel.Instance.Defaults(callerEnum);
            WatermarkPresetAreaViewModel.Instance.Defaults(callerEnum);
        }
        #endregion                                    // Defaults
        #region 親画面から呼び出される子画面内処理
        /// <summary>
        /// 親画面から呼ばれる
        /// </summary>
        /// <param name="callEventModel">呼出元モデルクラス</param>
        /// <returns>実行結果</returns>
        public override bool CalledParentEvent(CallEventModel callEventModel)
        {
            // Only a preset change triggers work. The global watermark display manager is updated
            // before this frame re-runs DisplayUpdate for its two areas.
            switch (callEventModel.Caller)
            {
                case CallerEnum.WATERMARK_PRESET:
                    DisplayUpdateManagerWatermark.DisplayUpdate(callEventModel.Caller);
                    this.DisplayUpdate(callEventModel.Caller);
                    break;

                default:
                    break;
            }

            // The result is true whether or not the caller was handled.
            return true;
        }
        #endregion 親画面から呼び出される子画面内処理
    }
}
