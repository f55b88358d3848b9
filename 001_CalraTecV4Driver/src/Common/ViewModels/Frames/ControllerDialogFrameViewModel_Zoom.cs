/*
 * Frame view model for the zoom dialog, which has a single child, the zoom settings area. Init
 * wires that area to this frame's parent event and the zoom dialog's root event before base
 * initialization. Display updates and resets go straight to the area.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.Common.ViewModels.Frames
{
    /// <summary>
    /// ズーム 画面のフレーム画面ビューモデルクラス
    /// </summary>
    internal class ControllerDialogFrameViewModel_Zoom : FrameViewModelBase<ControllerDialogFrameViewModel_Zoom>
    {
        #region 初期化
        /// <summary>
        /// ZoomDialogWindowをロードした順番で呼ばれる
        /// </summary>
        /// <param name="parentEvent">VM初期化イベント</param>
        /// <param name="displayUpdateEvent">画面更新イベント</param>
        /// <param name="rootEvent">ROOT更新イベント</param>
        public override void Init(DelegateEvent parentEvent,
            DelegateEvent displayUpdateEvent = null,
            DelegateEvent rootEvent = null)
        {
            // The dialog singleton is used only to supply CalledRootEvent to the settings area.
            ZoomDialogViewModel zoomDialogViewModel =
                ZoomDialogViewModel.Instance;

            // 子のタブコントロール（ViewModelBase継承）を初期化
            ZoomSettingsAreaViewModel.Instance.Init(
                this.CalledParentEvent,
                null,
                zoomDialogViewModel.CalledRootEvent);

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
            // The caller tag reaches the settings area unchanged; this frame has no display state
            // of its own to refresh.
            ZoomSettingsAreaViewModel.Instance.DisplayUpdate(callerEnum);
        }
        #endregion                                    // DisplayUpdate

        #region Defaults
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="callerEnum">呼出元</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Every reset is delegated to the area, whatever the caller value.
            ZoomSettingsAreaViewModel.Instance.Defaults(callerEnum);
        }
        #endregion                                    // Defaults
    }
}
