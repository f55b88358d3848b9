/*
 * Backs the print position dialog by wrapping the shared print-position controller frame. Init
 * hands that controller delegates to this dialog's CalledParentEvent and CalledRootEvent, with no
 * display-update delegate, before running base initialization. Display updates and resets are
 * forwarded to the same controller instance. The OK action is left entirely to the base behaviour.
 */
using System;
using System.Text;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;

namespace CalraTec.V4Driver.Common.ViewModels.Dialogs
{
    /// <summary>
    /// [WPF]ダイアログ_印刷位置ビューモデル
    /// </summary>
    class PrintPositionDialogViewModel : DialogViewModelBase<PrintPositionDialogViewModel>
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
            ControllerDialogFrameViewModel_PrintPosition.Instance.Init(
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
            // The title is fetched from the resources manager on every read rather than cached, so
            // each access returns whatever string the manager currently supplies for the print
            // position title key.
            get
            {
                return ResourcesManager.Instance.GetString(ResourcesEnum.PRINT_POSITION_DIALOG_TITLE);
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
            // Only the controller is refreshed here; unlike Defaults, there is no base call, so
            // any base display-update work does not run for this dialog.
            ControllerDialogFrameViewModel_PrintPosition.Instance.DisplayUpdate(callerEnum);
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
            ControllerDialogFrameViewModel_PrintPosition.Instance.Defaults(callerEnum);
        }
        #endregion

        #region OKボタンファンクション
        /// <summary>
        /// OKボタンファンクション
        /// </summary>
        protected override void OkMethod()
        {
            /// ベース処理
            base.OkMethod();
        }
        #endregion

        #region イベント呼出チェック
        /// <summary>
        /// 画面更新呼出チェック
        /// </summary>
        /// <param name="callEventModel">呼出時イベントモデル</param>
        public override Boolean CalledDisplayUpdate(CallEventModel callEventModel)
        {
            // Every call event model is accepted without inspecting its contents, so the
            // display-update check never filters out a caller.
            return true;
        }
        #endregion
    }
}
