/*
 * View model for the other-settings dialog, which passes its work to the
 * ControllerDialogFrameViewModel_OtherSettings singleton. Init registers this dialog's parent and
 * root event checks with the controller before base initialization. Refresh and reset are
 * forwarded to the controller, and reset runs the base defaults first. Every display-update and
 * parent-event check is accepted.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;
using System;

namespace CalraTec.V4Driver.Common.ViewModels.Dialogs
{
    /// <summary>
    /// [WPF]ダイアログ_機能その他設定ビューモデル
    /// </summary>
	class OtherSettingsDialogViewModel : DialogViewModelBase<OtherSettingsDialogViewModel>
    {
        #region 初期化処理
        /// <summary>
        /// Init
        /// </summary>
        /// <param name="parentEvent">親イベント</param>
        /// <param name="displayUpdateEvent">画面更新イベント</param>
        /// <param name="rootEvent">ルートイベント</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            /// コントローラ初期化処理
            ControllerDialogFrameViewModel_OtherSettings.Instance.Init(
                new DelegateEvent(CalledParentEvent),
                null,
                new DelegateEvent(CalledRootEvent)
                );

            /// ベース初期化処理
            base.Init(
                parentEvent,
                displayUpdateEvent,
                rootEvent
                );
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// ウィンドウタイトル取得
        /// </summary>
        public override String WindowTitle
        {
            get
            {
                // The title text is looked up from resources on every read, not stored.
                return ResourcesManager.Instance.GetString(ResourcesEnum.OTHER_SETTINGS_DIALOG_TITLE);
            }
        }
        #endregion

        #region 画面更新
        /// <summary>
        /// 画面更新
        /// </summary>
        /// <param name="callerEnum">呼出定義列挙型</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Only the controller frame is refreshed here. No footer or other frame is updated by
            // this dialog.
            ControllerDialogFrameViewModel_OtherSettings.Instance.DisplayUpdate(callerEnum);
        }
        #endregion

        #region リセット
        /// <summary>
        /// リセット
        /// </summary>
        /// <param name="callerEnum">呼出定義列挙型</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            /// [ベース]初期化
            base.Defaults(callerEnum);

            /// ユーザーコントロール処理
            ControllerDialogFrameViewModel_OtherSettings.Instance.Defaults(callerEnum);
        }
        #endregion

        #region イベント呼出チェック
        /// <summary>
        /// 画面更新実行チェック
        /// </summary>
        /// <param name="callEventModel">呼出時イベントモデル</param>
        /// <returns></returns>
        public override Boolean CalledDisplayUpdate(CallEventModel callEventModel)
        {
            // Always true, so any display-update request reaching this dialog is allowed.
            return true;
        }
        /// <summary>
        /// 親イベント実行チェック
        /// </summary>
        /// <param name="callEventModel">呼出時イベントモデル</param>
        /// <returns></returns>
        public override Boolean CalledParentEvent(CallEventModel callEventModel)
        {
            // Always true, so parent events raised by the controller, which was wired to this
            // method in Init, always pass.
            return true;
        }
        #endregion
    }
}
