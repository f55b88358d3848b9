/*
 * Base for dialog view models that lets a dialog's edits to the shared `UserControlModels` be kept
 * or rolled back. `Init` wires local handlers into the header and footer frame singletons and then
 * runs the base initialisation. It then loads this dialog's layout entry, snapshots the user
 * control models with `Store` and requests a display update. OK discards the snapshot with
 * `Clear`. Cancel and the close button first `Restore` the snapshot and then `Clear` it.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;
using System.ComponentModel;

namespace CalraTec.V4Driver.Common.ViewModels.Base
{
    /// <summary>
    /// DialogViewModelBaseクラス
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class DialogViewModelBase<T> : DialogViewModelBaseBase<T>
        where T : ViewModelBase<T>, new()
    {
        #region // 共通処理

        /// <summary>
        /// 初期化
        /// </summary>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // CloseCommand等のイベント用のイベントを作成
            DisplayUpdateEvent = new DelegateEvent(CalledDisplayUpdate);

            // ルートのイベントを使用
            rootEvent = new DelegateEvent(CalledRootEvent);

            // ダイアログのヘッダを作成を実施
            HeaderDialogFrameViewModel.Instance.Init(new DelegateEvent(CalledParentEvent), null, new DelegateEvent(CalledRootEvent));

            // ダイアログのフッタを作成を実施
            FooterDialogFrameViewModel.Instance.Init(new DelegateEvent(CalledParentEvent), null, new DelegateEvent(CalledRootEvent));

            // 基底クラスの初期化を実施
            base.Init(parentEvent, displayUpdateEvent, rootEvent);

            // 設定情報取得
            _Dialogs = _ConfigurationLayout.Dialogs;
            // The dialog entry is looked up by the concrete subclass's runtime type name, so each
            // dialog class needs a matching entry in the layout configuration.
            _Dialog = SingletonModelBase<ConfigurationLayout>.Instance.Dialogs.GetDialog(GetType().Name);

            // ユーザーコントロールモデルクラスの情報を保存
            SingletonModelBase<UserControlModels>.Instance.Store();
            // Runs after `Store`, so the snapshot holds the state as it was before anything the
            // dialog changes.
            DisplayUpdateManager.DisplayUpdate( CallerEnum.NONE);
        }
        #endregion

        #region // コマンド

        /// <summary>
        /// Okボタンの処理
        /// </summary>
        protected override void OkMethod()
        {
            // ユーザーコントロールクラスの情報を破棄
            SingletonModelBase<UserControlModels>.Instance.Clear();
            // Discarding the snapshot before the base OK handling keeps the dialog's changes; a
            // later `Restore` has nothing from this dialog to return to.
            base.OkMethod();
        }

        /// <summary>
        /// Cancelボタンの処理
        /// </summary>
        protected override void CancelMethod(CallerEnum callerEnum = CallerEnum.NONE)
        {
            // ロールバック処理
            SingletonModelBase<UserControlModels>.Instance.Restore(callerEnum);
            // `Restore` has to precede `Clear`, because `Clear` discards the stored state that
            // `Restore` rolls back to.
            SingletonModelBase<UserControlModels>.Instance.Clear();
            // Whatever caller value arrived, the base receives `CallerEnum.NONE`; `callerEnum`
            // only steers the `Restore` above.
            base.CancelMethod(CallerEnum.NONE);
        }

        /// <summary>
        /// 閉じられるときの処理処理
        /// </summary>
        /// <param name="cancelEventArgs"></param>
        public override void OnClosing(CancelEventArgs cancelEventArgs)
        {
            // IsCloseButtonがTrue時
            if (_IsCloseButton)
            {
                // ユーザーコントロールを復旧する。
                SingletonModelBase<UserControlModels>.Instance.Restore(_CallerEnum);

                // ユーザーコントロールを破棄する。
                SingletonModelBase<UserControlModels>.Instance.Clear();

                // Only when `_IsCloseButton` is set do the rollback and the base closing logic
                // run. Otherwise this override does nothing and leaves `cancelEventArgs` as it
                // came.
                base.OnClosing(cancelEventArgs);
            }
        }
        #endregion

    }
}
