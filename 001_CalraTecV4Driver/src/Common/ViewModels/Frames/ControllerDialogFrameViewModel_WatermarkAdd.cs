/*
 * Frame view model for the add-watermark dialog. Its Init sets up no child areas and only runs
 * base initialization. Display updates and resets go to the same shared preview and preset area
 * singletons that the watermark frame uses.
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
    /// ウォーターマーク追加 画面のフレーム画面ビューモデルクラス
    /// </summary>
    internal class ControllerDialogFrameViewModel_WatermarkAdd : FrameViewModelBase<ControllerDialogFrameViewModel_WatermarkAdd>
    {
        #region 初期化

        /// <summary>
        /// WatermarkAddDialogWindowをロードした順番で呼ばれる
        /// </summary>
        /// <param name="parentEvent">VM初期化イベント</param>
        /// <param name="displayUpdateEvent">画面更新イベント</param>
        /// <param name="rootEvent">ROOT更新イベント</param>
        public override void Init(DelegateEvent parentEvent,
            DelegateEvent displayUpdateEvent = null,
            DelegateEvent rootEvent = null)
        {
            // The dialog singleton is fetched, but no child is initialized from it here, unlike in
            // the watermark frame.
            WatermarkDialogViewModel watermarkDialogViewModel =
                WatermarkDialogViewModel.Instance;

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
            // These are the same Instance objects that the watermark frame drives, so this refresh
            // acts on their shared state.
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
            // The reset order is preview first, then preset, for any caller value.
            WatermarkPreviewAreaViewModel.Instance.Defaults(callerEnum);
            WatermarkPresetAreaViewModel.Instance.Defaults(callerEnum);
        }
        #endregion                                    // Defaults
    }
}
