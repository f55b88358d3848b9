/*
 * Refreshes the Favorites pull-down and the rename dialog's OK button after something changes,
 * with what happens depending on the caller. DisplayUpdate reads the selected favorite through the
 * FavoriteManager singleton and then routes to one of the Case* handlers. Each handler edits the
 * favorites and then calls UpdateFavoritesItemSource, which rebuilds the combo box and selects a
 * row. The three static AllowEnum flags hold prompt state between calls. FavoritesCreateUntitled
 * and FavoritesSaveFavorites are reset to DISALLOW at the end of every DisplayUpdate call. The UI
 * models come from the inherited _UserControlModels field, which this class reads but never
 * assigns.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Managers.Base;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows.Documents;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels;
using CalraTec.V4Driver.Common.Models;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// お気に入り：表示更新マネージャー
    /// </summary>
    internal class DisplayUpdateManagerFavorites : DisplayUpdateManagerBase
    {
        /// <summary>
        /// お気に入りエリアを更新する　Create Untitled？
        /// </summary>
        public static AllowEnum FavoritesCreateUntitled = AllowEnum.DISALLOW;

        /// <summary>
        /// お気に入りエリアを更新する　Create Untitled？（ダイアログ）
        /// </summary>
        public static AllowEnum FavoritesCreateUntitled_Dialog = AllowEnum.DISALLOW;

        /// <summary>
        /// お気に入りエリアを更新する　Save favorites？
        /// </summary>
        public static AllowEnum FavoritesSaveFavorites = AllowEnum.DISALLOW;

        /// <summary>
        /// 表示更新
        /// </summary>
        public static bool DisplayUpdate(CallerEnum callerEnum = CallerEnum.NONE)
        {
            // Becomes true only on the path that reaches the caller switch; every other path,
            // including an open dialog, ends with false.
            bool result = false;

            LogManager.Log_START(LogMessage.MSG106);

            FavoriteManager _FavoriteManager = SingletonManagerBase<FavoriteManager>.Instance;

            // While a dialog is open, the combo box is not touched; the dialog flag is only raised
            // so that a later call can take the Create Untitled path.
            if (DisplayUpdateStatusEnumExt.GetBool(DialogManager.IsDialogOpen))
            {
                FavoritesCreateUntitled_Dialog = AllowEnum.ALLOW;
            }
            else
            {
                ShComboBoxModel shComboBoxModel = _UserControlModels.Favorite;

                // UserControlModelに使用不可能が含まれているかチェック
                if (UserControlModelsManager.IsAllUsable(shComboBoxModel))
                {
                    ItemSource selectedItemSource = null;

                    // 選択されているItemSourceを取得
                    if (_FavoriteManager.GetSelectedItemSource(out selectedItemSource))
                    {
                        // This is the selected row's index; some handlers overwrite it through ref
                        // with the index of the UNTITLED row.
                        int index = selectedItemSource.Index;

                        // 制御をスキップするかチェック
                        if (_FavoriteManager.IsIgnoreControl(callerEnum))
                        {
                            // ダイアログをスキップするかチェック
                            if (!(_FavoriteManager.IsIgnoreDialog(callerEnum)))
                            {
                                // When dialog handling is not skipped, the only possible work is
                                // for a raised dialog flag and favorites that differ from the
                                // target row: an UNTITLED row is ensured, and then the flag is
                                // cleared so that the next call does not repeat this.
                                if (FavoritesCreateUntitled_Dialog != AllowEnum.DISALLOW)
                                {
                                    // お気に入り情報と対象行の情報を比較
                                    if (!(_FavoriteManager.Compare()))
                                    {
                                        // お気に入りエリアを更新する
                                        CaseSwitchDefault(ref index);

                                        // [Create Untitled?] 表示フラグ ＝ FALSE
                                        FavoritesCreateUntitled_Dialog = AllowEnum.DISALLOW;

                                    }
                                }
                            }
                            else
                            {
                                // The caller decides the edit. FAVORITES restores the chosen row,
                                // SAVE hides the overlay, DELETE removes the row, DEFAULT may add
                                // UNTITLED, and any other caller ensures an UNTITLED row.
                                switch (callerEnum)
                                {
                                    case CallerEnum.FAVORITES:
                                        CaseFavorites(index);
                                        break;
                                    case CallerEnum.SAVE:
                                        CaseSave();
                                        break;
                                    case CallerEnum.DELETE:
                                        CaseDelete(ref index);
                                        break;
                                    case CallerEnum.DEFAULT:
                                        CaseDefault(ref index);
                                        break;
                                    default:
                                        CaseSwitchDefault(ref index);
                                        break;
                                }
                                result = true;
                            }

                        }
                    }
                }

            }

            // [Create Untitled?] 表示フラグ ＝ FALSE
            FavoritesCreateUntitled = AllowEnum.DISALLOW;
            // [Favorites-Save favorites?] 表示制御情報 ＝ FALSE
            FavoritesSaveFavorites = AllowEnum.DISALLOW;

            // Both one-shot flags have been reset above on every path, so an ALLOW set by other
            // code lasts for one call only.
            LogManager.Log_END(LogMessage.MSG106, result.ToString());

            return result;

        }

        /// <summary>
        /// 表示更新（ダイアログ）
        /// </summary>
        public static void DisplayUpdate_Dialog(CallerEnum callerEnum = CallerEnum.NONE)
        {
            LogManager.Log_TARGET("ChangeFavoritesName_Ok_Dialog", LogEnum.TARGET);

            // callerEnum is not used; only the OK button state of the rename dialog is refreshed.
            ChangeFavoritesName_Ok_Dialog();

        }

        /// <summary>
        /// FAVORITES
        /// </summary>
        private static bool CaseFavorites(int index)
        {
            bool result = false;

            FavoriteManager _FavoriteManager = SingletonManagerBase<FavoriteManager>.Instance;

            int untitledIndex = 0;

            // UNTITLED行が存在しない、またはUNTITLED行を削除できたかどうか
            if (!_FavoriteManager.IsExistUntitled(out untitledIndex) ||
                _FavoriteManager.DeleteUntitled())
            {
                // Thanks to short-circuit evaluation, DeleteUntitled runs only if an UNTITLED row
                // exists; if it fails, neither the list nor the favorite is restored. The index
                // still refers to the row that was selected before the deletion.
                UpdateFavoritesItemSource(index);

                // 指定したIndexのお気に入りを復元
                _FavoriteManager.Restore(index);
            }

            return result;
        }

        /// <summary>
        /// SAVE
        /// </summary>
        private static bool CaseSave()
        {
            // Only the main window's hidden rectangle is collapsed; the favorites list is left
            // unchanged.
            MainWindowViewModel.Instance.HiddenRectangleVisibility = VisibilityEnum.Collapsed;
            return true;
        }

        /// <summary>
        /// DELETE
        /// </summary>
        private static bool CaseDelete(ref int index)
        {
            bool result = false;

            FavoriteManager _FavoriteManager = SingletonManagerBase<FavoriteManager>.Instance;

            // UFに記録されている行を削除
            if (_FavoriteManager.Delete(index))
            {
                // UNTITLED行が存在するかチェック
                // なければ、末尾行にUNTITLE行を作成し、Indexを取得する。
                if (_FavoriteManager.IsExistUntitled(out index) ||
                    _FavoriteManager.AddUntitled(out index))
                {
                    // If Delete succeeds, index now holds the existing or newly appended UNTITLED
                    // row, so the pull-down ends up selecting UNTITLED instead of the deleted row.
                    UpdateFavoritesItemSource(index);
                }
            }

            return result;

        }

        /// <summary>
        /// DEFAULT
        /// </summary>
        private static bool CaseDefault(ref int index)
        {
            bool result = false;

            // ComboBoxに新規項目を追加した後の処理
            if (index != 0)
            {
                // DisplayUpdate clears FavoritesCreateUntitled only after this switch runs, so
                // this branch depends on an ALLOW set by other code before the current call.
                FavoriteManager _FavoriteManager = SingletonManagerBase<FavoriteManager>.Instance;

                //　応答が「Allow」の場合
                if (FavoritesCreateUntitled.GetBool())
                {
                    // UNTITLED行が存在するかチェック
                    // なければ、末尾行にUNTITLE行を作成し、Indexを取得する。
                    if (_FavoriteManager.IsExistUntitled(out index) ||
                        _FavoriteManager.AddUntitled(out index))
                    {
                        UpdateFavoritesItemSource(index);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 上記以外
        /// </summary>
        private static bool CaseSwitchDefault(ref int index)
        {
            bool result = false;

            FavoriteManager _FavoriteManager = SingletonManagerBase<FavoriteManager>.Instance;

            // UNTITLED行が存在するかチェック
            // なければ、末尾行にUNTITLE行を作成し、Indexを取得する。
            if (_FavoriteManager.IsExistUntitled(out index) ||
                _FavoriteManager.AddUntitled(out index))
            {
                // AddUntitled is called only when no UNTITLED row exists; either way, the
                // selection moves to that row.
                UpdateFavoritesItemSource(index);
            }

            return result;
        }

        /// <summary>
        /// お気に入りプルダウンItemSource更新
        /// </summary>
        private static bool UpdateFavoritesItemSource(int index)
        {
            bool result = false;

            // Returns true without rebuilding, so the list does not change under an open dialog.
            if (DialogManager.IsDialogOpen.GetBool())
            {
                // ダイアログ表示中は何もしない
                result = true;
                return result;
            }

            // お気に入り情報 ⇒ ItemSource行一覧 変換
            List<ItemSource> itemSourceList = SingletonManagerBase<FavoriteManager>.Instance.ConvertItemSources();

            // If no list can be built, the error is logged and the existing combo box items are
            // kept.
            if (Equals(itemSourceList, null))
            {
                LogManager.Log(LogMessage.MSG152);
                return result;
            }

            // Reads the singleton directly instead of the inherited _UserControlModels field.
            ShComboBoxModel shComboBoxModel = SingletonModelBase<UserControlModels>.Instance.Favorite;

            // ComboBoxのItemSourceをクリア
            shComboBoxModel.ComboBox_ItemsSource.Clear();

            // ItemSource行一覧(クローン)をComboBoxのItemSourceに格納
            foreach (var itemSource in itemSourceList)
            {
                // Adds the Clone() result of each row, not the instances returned by
                // ConvertItemSources.
                shComboBoxModel.ComboBox_ItemsSource.Add(itemSource.Clone());
            }

            // For example, with rows at indexes 0 to 4 and index 3, row 3 is found and selected,
            // giving true. With index 9, nothing is found, SelectedItemSource is not assigned, and
            // the method returns false.
            ItemSource itemSourceByIndex = shComboBoxModel.SearchItemSource(index);

            // ItemSource行一覧
            if (!(Equals(itemSourceByIndex, null)))
            {
                shComboBoxModel.SelectedItemSource = itemSourceByIndex.Clone();

                result = true;
            }

            return result;
        }

        /// <summary>
        /// お気に入り名を変更するOKボタン状態更新
        /// </summary>
        private static void ChangeFavoritesName_Ok_Dialog()
        {
            try
            {
                ShTextBoxModel favoritesName = _UserControlModels.FavoritesName;
                ShButtonNoMarginModel ok_Dialog = _UserControlModels.Ok_Dialog;

                // UserControlModelに使用不可能が含まれているかチェック
                if (!UserControlModelsManager.IsAllUsableParent(favoritesName, ok_Dialog))
                {
                    // If either model cannot be used, the button is left as it is.
                    return;
                }

                // FAVORITES NAME名が入力されているかどうか
                if (String.IsNullOrWhiteSpace(favoritesName.Text))
                {
                    // 未入力状態
                    ok_Dialog.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                }
                else
                {
                    // The button is enabled only when the text has a non-whitespace character; an
                    // empty string or "   " disables it.
                    ok_Dialog.IsEnabled = IsEnabledEnum.ACTIVE;
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the dialog update never throws to its
                // caller.
                LogManager.Log(ex, LogEnum.ERROR);
            }

        }

    }
}
