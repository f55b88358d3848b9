/*
 * Supplies the shared dialog behaviour for dialog view models. Size and title come from the
 * per-dialog entry `_Dialog`, and header and footer heights come from the group model `_Dialogs`;
 * a subclass must assign both during Init before these getters are read. OK, Cancel and Default
 * requests arrive through CalledRootEvent, which records the caller in DialogManager and
 * dispatches to OkMethod, CancelMethod or a default-restore pass. OK and Cancel clear
 * `_IsCloseButton` before closing, so OnClosing can tell them apart from any other close. For any
 * other close, it withdraws permission to create an untitled favorite.
 */
using System.ComponentModel;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary>
    /// Dialog ViewModelBaseBase.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class DialogViewModelBaseBase<T> : WindowViewModelBase<T> where T : ViewModelBase<T>, new()
    {
        #region Private Property(Backing Fields etc.)

        /// <summary>
        /// ダイアロググルーブモデル.
        /// </summary>
        protected Models.Dialogs _Dialogs;

        /// <summary>
        /// ダイアログモデル.
        /// </summary>
        protected Dialog _Dialog;

        /// <summary>
        /// Dialogが × ボタンのCloseイベントかどうかのフラッグ.
        /// </summary>
        protected bool _IsCloseButton = true;
        #endregion Private Property(Backing Fields etc.)

        #region Override

        /// <summary>
        /// 初期化.
        /// </summary>
        /// <param name="parentEvent">呼出し先親コンポーネントイベント.</param>
        /// <param name="displayUpdateEvent"> 呼出し先子コンポーネントイベント.</param>
        /// <param name="rootEvent">呼出し先元コンポーネントイベント.</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // Reset on every Init, so an instance last closed through OK or Cancel again treats
            // the next close as a × close until a button runs.
            _IsCloseButton = true;
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        /// <summary>
        /// Windowの幅.
        /// </summary>
        public override int Width
        {
            get
            {
                // Dereferences the per-dialog layout entry, which stays null until a subclass's
                // Init assigns it, so reading the size before then throws.
                return _Dialog.Width.Int();
            }
        }

        /// <summary>
        /// Windowの高さ.
        /// </summary>
        public override int Height
        {
            get
            {
                return _Dialog.Height.Int();
            }
        }

        /// <summary>
        /// Windowのタイトル.
        /// </summary>
        public override string WindowTitle
        {
            get
            {
                return _Dialog.Name;
            }
        }

        /// <summary>
        /// ヘッダーの高さ.
        /// </summary>
        public int HeightHeader
        {
            get
            {
                // Header and footer heights are shared by the dialog group rather than taken from
                // the individual dialog entry.
                return _Dialogs.HeightHeader.Int();
            }
        }

        /// <summary>
        /// フッダーの高さ.
        /// </summary>
        public int HeightFooter
        {
            get
            {
                return _Dialogs.HeightFooter.Int();
            }
        }

        /// <summary>
        /// フォントサイズ.
        /// </summary>
        public override int FontSize
        {
            get
            {
                // The font size comes from the application-wide manager, not from the layout, so
                // every dialog reads the same value.
                return SingletonManagerBase<ApplicationManager>.Instance.FontSizeDialog;
            }
        }

        /// <summary>
        /// デフォルト値の取得.
        /// </summary>
        /// <param name="callerEnum">呼び元</param>
        public override void Defaults(CallerEnum callerEnum)
        {
            // Only forwards to the base. The DEFAULT_DIALOG branch calls it before refreshing the
            // display.
            base.Defaults(callerEnum);
        }

        /// <summary>
        /// ダイアログを閉じる.
        /// </summary>
        protected virtual void DialogClose()
        {
            // Setting CloseWindow alone does not notify anyone; SetPropertyChanged pushes the
            // close request to listeners.
            CloseWindow = CloseEnum.CLOSE.GetBool();
            SetPropertyChanged();
        }

        /// <summary>
        /// ダイアログの「表示内容の更新」イベント.
        /// </summary>
        /// <param name="callerEnum">呼び元の種類.</param>
        protected virtual void DialogDisplayUpdate(CallerEnum callerEnum)
        {
            // Refresh order is the favorites manager, then the general display manager, then this
            // view model's own DisplayUpdate.
            DisplayUpdateManagerFavorites.DisplayUpdate(callerEnum);
            DisplayUpdateManager.DisplayUpdate(callerEnum);
            DisplayUpdate(callerEnum);
        }

        #endregion Override

        #region Virtual Method

        /// <summary>
        /// OKボタン時処理.
        /// </summary>
        protected virtual void OkMethod()
        {
            // Cleared before closing, so OnClosing, which runs during the close, does not treat an
            // OK close as a × close.
            _IsCloseButton = false;
            DialogClose();
        }

        /// <summary>
        /// キャンセルボタン時処理.
        /// </summary>
        protected virtual void CancelMethod(CallerEnum callerEnum = CallerEnum.NONE)
        {
            // Cancel withdraws permission to create an untitled favorite, as a × close does; OK
            // leaves that permission unchanged.
            DisplayUpdateManagerFavorites.FavoritesCreateUntitled_Dialog = AllowEnum.DISALLOW;
            _IsCloseButton = false;
            DialogClose();
        }

        #endregion Virtual Method

        #region Override

        /// <summary>
        /// イベントメゾッド 「表示内容の更新」（デリゲート).
        /// </summary>
        /// <param name="callEventModel">CallEventモデル</param>
        public override bool CalledDisplayUpdate(CallEventModel callEventModel)
        {
            // Reports the event as handled without doing anything.
            return true;
        }

        /// <summary>
        /// イベントメゾッド 「処理を自コンポーネントに渡す（一般化した処理用）」（デリゲート).
        /// </summary>
        /// <param name="callEventModel">CallEventモデル</param>
        public override bool CalledRootEvent(CallEventModel callEventModel)
        {
            var callerEnum = callEventModel.Caller;

            // Recorded before dispatch, so it is already set while the handlers run; the default
            // branch overwrites it with NONE for any unrecognised caller.
            DialogManager.DialogCaller = callerEnum;
            switch (callerEnum)
            {
                // The main and _SUB variants of each button are handled identically.
                case CallerEnum.CANCEL_DIALOG:
                case CallerEnum.CANCEL_DIALOG_SUB:
                    LogManager.Log_START(LogMessage.MSG181, VIEW_MODEL_NAME);
                    CancelMethod();
                    LogManager.Log_END(LogMessage.MSG181, VIEW_MODEL_NAME);
                    break;
                case CallerEnum.OK_DIALOG:
                case CallerEnum.OK_DIALOG_SUB:
                    LogManager.Log_START(LogMessage.MSG180, VIEW_MODEL_NAME);
                    OkMethod();
                    LogManager.Log_END(LogMessage.MSG180, VIEW_MODEL_NAME);
                    break;
                case CallerEnum.DEFAULT_DIALOG:
                    LogManager.Log_START(LogMessage.MSG182, VIEW_MODEL_NAME);
                    // The status is UPDATING for the whole reset-and-refresh and returns to
                    // WAITING only after DialogDisplayUpdate finishes.
                    DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnum.UPDATING.GetBool();
                    Defaults(callerEnum);
                    DialogDisplayUpdate(callerEnum);
                    DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnum.WAITING.GetBool();
                    LogManager.Log_END(LogMessage.MSG182, VIEW_MODEL_NAME);
                    break;
                default:
                    DialogManager.DialogCaller = CallerEnum.NONE;
                    break;
            }

            // Returns true for every caller, including unrecognised ones.
            return true;
        }

        #endregion Override

        #region Public Method

        /// <summary>
        /// Dialogが閉じられる前に発生するイベントを処理するメソッドを定義.
        /// </summary>
        /// <param name="cancelEventArgs">Dialogが閉じる前に発生するイベント</param>
        /// <remarks>Dialogにこのメソッドが必要（PrinterDriverDialogBaseクラスが実装）.</remarks>
        public virtual void OnClosing(System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            // Still true only if neither OK nor Cancel ran since Init, for example after a ×
            // close. cancelEventArgs is never touched, so closing is never blocked here.
            if (_IsCloseButton)
            {
                DisplayUpdateManagerFavorites.FavoritesCreateUntitled_Dialog = AllowEnum.DISALLOW;
            }
        }

        #endregion Public Method
    }
}
