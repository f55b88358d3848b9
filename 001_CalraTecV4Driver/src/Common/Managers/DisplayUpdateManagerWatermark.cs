/*
 * Refreshes the watermark controls' state and keeps the watermark favorite list in sync with the
 * favorites held by WatermarkFavoriteManager. DisplayUpdate is the entry point: it stores the
 * UserControlModels singleton in the inherited _UserControlModels field and then runs five private
 * steps in a fixed order. Depending on the caller, those steps restore the selected favorite,
 * enable or disable the add, delete and OK buttons, and copy the preset name into the add-setting
 * name box. The private steps read _UserControlModels, so DisplayUpdate must set it before they
 * run. ValidateWatermarkFavorite works on its own and rebuilds the favorite combo box items while
 * keeping the current selection.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;
using System;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// ウォーターマーク表示更新管理クラス
    /// </summary>
    internal class DisplayUpdateManagerWatermark : DisplayUpdateManagerBase
    {
        /// <summary>
        /// ウォーターマーク表示部分の表示制御
        /// </summary>
        /// <param name="callerEnum">呼出しもと</param>
        /// <returns>結果 true:成功 false:失敗</returns>
        public static bool DisplayUpdate(CallerEnum callerEnum = CallerEnum.NONE)
        {
            // メソッド処理開始時間
            LogManager.Log_START(LogMessage.MSG076);
            // 戻り値
            bool bResult = false;

            // ユーザーコントロールモデル群 取得
            _UserControlModels = UserControlModels.Instance;

            //進捗確認
            LogManager.Log_TARGET(nameof(ChangeWatermarkPreset_Favoite));
            // Runs first, after _UserControlModels is set, so that the button checks below act on
            // whatever state the favorite restore leaves behind.
            ChangeWatermarkPreset_Favoite(callerEnum);

            //進捗確認
            LogManager.Log_TARGET(nameof(ChangeWatermarkPreset_WatermarkAdd));
            ChangeWatermarkPreset_WatermarkAdd();

            //進捗確認
            LogManager.Log_TARGET(nameof(ChangeWatermarkPreset_WatermarkDelete));
            ChangeWatermarkPreset_WatermarkDelete();

            //進捗確認
            LogManager.Log_TARGET(nameof(ChangeWatermarkPresetName_WatermarkAddSettingName));
            // Must come before the OK button step, because that step reads
            // WatermarkAddSettingName.Text, which this call may have just overwritten.
            ChangeWatermarkPresetName_WatermarkAddSettingName(callerEnum);

            //進捗確認
            LogManager.Log_TARGET(nameof(ChangeWatermarkAddSettingName_Ok_Dialog_Sub));
            ChangeWatermarkAddSettingName_Ok_Dialog_Sub(callerEnum);

            // Each step after the first catches and logs its own exceptions, and the first step
            // does the same inside its try block, so the result is true unless the logging calls
            // or the UserControlModels instance throw.
            bResult = true;

            // メソッド処理終了
            LogManager.Log_END(LogMessage.MSG076, bResult.ToString());
            return bResult;
        }

        /// <summary>
        /// ウォーターマークお気に入り検証
        /// </summary>
        /// <returns>結果 true:成功 false:失敗</returns>
        public static bool ValidateWatermarkFavorite()
        {
            // 戻り値
            bool bResult = false;

            // Rebuilds the combo box items from the manager's current favorites and then selects
            // the item again by its saved Id. If SelectedItemSource is null, the Id read throws
            // before Clear runs, so the list stays as it was and the method returns false.
            try
            {
                // ウォーターマークお気に入りリスト取得
                ShComboBoxModel watermarkFavoriteModel = UserControlModels.Instance.WatermarkFavorite;

                // ウォーターマークお気に入りリスト使用可能
                if (UserControlModelsManager.IsAllUsableParent(watermarkFavoriteModel))
                {
                    // 選択済み項目ID 取得
                    string selectedItemSourceId = watermarkFavoriteModel.SelectedItemSource.Id;

                    // 項目群 取得
                    System.Collections.Generic.List<ItemSource> itemSources = WatermarkFavoriteManager.Instance.ConvertItemSources();

                    // ウォーターマークお気に入りリスト クリア
                    watermarkFavoriteModel.ComboBox_ItemsSource.Clear();

                    // 項目群 走査
                    foreach (ItemSource itemSource in itemSources)
                    {
                        // 項目群 追加
                        watermarkFavoriteModel.ComboBox_ItemsSource.Add(itemSource);
                    }

                    // 選択済み項目ID 設定
                    watermarkFavoriteModel.SetSelectedItemSource(selectedItemSourceId);

                    // Set only after the list has been rebuilt and the selection restored; an
                    // unusable control also leaves the result false.
                    bResult = true;
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged and swallowed, so the caller sees only the false result.
                LogManager.Log(exception);
            }

            return bResult;
        }

        /// <summary>
        /// ウォーターマークお気に入り ウォーターマークプリセット変更
        /// </summary>
        /// <param name="callerEnum">呼出しもと</param>
        private static void ChangeWatermarkPreset_Favoite(CallerEnum callerEnum)
        {
            // Acts as a gate: only the listed callers go on to restore the selected favorite into
            // the current settings.
            switch (callerEnum)
            {
                case CallerEnum.APP:                                    // アプリケーション
                case CallerEnum.DEFAULT:                                // 標準に戻すボタン
                case CallerEnum.FAVORITES:                              // お気に入りに追加/上書きボタン & お気に入りから削除ボタン
                case CallerEnum.STAMP:                                  // スタンプチェックボタン & スタンプ編集 ボタン
                case CallerEnum.STAMP_SETTING:                          // スタンプ設定ダイアログ
                case CallerEnum.WATERMARK_DIALOG:                       // ウォーターマーク設定ダイアログ
                case CallerEnum.WATERMARK_PRESET:                       // ウォーターマークプリセットリスト選択
                    break;
                // From the add dialog, the restore runs only when the dialog is in add mode.
                case CallerEnum.WATERMARK_ADD_DIALOG:                   // ウォーターマーク追加ダイアログ
                    // ウォーターマーク追加でない
                    if (!WatermarkAddDialogViewModel.Instance.IsAdd) return;
                    break;
                // Any caller not listed, including the default NONE used by a parameterless
                // DisplayUpdate call, skips the restore.
                default:
                    return;
            }

            try
            {
                // お気に入り 取得
                WatermarkFavoriteManager watermarkFavoriteManager = WatermarkFavoriteManager.Instance;

                // 選択 取得
                ItemSource itemSource;
                // If the manager has no selected item, nothing is restored; otherwise the item's
                // Index picks which favorite is restored.
                if (!watermarkFavoriteManager.GetSelectedItemSource(out itemSource)) return;

                // 項目番号
                int iIndex = itemSource.Index;

                // 復元
                watermarkFavoriteManager.Restore(iIndex);
            }
            catch (Exception exception)
            {
                // A failed restore is only logged, so DisplayUpdate still goes on to the button
                // steps.
                LogManager.Log(exception);
            }
        }

        /// <summary>
        /// ウォーターマークお気に入り ウォーターマーク追加変更
        /// </summary>
        private static void ChangeWatermarkPreset_WatermarkAdd()
        {
            try
            {
                // ウォーターマーク追加ボタン 取得
                ShButtonNoMarginModel watermarkAdd = _UserControlModels.WatermarkAdd;

                // ウォーターマークプリセット名テキストボックス 取得
                ShTextBoxModel watermarkPresetName = _UserControlModels.WatermarkPresetName;

                // Both controls must be usable, or the add button keeps its current state. If they
                // are, the button is disabled when Compare returns true or the preset name is
                // blank or whitespace. For example, with the name "A" and Compare false, the
                // button becomes ACTIVE.
                bool bResult = UserControlModelsManager.IsAllUsableParent(watermarkAdd, watermarkPresetName);
                if (!bResult) return;

                // 変更前後 比較
                if (WatermarkFavoriteManager.Instance.Compare())
                {
                    // ウォーターマーク追加ボタン 使用不可
                    watermarkAdd.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                }
                // 選択項目なし
                else if (string.IsNullOrWhiteSpace(watermarkPresetName.Text))
                {
                    // ウォーターマーク追加ボタン 使用不可
                    watermarkAdd.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                }
                else
                {
                    // ウォーターマーク追加ボタン 使用可能
                    watermarkAdd.IsEnabled = IsEnabledEnum.ACTIVE;
                }
            }
            catch (Exception exception)
            {
                LogManager.Log(exception);
            }
        }

        /// <summary>
        /// ウォーターマークお気に入り ウォーターマーク削除変更
        /// </summary>
        private static void ChangeWatermarkPreset_WatermarkDelete()
        {
            try
            {
                // ウォーターマークプリセット名リスト 取得
                ShComboBoxModel watermarkFavorite = _UserControlModels.WatermarkFavorite;

                // ウォーターマーク削除ボタン 取得
                ShButtonNoMarginModel watermarkDelete = _UserControlModels.WatermarkDelete;

                // 全親ユーザーコントロールモデル 使用可能
                bool bResult = UserControlModelsManager.IsAllUsableParent(watermarkFavorite, watermarkDelete);
                // Returning early leaves the delete button's IsEnabled unchanged.
                if (!bResult) return;

                // 項目番号
                int iIndex = watermarkFavorite.SelectedItemSource.Index;
                // The favorite at index 0 can never be deleted, so selecting it disables the
                // delete button; any other index enables it.
                if (iIndex == 0)
                {
                    // ウォーターマーク削除ボタン 使用不可
                    watermarkDelete.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                }
                else
                {
                    // ウォーターマーク削除ボタン 使用可能
                    watermarkDelete.IsEnabled = IsEnabledEnum.ACTIVE;
                }
            }
            catch (Exception exception)
            {
                LogManager.Log(exception);
            }
        }

        /// <summary>
        /// ウォーターマークプリセット名 ウォーターマーク追加設定名変更
        /// </summary>
        /// <param name="callerEnum">呼出しもと</param>
        private static void ChangeWatermarkPresetName_WatermarkAddSettingName(CallerEnum callerEnum)
        {
            // The preset name is copied into the add-setting name box only for the listed callers.
            switch (callerEnum)
            {
                case CallerEnum.WATERMARK_DIALOG:                   // ウォーターマーク設定ダイアログ
                case CallerEnum.WATERMARK_DIALOG_STROE:             // ウォーターマーク設定ダイアログ(保存)
                case CallerEnum.WATERMARK_PRESET:                   // ウォーターマークプリセットリスト選択
                case CallerEnum.WATERMARK_ADD:                      // ウォーターマーク追加
                case CallerEnum.WATERMARK_PRESET_NAME:              // ウォーターマークプリセット名
                    try
                    {
                        // ウォーターマークプリセット名 取得
                        ShTextBoxModel watermarkPresetName = _UserControlModels.WatermarkPresetName;

                        // ウォーターマーク追加設定名 取得
                        ShTextBoxModel watermarkAddSettingName = _UserControlModels.WatermarkAddSettingName;

                        bool bResult = UserControlModelsManager.IsAllUsableParent(watermarkPresetName, watermarkAddSettingName);
                        // This break leaves the switch without copying, so the add-setting name
                        // keeps its previous text.
                        if (!bResult) break;

                        // ウォーターマーク追加設定名 設定
                        watermarkAddSettingName.Text = watermarkPresetName.Text;
                    }
                    catch (Exception exception)
                    {
                        LogManager.Log(exception);
                    }
                    break;
                // These callers, like every unlisted caller, leave the add-setting name untouched,
                // so text already typed there is kept.
                case CallerEnum.CONTROLLER_DIALOG_FRAME_WATERMARK:  // ウォーターマークフレーム 設定ダイアログ
                case CallerEnum.WATERMARK_PREVIEW_AREA:             // ウォーターマークプレビュー領域
                case CallerEnum.WATERMARK_PRESET_AREA:              // ウォーターマークプリセット領域
                case CallerEnum.WATERMARK_DELETE:                   // ウォーターマーク削除
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ウォーターマーク追加設定名 OK(Dialogs)変更
        /// </summary>
        private static void ChangeWatermarkAddSettingName_Ok_Dialog_Sub(CallerEnum callerEnum)
        {
            // The OK button is enabled only when the add-setting name has at least one
            // non-whitespace character. For example, "  " gives NON_ACTIVE and "Draft" gives
            // ACTIVE. If either control is unusable, the button is left as it is.
            try
            {
                // ウォーターマーク名テキストボックス 取得
                ShTextBoxModel watermarkAddSettingName = _UserControlModels.WatermarkAddSettingName;

                 // 決定ボタン 取得
                ShButtonNoMarginModel ok_Dialog_Sub = _UserControlModels.Ok_Dialog_Sub;

                // 全親ユーザーコントロールモデル 使用可能
                bool bResult = UserControlModelsManager.IsAllUsableParent(watermarkAddSettingName, ok_Dialog_Sub);
                if (!bResult) return;

                if (string.IsNullOrWhiteSpace(watermarkAddSettingName.Text))
                {
                    // ウォーターマーク名テキストボックス 未入力
                    ok_Dialog_Sub.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                }
                else
                {
                    // 決定ボタン 使用可能
                    ok_Dialog_Sub.IsEnabled = IsEnabledEnum.ACTIVE;
                }
            }
            catch (Exception exception)
            {
                LogManager.Log(exception);
            }
        }
    }
}
