/*
 * View model for the sub-dialog that adds a watermark favorite. OK saves through the
 * WatermarkFavoriteManager singleton in the same add-or-overwrite way as the favorites dialog,
 * then rereads the stored list and refreshes the watermark favorite combo box. OK, Cancel and
 * window closing all go through CheckClose. CheckClose picks the base OK or Cancel from the caller
 * set in CalledCaller, plus, for the store caller, ButtonFlag and the result of UpdateIndexModel.
 * IsAdd records that the OK handler reached its end, and Init clears it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.ComponentModel;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;
namespace CalraTec.V4Driver.Common.ViewModels.Dialogs
{
    /// <summary>
    /// [WPF]ダイアログ_透かし追加ビューモデル
    /// </summary>
    class WatermarkAddDialogViewModel : DialogViewModelBase_Sub<WatermarkAddDialogViewModel>
    {
        #region メンバ変数
        /// <summary>
        /// 呼出元
        /// </summary>
        CallerEnum _CalledCaller;
        /// <summary>
        /// ボタンフラグ
        /// </summary>
        bool _ButtonFlag;
        /// <summary>
        /// 追加フラグ
        /// </summary>
        bool _IsAdd;
        #endregion
        #region メンバ関数
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="parentEvent">親イベント</param>
        /// <param name="displayUpdateEvent">画面更新イベント</param>
        /// <param name="rootEvent">ルートイベント</param>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            // Cleared on each Init so that IsAdd only reports the OK handler of the current
            // session. It is set before base.Init runs.
            _IsAdd = false;
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// ウィンドウタイトル
        /// </summary>
        public override String WindowTitle
        {
            get
            {
                return ResourcesManager.Instance.GetString(ResourcesEnum.WATERMARK_ADD_DIALOG_TITLE);
            }
        }
        /// <summary>
        /// 呼出元
        /// </summary>
        public CallerEnum CalledCaller
        {
            set
            {
                // Write-only; CheckClose switches on this value. If it is never set, the field
                // keeps its enum default.
                _CalledCaller = value;
            }
        }
        /// <summary>
        /// ボタンフラグ
        /// </summary>
        public bool ButtonFlag
        {
            set
            {
                // Write-only. It is read only by CheckClose, for the store caller when the dialog
                // is cancelled or closed, and it is false until set.
                _ButtonFlag = value;
            }
        }
        /// <summary>
        /// 追加フラグ
        /// </summary>
        public bool IsAdd
        {
            get
            {
                // True once OkMethod has passed its save logic in this session, even when the
                // limit was hit or nothing was saved. It stays false after a declined overwrite or
                // a cancel.
                return _IsAdd;
            }
        }
        #endregion
        #region ファンクション
        #region 画面更新
        /// <summary>
        /// 画面更新
        /// </summary>
        /// <param name="callerEnum">呼出定義列挙型</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Only the sub-dialog footer frame is refreshed. The watermark-add controller is not
            // refreshed here, unlike in Defaults.
            FooterDialogFrameViewModel_Sub.Instance.DisplayUpdate(callerEnum);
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
            ControllerDialogFrameViewModel_WatermarkAdd.Instance.Defaults(callerEnum);
        }
        #endregion
        #region OKボタンファンクション
        /// <summary>
        /// OKボタンファンクション
        /// 追加
        /// </summary>
        protected async override void OkMethod()
        {
            WatermarkFavoriteManager watermarkFavoriteManager = WatermarkFavoriteManager.Instance;
            int count = 0;
            // The count overload checks the watermark favorite limit and fills count. On failure
            // only the max-count message is shown, and the handler still sets IsAdd and calls
            // CheckClose(true).
            if (!watermarkFavoriteManager.IsAddEnable(ref count)) {
                watermarkFavoriteManager.ShowMessageMaxCount();
            }
            else
            {
                String title = String.Empty;
                if (watermarkFavoriteManager.GetTitle(ref title))
                {
                    int index = 0;
                    bool saved;
                    // False means the title already exists, and index then holds the position of
                    // the matching entry.
                    if (!watermarkFavoriteManager.IsAddEnable(title, out index))
                    {
                        bool result = await watermarkFavoriteManager.ShowMessageOverlap();
                        // Declining the overwrite returns early, so IsAdd stays false and
                        // CheckClose is not called, which leaves the dialog as it is.
                        if (!result) return;
                        saved = watermarkFavoriteManager.Update(index);
                    }
                    else
                    {
                        saved = watermarkFavoriteManager.Add(ref count, String.Empty, null);
                        if (saved)
                        {
                            // Same derivation as the favorites dialog: count after Add minus one.
                            // For example, count 3 gives index 2.
                            index = count - 1;
                        }
                    }
                    if (saved)
                    {
                        // After a save the stored list is reread with Read(count). If that fails,
                        // MSG144 is logged and the combo box is left untouched.
                        if (!watermarkFavoriteManager.Read(count))
                        {
                            LogManager.Log(LogMessage.MSG144);
                        }
                        else
                        {
                            List<ItemSource> itemSources = watermarkFavoriteManager.ConvertItemSources();
                            if (Object.Equals((itemSources), null))
                            {
                                LogManager.Log(LogMessage.MSG152);
                            }
                            else
                            {
                                ShComboBoxModel obj = UserControlModels.Instance.WatermarkFavorite;
                                // The combo items are rebuilt from clones of the converted list.
                                // The entry at index, if found, becomes the new selection, also as
                                // a clone.
                                obj.ComboBox_ItemsSource.Clear();
                                foreach (ItemSource value in itemSources)
                                {
                                    obj.ComboBox_ItemsSource.Add(value.Clone());
                                }
                                ItemSource itemSource = obj.SearchItemSource(index);
                                if (!Object.Equals(itemSource, null))
                                {
                                    obj.SelectedItemSource = itemSource.Clone();
                                }
                            }
                        }
                    }
                }
            }
            // Every path that reaches here marks the add as done before the close check, whether
            // or not anything was saved.
            _IsAdd = true;
            CheckClose(true);
        }
        /// <summary>
        /// 実処理 
        /// </summary>
        private void _OkMethod()
        {
            // Gives CheckClose a way to reach the base OK handling, because OkMethod itself is
            // overridden.
            base.OkMethod();
        }
        #endregion

        #region キャンセルボタンファンクション
        /// <summary>
        /// キャンセルボタンファンクション
        /// </summary>
        /// <param name="callerEnum">呼出定義列挙型</param>
        protected override void CancelMethod(CallerEnum callerEnum = CallerEnum.NONE)
        {
            // Cancel does not close directly; CheckClose decides, using false for the button.
            CheckClose(false);
        }
        /// <summary>
        /// 実処理 
        /// </summary>
        /// <param name="callerEnum">呼出定義列挙型</param>
        private void _CancelMethod(CallerEnum callerEnum = CallerEnum.NONE)
        {
            // Gives CheckClose a way to reach the base cancel, bypassing the override above.
            base.CancelMethod();
        }
        #endregion
        #region チェック
        /// <summary>
        /// ウィンドウ破棄チェック
        /// </summary>
        private void CheckClose(bool buttonFlag)
        {
            switch (_CalledCaller)
            {
                // For the store caller, OK calls UpdateIndexModel first and falls back to cancel
                // if it fails, so the base OK runs only after a successful update.
                case CallerEnum.WATERMARK_DIALOG_STROE:
                    if (buttonFlag) {
                        if (!WatermarkFavoriteManager.Instance.UpdateIndexModel())
                        {
                            _CancelMethod();
                            return;
                        }
                        _OkMethod();
                        return;
                    }
                    // When the dialog is cancelled or closed with ButtonFlag set, UpdateIndexModel
                    // is still called, but both of its outcomes end in a cancel.
                    if (_ButtonFlag) {
                        if (!WatermarkFavoriteManager.Instance.UpdateIndexModel())
                        {
                            _CancelMethod();
                            return;
                        }
                        _CancelMethod(CallerEnum);
                        return;
                    }
                    // Without ButtonFlag, a cancel or close from the store caller cancels without
                    // touching the index model.
                    _CancelMethod();
                    return;
                // For the add caller and every other caller, the button choice maps straight to
                // the base OK or Cancel.
                case CallerEnum.WATERMARK_ADD:
                    if (buttonFlag) {
                        base.OkMethod();
                        return;
                    }
                    base.CancelMethod();
                    return;
                default:
                    if (buttonFlag) {
                        base.OkMethod();
                        return;
                    }
                    base.CancelMethod();
                    return;
            }
        }
        #endregion

        #region イベント呼出チェック
        /// <summary>
        /// 画面更新呼出チェック
        /// 名称を画面更新する
        /// </summary>
        /// <param name="callEventModel">呼出時イベントモデル</param>
        public override Boolean CalledDisplayUpdate(CallEventModel callEventModel)
        {
            CallerEnum callerEnum = callEventModel.Caller;
            switch (callerEnum)
            {
                // ユーザコントロールを画面更新する
                case CallerEnum.WATERMARK_ADD_SETTING_NAME:
                    // Only a settings-name change triggers a refresh. The shared UpdateStatus is
                    // marked updating for the refresh and set back to waiting afterwards. There is
                    // no try/finally, so an exception leaves it marked updating.
                    DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnum.UPDATING.GetBool();
                    DisplayUpdateManagerWatermark.DisplayUpdate(callerEnum);
                    // Runs after the watermark display update manager, so the footer refresh sees
                    // the state it just produced.
                    this.DisplayUpdate(callerEnum);
                    DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnum.WAITING.GetBool();
                    break;
                default:
                    break;
            }
            // Returns true for every caller, including ones that caused no refresh.
            return true;
        }
        #endregion
        #endregion
        #region データバインディング
        /// <summary>
        /// ウィンドウ破棄
        /// </summary>
        /// <param name="cancelEventArgs">イベント引数</param>
        public override void OnClosing(CancelEventArgs cancelEventArgs)
        {
            // Closing the window is treated as a cancel, so it follows the same caller-based rules
            // as the Cancel button.
            this.CheckClose(false);
        }
        #endregion
    }
}
