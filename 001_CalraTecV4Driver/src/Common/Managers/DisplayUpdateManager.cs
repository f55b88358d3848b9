/*
 * Recomputes which print-setting controls are visible, enabled and selectable, working on the
 * UserControlModels singleton held in the inherited _UserControlModels field. DisplayUpdate stores
 * that singleton, resets the models and applies device constraints. It then runs per-area rules,
 * where a parent selection collapses or resets its dependents, and pairwise rules that deactivate
 * one side of an incompatible pair. Media-size, paper-source and binding-direction lists are
 * rebuilt last. The CallerEnum names the triggering control; many helpers return early unless the
 * caller is in their own list. Most helpers catch and log their own exceptions and return a
 * success flag that callers mostly ignore.
 */
using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Extention;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Models.Controls;
using System.Windows;
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Constants.SchemaName;
using ShButtonWithCheckBoxModelExt = CalraTec.V4Driver.Common.Models.Controls.ShButtonWithCheckBoxModelExt;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// Static-only manager: every member is static, and the helpers share state through the
    /// inherited _UserControlModels field instead of parameters, so the field must be assigned
    /// before any helper is called, as DisplayUpdate and UpdateOriginalSize both do on entry.
    /// </summary>
    class DisplayUpdateManager : DisplayUpdateManagerBase
    {

        public static bool UpdateStatus = false;
        #region メイン処理

        /// <summary>
        /// 表示を更新します
        /// </summary>
        public static void DisplayUpdate(CallerEnum callerEnum = CallerEnum.NONE)
        {
            // Writes the start entry with the caller's name. The matching end entry at the bottom
            // is only written when every step returns normally; an exception escaping a step that
            // has no try/catch of its own ends the pass without it.
            LogManager.Log_START(LogMessage.MSG071, CallerEnumExt.GetString(callerEnum));

            // All helpers below read the controls through this shared static field, so it is set
            // before ResetModels and before any area rule runs.
            _UserControlModels = SingletonModelBase<UserControlModels>.Instance;
            // The area and relation rules in this class only ever collapse, deactivate, reset or
            // reselect controls; none of them sets Visibility back to visible or IsEnabled back to
            // active, so each pass depends on the state left by this call.
            ResetModels();
            // Runs after the reset and before the first area rule, so every rule below sees the
            // models as constrained by the device settings.
            DeviceSettingsManager.Instance.ConstrainModel();

            #region 各エリアの表示状態を更新
            LogManager.Log_TARGET("Default Area", LogEnum.TARGET);
            // Areas run before the relation steps on purpose: some area rules change selections,
            // for example the DocumentFiling area can switch DocumentFiling to print-after-hold,
            // and the later relation steps re-read those selections rather than the ones the user
            // made.
            UpdateArea_Default(callerEnum);

            LogManager.Log_TARGET("Copies Area", LogEnum.TARGET);
            UpdateArea_Copies(callerEnum);

            LogManager.Log_TARGET("NUp Area", LogEnum.TARGET);
            UpdateArea_NUp(callerEnum);

            LogManager.Log_TARGET("DocumentFiling Area", LogEnum.TARGET);
            UpdateArea_DocumentFiling(callerEnum);

            LogManager.Log_TARGET("Authentication Area", LogEnum.TARGET);
            UpdateArea_Authentication(callerEnum);

            LogManager.Log_TARGET("Booklet Area", LogEnum.TARGET);
            UpdateArea_Booklet(callerEnum);

            LogManager.Log_TARGET("Stamp Area", LogEnum.TARGET);
            UpdateArea_Stamp(callerEnum);

            LogManager.Log_TARGET("Staple Area", LogEnum.TARGET);
            UpdateArea_Staple(callerEnum);

            LogManager.Log_TARGET("Punch Area", LogEnum.TARGET);
            UpdateArea_Punch(callerEnum);

            LogManager.Log_TARGET("UserName Area", LogEnum.TARGET);
            UpdateArea_UserName(callerEnum);

            LogManager.Log_TARGET("JobName Area", LogEnum.TARGET);
            UpdateArea_JobName(callerEnum);
            // The CustomPaper step does nothing unless the caller is DEFAULT, FAVORITES,
            // DEFAULT_DIALOG or CUSTOM_UNIT, so other triggers leave the custom width and length
            // units untouched.
            LogManager.Log_TARGET("CustomPaper Area", LogEnum.TARGET);
            UpdateArea_CustomPaper(callerEnum);

            #endregion

            #region 各エリアの表示状態の相関を更新

            // 混ぜられない組み合わせがあるので State Transition Diagram で表示状態を制御する
            // ①Booklet と Zoom
            LogManager.Log_TARGET("Booklet と Zoom", LogEnum.TARGET);
            // Each relation step applies both directions of the exclusion independently; when both
            // sides are already active, for example a booklet is selected and zoom is checked,
            // both controls end up deactivated.
            UpdateRelation_Booklet_Zoom(callerEnum);

            // ②Zoom と NUp
            LogManager.Log_TARGET("Zoom と NUp", LogEnum.TARGET);
            UpdateRelation_Zoom_NUp(callerEnum);

            // ③DocumentFiling と PrintRelease
            LogManager.Log_TARGET("DocumentFiling と PrintRelease", LogEnum.TARGET);
            UpdateRelation_DocumentFiling_PrintRelease(callerEnum);

            // ④Stacple と Offset
            LogManager.Log_TARGET("Staple と Offset", LogEnum.TARGET);
            UpdateRelation_Staple_Offset(callerEnum);

            // Media size runs before paper source because the paper-source rules read the
            // OutputSize selection, which the media-size step may have just changed for a ZOOM
            // caller.
            LogManager.Log_TARGET("用紙サイズ関連", LogEnum.TARGET);
            // Original Size と Output Size
            Update_MediaSize(callerEnum);

            // Paper source can force the paper tray to auto select and the paper type to envelope,
            // postcard or tray settings, and rebuilds both lists; it needs OriginalSize and
            // OutputSize to be usable, otherwise it changes nothing.
            LogManager.Log_TARGET("PaperSource関連", LogEnum.TARGET);
            // Original Size、Output Size、Paper Tray と Paper Type
            Update_PaperSource(callerEnum);

            // 右側の印刷位置プレビュー表示系の表示/非表示を更新
            DisplayUpdateManagerPrintPosition.DisplayUpdate(callerEnum);

            // 最後に各コンボボックスのItemSourceを更新して抜ける
            EditItemSourcePosition(callerEnum);
            // Runs after all item lists and selections are final, so it sees the completed state
            // of this pass.
            SetNonActive();
            #endregion

            // 処理終了ログ
            LogManager.Log_END(LogMessage.MSG071);
        }

        /// <summary>
        /// Default エリアの表示物を更新
        /// </summary>
        /// <param name="callerEnum"></param>
        private static void UpdateArea_Default(CallerEnum callerEnum)
        {
            //ComboBox系の更新
            ShComboBoxModel Favorite = _UserControlModels.Favorite;
            //Button系の更新
            ShButtonModel Save = _UserControlModels.Save;
            // Favorite, Save and Delete must all be usable; if any one is missing, all three are
            // hidden together rather than leaving a lone button visible.
            ShButtonModel Delete = _UserControlModels.Delete;

            //必要な部品が取得できていない場合は処理を抜けます
            if (!UserControlModelsManager.IsAllUsable(Favorite, Save, Delete))
            {
                UserControlModelsManager.HideModels(Favorite, Save, Delete);
                return;
            }
            // The selected favorite is turned into a FavoriteSN once, and both button rules below
            // work from that value.
            var schemaName = FavoriteSNExt.GetEnum(Favorite.GetSelectedSchemaName());

            // Save 系の更新
            ChangeFavorite_Save(schemaName, Save);

            // Delete 系の更新
            ChangeFavorite_Delete(schemaName, Delete);
        }
        /// <summary>
        /// Favorite_Save の表示状態を更新 
        /// </summary>
        /// <param name="favoriteSN">Favorite の選択状態</param>
        /// <param name="Save">Save ボタンの部品</param>
        private static bool ChangeFavorite_Save(FavoriteSN favoriteSN, ShButtonModel Save)
        {
            bool ret = false;
            try
            {
                // Three outcomes: FACTORY_DEFAULTS keeps Save visible but inactive; UNTITLED
                // leaves Save as the reset left it, so unsaved settings can be saved; any other
                // value, a stored user favorite, makes Save inactive and collapsed.
                switch (favoriteSN)
                {
                    case FavoriteSN.FACTORY_DEFAULTS:
                        // ShButtonModelの更新処理を使うとボタンの Text が上書きされるので ShButtonModel.IsEnabledを直接いじる
                        Save.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                        break;
                    // 何もしない
                    case FavoriteSN.UNTITLED:
                        break;
                    default:
                        Save.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                        Save.Visibility = VisibilityEnum.Collapsed;
                        break;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }

        /// <summary>
        /// Favorite_Delete の表示状態を更新 
        /// </summary>
        /// <param name="favoriteSN">Favorite の選択状態</param>
        /// <param name="Delete">Delete ボタンの部品</param>
        private static bool ChangeFavorite_Delete(FavoriteSN favoriteSN, ShButtonModel Delete)
        {
            bool ret = false;
            try
            {
                // Delete is the mirror of Save: it is hidden for factory defaults and untitled
                // settings, where there is nothing to delete, and left alone for a stored
                // favorite. For example, a user favorite shows Delete but hides Save, while
                // UNTITLED shows Save but hides Delete.
                if (favoriteSN == FavoriteSN.FACTORY_DEFAULTS || favoriteSN == FavoriteSN.UNTITLED)
                {
                    Delete.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                    Delete.Visibility = VisibilityEnum.Collapsed;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }

        /// <summary>
        /// Copies エリアの表示物を更新
        /// </summary>
        private static void UpdateArea_Copies(CallerEnum callerEnum)
        {
            //TextBoxWithCount系の更新
            ShTextBoxWithCountModel Copies = _UserControlModels.Copies;
            //ComboBox系の更新
            ShComboBoxModel Collate = _UserControlModels.Collate;

            //必要な部品が取得できていない場合は処理を抜けます
            if (!UserControlModelsManager.IsAllUsable(Copies, Collate))
            {
                // Unlike most areas, a missing Copies or Collate returns here without hiding
                // anything.
                return;
            }
            // Copies と Collate の更新
            if (!ChangeCopies_Collate(Copies, Collate))
            {
                // Both controls are hidden only when the Collate rule reports failure, which
                // happens when reading the count or resetting Collate throws.
                UserControlModelsManager.HideModels(Copies, Collate);
                return;
            }
        }
        /// <summary>
        /// Copies の 値による カテゴリ非表示制御 
        /// </summary>
        /// <param name="Copies">Copies ボタンの部品</param>
        /// <param name="Collate">Collate ボタンの部品</param>
        private static bool ChangeCopies_Collate(ShTextBoxWithCountModel Copies, ShComboBoxModel Collate)
        {
            bool ret = false;
            try
            {
                // Collate has no meaning for a single copy: a count of 1 or less collapses Collate
                // and resets it to its default, while a count of 3 leaves it untouched.
                if (Copies.Text.ToInteger() <= 1)
                {
                    Collate.Visibility = VisibilityEnum.Collapsed;
                    if (!Collate.Default())
                    {
                        // A failed reset is turned into an exception so that the catch below logs
                        // it and returns false, which makes the caller hide both Copies and
                        // Collate.
                        throw new Exception();
                    }
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// Booklet エリアの表示物を更新
        /// </summary>
        private static void UpdateArea_Booklet(CallerEnum callerEnum)
        {
            //ComboBox系の更新
            ShComboBoxModel Booklet = _UserControlModels.Booklet;
            ShCheckBoxModel Split = _UserControlModels.Split;
            ShComboBoxModel FitToPaperSize = _UserControlModels.FitToPaperSize;
            ShComboBoxModel BookletOutputSize = _UserControlModels.BookletOutputSize;
            ShComboBoxModel BindingDirection = _UserControlModels.BindingDirection;
            ShComboBoxModel JobBookletOutputSize = _UserControlModels.JobBookletOutputSize;

            //必要な部品が取得できていない場合は処理を抜けます
            if (!UserControlModelsManager.IsAllUsable(Booklet))
            {
                // Without a usable Booklet none of its dependents can be judged, so all six are
                // hidden; each dependent is then checked on its own below, so one missing part
                // does not block the others.
                UserControlModelsManager.HideModels(Booklet, Split, FitToPaperSize, BookletOutputSize, JobBookletOutputSize, BindingDirection);
                return;
            }

            // Read once here, before any later step changes Booklet's state; every Booklet
            // sub-rule in this area uses this snapshot.
            var schemaName = BookletSNExt.GetEnum(Booklet.GetSelectedSchemaName());

            if (UserControlModelsManager.IsAllUsable(Split))
            {
                // Split の 値による カテゴリ非表示制御
                ChangeBooklet_Split(schemaName, Split);
            }

            if (UserControlModelsManager.IsAllUsable(FitToPaperSize))
            {
                // FitToPaperSize の 値による カテゴリ非表示制御
                ChangeBooklet_FitToPaperSize(schemaName, FitToPaperSize);
            }

            // JobBookletOutputSize supplies the list and default used for the booklet output size,
            // so the output-size rules only run when both models are usable.
            if (UserControlModelsManager.IsAllUsable(BookletOutputSize, JobBookletOutputSize))
            {
                // BookletOutputSize の 値による カテゴリ非表示制御
                ChangeBooklet_OutputSize(schemaName, BookletOutputSize);

                // Booklet の変更を反映させた結果 ItemSource に変更が必要ならば更新する
                EditItemSourceBookletOutputSize(callerEnum, schemaName, BookletOutputSize, JobBookletOutputSize);
            }

            // Two independent rules can collapse BindingDirection: no booklet at all, or a booklet
            // whose resulting paper orientation is not landscape.
            if (UserControlModelsManager.IsAllUsable(BindingDirection))
            {
                // BindingDirection の 値による カテゴリ非表示制御
                ChangeBooklet_BindingDirection(schemaName, BindingDirection);
                // NUp_BindingDirection の 値による カテゴリ非表示制御
                ChangeOrientation_NUp_BindingDirection(schemaName, BindingDirection);
            }
        }

        /// <summary>
        /// Booklet_Split の表示状態を更新 
        /// </summary>
        /// <param name="bookletSN">Booklet の選択状態</param>
        /// <param name="Split">Split の部品</param>
        private static bool ChangeBooklet_Split (BookletSN bookletSN, ShCheckBoxModel Split)
        {
            bool ret = false;
            try
            {
                // Split applies only to the standard booklet; FULL_IMAGE and NONE both collapse
                // it.
                if (bookletSN != BookletSN.BOOKLET_STANDARD)
                {
                    Split.Visibility = VisibilityEnum.Collapsed;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// FitToPaperSize の表示状態を更新 
        /// </summary>
        /// <param name="bookletSN">Booklet の選択状態</param>
        /// <param name="FitToPaperSize">FitToPaperSize の部品</param>
        private static bool ChangeBooklet_FitToPaperSize(BookletSN bookletSN, ShComboBoxModel FitToPaperSize)
        {
            bool ret = false;
            try
            {
                // FitToPaperSize is the reverse of Split: it stays only for FULL_IMAGE and is
                // collapsed for the standard booklet and for NONE.
                if (bookletSN != BookletSN.FULL_IMAGE)
                {
                    FitToPaperSize.Visibility = VisibilityEnum.Collapsed;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// Booklet_OutputSize の表示状態を更新 
        /// </summary>
        /// <param name="bookletSN">Booklet の選択状態</param>
        /// <param name="BookletOutputSize">BookletOutputSize の部品</param>
        private static bool ChangeBooklet_OutputSize(BookletSN bookletSN, ShComboBoxModel BookletOutputSize)
        {
            bool ret = false;
            try
            {
                // The output size is collapsed only when no booklet is chosen; both booklet kinds
                // keep it visible.
                if (bookletSN == BookletSN.NONE)
                {
                    BookletOutputSize.Visibility = VisibilityEnum.Collapsed;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// Booklet_OutputSize の ItemSource を制御
        /// </summary>
        /// <param name="bookletSN">Booklet の選択状態</param>
        /// <param name="BookletOutputSize">BookletOutputSize の部品</param>
        private static bool EditItemSourceBookletOutputSize(CallerEnum callerEnum, BookletSN bookletSN, ShComboBoxModel BookletOutputSize, ShComboBoxModel JobBookletOutputSize)
        {
            bool ret = false;

            // Only APP, DEFAULT, FAVORITES and BOOKLET callers get past this gate; every other
            // caller returns true with the list untouched.
            switch (callerEnum)
            {
                case CallerEnum.APP:
                case CallerEnum.DEFAULT:
                case CallerEnum.FAVORITES:
                case CallerEnum.BOOKLET:
                    break;
                default:
                    return true;
            }

            try
            {
                ObservableCollection<ItemSource> itemSource = null;
                string selectedSchemaName = string.Empty;
                // With no booklet, itemSource stays null and only the output-size model's own
                // default is remembered; with a booklet, both the list and the default come from
                // JobBookletOutputSize.
                if (bookletSN == BookletSN.NONE)
                {
                    //任意の形式に置き換える前にデフォルトの形式を、覚えておく
                    selectedSchemaName = BookletOutputSize.GetDefaultSchemaName();
                }
                else
                {
                    itemSource = JobBookletOutputSize.ComboBox_ItemsSource;
                    selectedSchemaName = JobBookletOutputSize.GetDefaultSchemaName();
                }
                //指定の形式に置き換える
                switch (callerEnum)
                {
                    // APP and FAVORITES keep the size already selected instead of the default, so
                    // a value set from the application or a stored favorite survives the list
                    // swap. A DEFAULT caller passes the first gate but has no case here, so it
                    // reaches the default branch and returns false without applying the list.
                    case CallerEnum.APP:
                    case CallerEnum.FAVORITES:
                        //Zoom 変更の処理等で Booklet の値が変化した場合 SE以上で どちらか一方だけでいい
                        // AP画面から設定したOriginalSizeとBookletOutputSizeの値を持たせる
                        selectedSchemaName = BookletOutputSize.GetSelectedSchemaName();
                        // Falls through to the BOOKLET branch so that list replacement, selection
                        // and unit setup are shared by all three callers.
                        goto case CallerEnum.BOOKLET;
                    case CallerEnum.BOOKLET:
                        // The list is replaced before selecting, so the remembered schema name is
                        // looked up in the new list rather than the old one.
                        BookletOutputSize.ResetItemSources(itemSource);
                        BookletOutputSize.SetSelectedItemSource(selectedSchemaName);

                        // The unit follows the selected size, so the size shown and its unit stay
                        // consistent after the selection changes.
                        var mediaSizeSN = MediaSizeSNExt.GetEnum(selectedSchemaName);
                        BookletOutputSize.Unit = MediaSizeSNExt.GetMediaUnit(mediaSizeSN);
                        _UserControlModels.BookletOutputSize = BookletOutputSize;
                        break;
                    default:
                        return ret;
                }

                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// Booklet_BindingDirection の表示状態を更新 
        /// </summary>
        /// <param name="bookletSN">Booklet の選択状態</param>
        /// <param name="BindingDirection">BindingDirection の部品</param>
        private static bool ChangeBooklet_BindingDirection(BookletSN bookletSN, ShComboBoxModel BindingDirection)
        {
            bool ret = false;
            try
            {
                if (bookletSN == BookletSN.NONE)
                {
                    BindingDirection.Visibility = VisibilityEnum.Collapsed;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// NUp_BindingDirection の表示状態を更新 
        /// </summary>
        /// <param name="bookletSN">Booklet の選択状態</param>
        /// <param name="BindingDirection">BindingDirection の部品</param>
        private static bool ChangeOrientation_NUp_BindingDirection(BookletSN bookletSN, ShComboBoxModel BindingDirection)
        {
            bool ret = false;
            // Orientation only matters for the two booklet kinds; any other booklet value returns
            // false without touching BindingDirection.
            switch (bookletSN)
            {
                case BookletSN.BOOKLET_STANDARD:
                case BookletSN.FULL_IMAGE:
                    break;
                default:
                    return ret;
            }
            try
            {
                var Orientation = _UserControlModels.Orientation;
                var NUp = _UserControlModels.NUp;
                if (!UserControlModelsManager.IsAllUsable(Orientation, NUp))
                {
                    return ret;
                }

                var orientationSN = ShOrientationSNExt.GetEnum(Orientation.GetSelectedSchemaName());
                var nUpSN = NUpSNExt.GetEnum(NUp.GetSelectedSchemaName());
                // 用紙の印刷方向を取得
                PaperOrientationEnum paperOrientationEnum = PaperOrientationEnum.INIT;
                // The paper orientation is derived from the N-up, orientation and booklet
                // selections together; if it cannot be derived, the method returns false and
                // BindingDirection keeps its visibility.
                if (!PaperOrientationEnumExt.GetPaperOriantation(nUpSN, orientationSN, bookletSN, out paperOrientationEnum, true))
                {
                    return ret;
                }

                // 縦出力の場合は 表示/非表示 を制御
                if (paperOrientationEnum != PaperOrientationEnum.LANDSCAPE)
                {
                    // Any result other than LANDSCAPE collapses BindingDirection, matching the
                    // binding list rebuilt at the end of DisplayUpdate, which forces BIND_TOP for
                    // the same non-landscape case.
                    BindingDirection.Visibility = VisibilityEnum.Collapsed;
                }

                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }

        /// <summary>
        /// NUp エリアの表示物を更新
        /// </summary>
        private static void UpdateArea_NUp(CallerEnum callerEnum)
        {
            //ComboBox系の更新
            ShComboBoxModel NUp = _UserControlModels.NUp;
            ShComboBoxModel NUpOrder = _UserControlModels.NUpOrder;
            ShCheckBoxModel FrameBorder = _UserControlModels.FrameBorder;
            ShCheckBoxModel ExceptFirst = _UserControlModels.ExceptFirst;
            ShCheckBoxModel Magnification = _UserControlModels.Magnification;
            ShComboBoxModel Orientation = _UserControlModels.Orientation;

            //必要な部品が取得できていない場合は処理を抜けます
            if (!UserControlModelsManager.IsAllUsable(NUp))
            {
                // Orientation is not in this list, because it is used by other areas and is not a
                // dependent of N-up.
                UserControlModelsManager.HideModels(NUp, NUpOrder, FrameBorder, ExceptFirst, Magnification);
                return;
            }

            var nUpSN = NUpSNExt.GetEnum(NUp.GetSelectedSchemaName());

            // NUpOrder の値による ItemSource 制御
            if (UserControlModelsManager.IsAllUsable(NUpOrder, Orientation))
            {
                // The order list needs Orientation as well, because the allowed orders for 2-up
                // depend on portrait or landscape.
                ChangeNUp_NUpOrder(nUpSN, NUpOrder);

                // NUp や Orientation の変更を反映させた結果 ItemSource に変更が必要ならば更新する
                EditItemSourceNUpOrder(callerEnum, NUp, nUpSN, NUpOrder, Orientation);
            }

            if (UserControlModelsManager.IsAllUsable(FrameBorder))
            {
                // FrameBorder の 値による カテゴリ非表示制御
                ChangeNUp_FrameBorder(nUpSN, FrameBorder);
            }

            if (UserControlModelsManager.IsAllUsable(ExceptFirst))
            {
                // ExceptFirst の 値による カテゴリ非表示制御
                ChangeNUp_ExceptFirst(nUpSN, ExceptFirst);
            }

            if (UserControlModelsManager.IsAllUsable(Magnification))
            {
                // Magnification の 値による カテゴリ非表示制御
                ChangeNUp_Magnification(nUpSN, Magnification);
            }
        }
        /// <summary>
        /// ChangeNUp_NUpOrder の表示状態を更新 
        /// </summary>
        /// <param name="nUpSN">NUp の選択状態</param>
        /// <param name="NUpOrder">NUpOrder の部品</param>
        private static bool ChangeNUp_NUpOrder(NUpSN nUpSN, ShComboBoxModel NUpOrder)
        {
            bool ret = false;
            try
            {
                // Only the visibility is changed for NUpOrder; its list and selection are handled
                // separately by EditItemSourceNUpOrder.
                if (nUpSN == NUpSN.NONE)
                {
                    NUpOrder.Visibility = VisibilityEnum.Collapsed;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// ChangeNUp_FrameBorder の表示状態を更新 
        /// </summary>
        /// <param name="nUpSN">NUp の選択状態</param>
        /// <param name="FrameBorder">FrameBorder の部品</param>
        private static bool ChangeNUp_FrameBorder(NUpSN nUpSN, ShCheckBoxModel FrameBorder)
        {
            bool ret = false;
            try
            {
                if (nUpSN == NUpSN.NONE)
                {
                    // Besides collapsing the checkbox, it is reset to its default, so a hidden
                    // frame border cannot stay checked after N-up is turned off.
                    FrameBorder.Visibility = VisibilityEnum.Collapsed;
                    FrameBorder.Default();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// ChangeNUp_ExceptFirst の表示状態を更新 
        /// </summary>
        /// <param name="nUpSN">NUp の選択状態</param>
        /// <param name="ExceptFirst">ExceptFirst の部品</param>
        private static bool ChangeNUp_ExceptFirst(NUpSN nUpSN, ShCheckBoxModel ExceptFirst)
        {
            bool ret = false;
            try
            {
                if (nUpSN == NUpSN.NONE)
                {
                    // Reset together with hiding, so a checked value does not outlive the N-up
                    // setting it belongs to.
                    ExceptFirst.Visibility = VisibilityEnum.Collapsed;
                    ExceptFirst.Default();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// ChangeNUp_Magnification の表示状態を更新 
        /// </summary>
        /// <param name="nUpSN">NUp の選択状態</param>
        /// <param name="Magnification">Magnification の部品</param>
        private static bool ChangeNUp_Magnification(NUpSN nUpSN, ShCheckBoxModel Magnification)
        {
            bool ret = false;
            try
            {
                if (nUpSN == NUpSN.NONE)
                {
                    // Hidden and reset like the other N-up checkboxes whenever N-up is NONE.
                    Magnification.Visibility = VisibilityEnum.Collapsed;
                    Magnification.Default();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// NUpOrder の ItemSource を制御
        /// </summary>
        /// <param name="callerEnum"></param>
        /// <param name="NUp"></param>
        /// <param name="nUpSN"></param>
        /// <param name="NUpOrder"></param>
        /// <param name="Orientation"></param>
        /// <returns></returns>
        private static bool EditItemSourceNUpOrder(CallerEnum callerEnum, ShComboBoxModel NUp,NUpSN nUpSN, ShComboBoxModel NUpOrder, ShComboBoxModel Orientation)
        {
            bool ret = false;

            // Only APP, FAVORITES, ORIENTATION and N_UP callers can change the order list; every
            // other caller returns true immediately.
            switch (callerEnum)
            {
                case CallerEnum.APP:
                case CallerEnum.FAVORITES:
                case CallerEnum.ORIENTATION:
                case CallerEnum.N_UP:
                    break;
                default:
                    return true;
            }

            // The order choices depend on orientation, so the current orientation is read first
            // and then used by both the default and the list rebuild.
            var orientationSN = ShOrientationSNExt.GetEnum(Orientation.GetSelectedSchemaName());

            // N-up の 組み合わせ制御が有効である場合は true になる
            bool isUpdate = false;
            // 現在選択されている NUpOrder の値を NUpOrderSN として取得
            NUpOrderSN nUpOrderSN = NUpOrderSNExt.GetEnum(NUpOrder.GetSelectedSchemaName());

            // 呼び出し元が N-UP の選択であり、印刷の向き制御が有効な場合にリストを挿げ替える
            switch (callerEnum)
            {
                // APP and FAVORITES always rebuild the list but keep the order currently selected,
                // so a stored or applied order survives.
                case CallerEnum.APP:
                case CallerEnum.FAVORITES:
                    // 必ず入れ替える
                    isUpdate = true;
                    break;
                // The list is rebuilt only if N-up actually changed from its previous selection,
                // while the order is always replaced by the default for the new N-up. For example,
                // 4-up to 2-up in portrait rebuilds the list and selects LEFT_RIGHT; re-selecting
                // the same N-up applies nothing.
                case CallerEnum.N_UP:
                    var beforeNUp = NUpSNExt.GetEnum(NUp.GetSchemaName(ShComboBoxModelPropertyEnum.BEFORE_SELECTED));
                    if (NUpSNExt.CheckChanged(nUpSN, beforeNUp))
                    {
                        isUpdate = true;
                    }
                    //組み合わせ失敗を回避するためにNUpの選択に依存して組み合わせを維持する 
                    //印刷の方向をNup毎に制御する
                    nUpOrderSN = EditItemSourceNUpOrder_SelectNUpOrderDefault(nUpSN, orientationSN);
                    break;
                // Rebuilding on an orientation change is limited to 2-up, the only mode with
                // orientation-specific orders; changing orientation with 4-up leaves both list and
                // selection alone.
                case CallerEnum.ORIENTATION:
                    var beforeOrintation = ShOrientationSNExt.GetEnum(Orientation.GetSchemaName(ShComboBoxModelPropertyEnum.BEFORE_SELECTED));
                    if (ShOrientationSNExt.CheckChanged(orientationSN, beforeOrintation))
                    {
                        // 2N-Up の場合は順序制御が有効
                        if (nUpSN == NUpSN.NUP_2)
                        {
                            isUpdate = true;
                        }
                    }
                    //組み合わせ失敗を回避するためにNUpの選択に依存して組み合わせを維持する 
                    //Orientationの選択にはUpOrderの組み合わせを維持できるようにする
                    nUpOrderSN = EditItemSourceNUpOrder_SelectNUpOrderDefault(nUpSN, orientationSN);
                    break;
                default:
                    return ret;
            }

            // The list is rebuilt first and the order selected second, so the order is looked up
            // among the entries allowed for this N-up and orientation.
            if (isUpdate)
            {

                //印刷の方向をNup毎に制御する
                EditItemSourceNUpOrder_RecombinationNUpOrder(nUpSN, orientationSN);

                //組み合わせ失敗を回避するためにNUpの選択に依存して組み合わせを維持する 
                //N-Upの切り替えに依存してUpOrderを選択のみ行う。
                NUpOrder.SetSelectedItemSource(NUpOrderSNExt.GetString(nUpOrderSN));
            }
            // Returns true even when isUpdate stayed false, so true means the caller was handled
            // rather than that the list changed.
            ret = true;
            return ret;
        }
        /// <summary>
        /// 選択されているN-Up毎に必要な組み合わせを許可する
        /// </summary>
        /// <param name="nUpSN">N-UpSN</param>
        /// <param name="orientationSN">縦横orOrientation</param>
        private static void EditItemSourceNUpOrder_RecombinationNUpOrder(NUpSN nUpSN, ShOrientationSN orientationSN)
        {
            // Reads NUpOrder from the singleton directly rather than from a parameter, so it works
            // on the same model the caller passed in as long as _UserControlModels holds that
            // singleton.
            var NUpOrder = SingletonModelBase<UserControlModels>.Instance.NUpOrder;
            // The list built below holds the orders to remove, not the ones to keep: for 2-up it
            // is the NUP2 set plus the PORTRAIT or LANDSCAPE set for the orientation, for any
            // other N-up the DEFAULT set.
            List<NUpOrderSN> list = new List<NUpOrderSN>();
            try
            {
                //N-up毎の使わない組み合わせ一覧を持つリスト
                if (nUpSN == NUpSN.NUP_2)
                {
                    //2アップの場合の組み合わせ一覧
                    list = new List<NUpOrderSN>(NUpOrderSNExt.NUP2);
                    //2アップの場合のOrientationでの組み合わせ一覧が異なる
                    if (orientationSN == ShOrientationSN.PORTRAIT
                        || orientationSN == ShOrientationSN.REVERSE_PORTRAIT)
                    {
                        list.AddRange(NUpOrderSNExt.PORTRAIT);
                    }
                   else
                    {
                        list.AddRange(NUpOrderSNExt.LANDSCAPE);
                    }
                }
                else
                {
                    //2アップ以外の組み合わせを使うか指定された場合は連番形式を使用する
                    list = new List<NUpOrderSN>(NUpOrderSNExt.DEFAULT);
                }
                //トータルで使用する組み合わせから使用しない組み合わせをリムーブする。
                NUpOrder.ResetItemSources();
                // The full list is restored just before this loop, so each pass removes from a
                // complete list and entries removed in an earlier pass come back when allowed.
                foreach (var sourceSN in list)
                {
                    var source = NUpOrder.SearchItemSource(NUpOrderSNExt.GetString(sourceSN));
                    NUpOrder.ComboBox_ItemsSource.Remove(source);
                }
                //インデックスを振り直す
                int index = 0;
                // Indexes are renumbered from zero after the removals so they stay contiguous; for
                // example, five entries with two removed end up indexed 0, 1 and 2.
                foreach (var source in NUpOrder.ComboBox_ItemsSource)
                {
                    source.Index = index;
                    index++;
                }
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
        }
        /// <summary>
        /// Picks the order to select for a given N-up and orientation: 2-up in portrait or reverse
        /// portrait gives LEFT_RIGHT, 2-up in any other orientation gives TOP_BOTTOM, and every
        /// other N-up value gives RIGHT_BOTTOM.
        /// </summary>
        public static NUpOrderSN EditItemSourceNUpOrder_SelectNUpOrderDefault(NUpSN nUpSN, ShOrientationSN orientationSN)
        {
            //使用する組み合わせのデフォルトのSNを設定しておく
            NUpOrderSN nUpOrderSN = NUpOrderSN.RIGHT_BOTTOM;
            //2アップの場合の組み合わせ一覧
            if (nUpSN == NUpSN.NUP_2)
            {
                //2アップの場合のOrientationでの組み合わせ一覧が異なる
                if (orientationSN == ShOrientationSN.PORTRAIT
                    || orientationSN == ShOrientationSN.REVERSE_PORTRAIT)
                {
                    nUpOrderSN = NUpOrderSN.LEFT_RIGHT;
                }
                else
                {
                    nUpOrderSN = NUpOrderSN.TOP_BOTTOM;
                }
            }
            return nUpOrderSN;
        }
        /// <summary>
        /// Authentication エリアの表示物を更新
        /// </summary>
        private static void UpdateArea_Authentication(CallerEnum callerEnum)
        {
            //ComboBox系の更新
            ShComboBoxModel Authentication = _UserControlModels.Authentication;
            //TextBox系の更新
            ShTextBoxModel LoginName = _UserControlModels.LoginName;
            ShTextBoxModel Password = _UserControlModels.Password;
            ShTextBoxModel UserNumber = _UserControlModels.UserNumber;

            //必要な部品が取得できていない場合は処理を抜けます
            if (!UserControlModelsManager.IsAllUsable(Authentication))
            {
                // If Authentication itself is missing, the three input boxes that depend on it are
                // hidden with it.
                UserControlModelsManager.HideModels(Authentication, LoginName, Password, UserNumber);
                return;
            }

            // The mode decides which inputs remain: LOGIN_NAME keeps only the login name,
            // LOGIN_NAME_PASSWORD keeps login name and password, USER_NUMBER keeps only the user
            // number, and any other mode hides all three.
            var schemaName = AuthenticationSNExt.GetEnum(Authentication.GetSelectedSchemaName());

            if (UserControlModelsManager.IsAllUsable(LoginName))
            {
                // LoginName の 値による カテゴリ非表示制御
                ChangeAuthentication_LoginName(schemaName, LoginName);
            }

            if (UserControlModelsManager.IsAllUsable(Password))
            {
                // Password の 値による カテゴリ非表示制御
                ChangeAuthentication_Password(schemaName, Password);
            }

            if (UserControlModelsManager.IsAllUsable(UserNumber))
            {
                // UserNumber の 値による カテゴリ非表示制御
                ChangeAuthentication_UserNumber(schemaName, UserNumber);
            }
        }
        /// <summary>
        /// LoginName の表示状態を更新 
        /// </summary>
        /// <param name="authenticationSN">Authentication の選択状態</param>
        /// <param name="LoginName">LoginName の部品</param>
        private static bool ChangeAuthentication_LoginName(AuthenticationSN authenticationSN, ShTextBoxModel LoginName)
        {
            bool ret = false;
            try
            {
                // Hidden boxes are also reset to their default, so a login name typed earlier is
                // dropped once a mode that does not use it is chosen.
                if (authenticationSN != AuthenticationSN.LOGIN_NAME && authenticationSN != AuthenticationSN.LOGIN_NAME_PASSWORD)
                {
                    LoginName.Visibility = VisibilityEnum.Collapsed;
                    LoginName.Default();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// Password の表示状態を更新 
        /// </summary>
        /// <param name="authenticationSN">Authentication の選択状態</param>
        /// <param name="Password">Password の部品</param>
        private static bool ChangeAuthentication_Password(AuthenticationSN authenticationSN, ShTextBoxModel Password)
        {
            bool ret = false;
            try
            {
                // Password survives only for LOGIN_NAME_PASSWORD; the plain LOGIN_NAME mode hides
                // and clears it.
                if (authenticationSN != AuthenticationSN.LOGIN_NAME_PASSWORD)
                {
                    Password.Visibility = VisibilityEnum.Collapsed;
                    Password.Default();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// UserNumber の表示状態を更新 
        /// </summary>
        /// <param name="authenticationSN">Authentication の選択状態</param>
        /// <param name="UserNumber">UserNumber の部品</param>
        private static bool ChangeAuthentication_UserNumber(AuthenticationSN authenticationSN, ShTextBoxModel UserNumber)
        {
            bool ret = false;
            try
            {
                // The user number is kept only for USER_NUMBER; both login-name modes hide and
                // reset it.
                if (authenticationSN != AuthenticationSN.USER_NUMBER)
                {
                    UserNumber.Visibility = VisibilityEnum.Collapsed;
                    UserNumber.Default();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// DocumentFiling エリアの表示物を更新
        /// </summary>
        private static void UpdateArea_DocumentFiling(CallerEnum callerEnum)
        {
            //ComboBox系の更新
            ShComboBoxModel DocumentFiling = _UserControlModels.DocumentFiling;
            ShComboBoxModel StoredTo = _UserControlModels.StoredTo;
            ShCheckBoxModel PinCode = _UserControlModels.PinCode;
            //TextBox系の更新
            ShTextBoxModel PinCodeString = _UserControlModels.PinCodeString;

            //必要な部品が取得できていない場合は処理を抜けます
            if (!UserControlModelsManager.IsAllUsable(DocumentFiling))
            {
                // Without DocumentFiling, its storage target and PIN controls are hidden together.
                UserControlModelsManager.HideModels(DocumentFiling, StoredTo, PinCode, PinCodeString);
                return;
            }
            // This snapshot is taken before the StoredTo rules below may switch DocumentFiling to
            // print-after-hold; the visibility decisions in this area use the old value, and the
            // later DocumentFiling and PrintRelease relation re-reads the new one.
            var schemaName = DocumentFilingSNExt.GetEnum(DocumentFiling.GetSelectedSchemaName());

            if (UserControlModelsManager.IsAllUsable(PinCode, PinCodeString))
            {
                // PinCode の 値による カテゴリ非表示制御
                ChangeDocumentFiling_PinCode(schemaName, PinCode, PinCodeString);

                // PinCode の値による PinCodeString カテゴリ非表示制御
                ChangePinCode_PinCodeString(PinCode, PinCodeString);
            }

            // The StoredTo rules run in a fixed order: hide it when filing is NONE, then force
            // MAIN_FOLDER for hold-type filing, then switch filing to print-after-hold for a quick
            // folder. With caller DEFAULT, HOLD_ONLY and QUICK_FOLDER, StoredTo becomes
            // MAIN_FOLDER first, so the quick-folder rule no longer fires and HOLD_ONLY stays.
            if (UserControlModelsManager.IsAllUsable(StoredTo))
            {
                // StoredTo の 値による カテゴリ非表示制御
                ChangeDocumentFiling_StoredTo(schemaName, StoredTo);
                // StoredTo の 値による DocumentFiling 制御 = 保存時の場合だけ、DocumentFiling と StoredTo の組み合わせを制御する

                ChangeDocumentFiling_StoredTo(callerEnum, schemaName, StoredTo);

                // StoredTo の 値による DocumentFiling 制御 = quick folder の場合だけ、DocumentFiling に Sample を出力することを制御する
                ChangeStoredTo_DocumentFiling(callerEnum, StoredTo, DocumentFiling);

            }

            // Runs after the StoredTo selection may have been forced to MAIN_FOLDER above, so PIN
            // controls are hidden only if StoredTo is still the quick folder at this point.
            if (UserControlModelsManager.IsAllUsable(StoredTo, PinCode, PinCodeString))
            {
                // PinCode の 値による StoredTo 制御
                ChangeStoredTo_PinCode(StoredTo, PinCode, PinCodeString);
            }

        }
        /// <summary>
        /// PinCode の表示状態を更新 
        /// </summary>
        /// <param name="documentFilingSN">DocumentFiling の選択状態</param>
        /// <param name="PinCode">PinCode の部品</param>
        private static bool ChangeDocumentFiling_PinCode(DocumentFilingSN documentFilingSN, ShCheckBoxModel PinCode, ShTextBoxModel PinCodeString)
        {
            bool ret = false;
            try
            {
                // With filing off, both the PIN checkbox and the PIN text are hidden and reset, so
                // no PIN value remains set.
                if (documentFilingSN == DocumentFilingSN.NONE)
                {
                    PinCode.Visibility = VisibilityEnum.Collapsed;
                    PinCode.Default();

                    PinCodeString.Visibility = VisibilityEnum.Collapsed;
                    PinCodeString.Default();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// StoredTo_PinCode の表示状態を更新 
        /// </summary>
        /// <param name="StoredTo">StoredTo の部品</param>
        /// <param name="PinCode">PinCode の部品</param>
        private static bool ChangeStoredTo_PinCode(ShComboBoxModel StoredTo, ShCheckBoxModel PinCode, ShTextBoxModel PinCodeString)
        {
            bool ret = false;
            try
            {
                var storedToSN = StoredToSNExt.GetEnum(StoredTo.GetSelectedSchemaName());
                // A quick folder hides and resets both PIN controls, the same treatment as filing
                // being off.
                if (storedToSN == StoredToSN.QUICK_FOLDER)
                {
                    PinCode.Visibility = VisibilityEnum.Collapsed;
                    PinCode.Default();

                    PinCodeString.Visibility = VisibilityEnum.Collapsed;
                    PinCodeString.Default();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// DocumentFiling_StoredTo の表示状態を更新 
        /// </summary>
        /// <param name="documentFilingSN">DocumentFiling の選択状態</param>
        /// <param name="StoredTo">StoredTo の部品</param>
        private static bool ChangeDocumentFiling_StoredTo(DocumentFilingSN documentFilingSN, ShComboBoxModel StoredTo)
        {
            bool ret = false;
            try
            {
                // Only visibility changes here; the StoredTo selection is left as it was even when
                // the combo box is collapsed.
                if (documentFilingSN == DocumentFilingSN.NONE)
                {
                    StoredTo.Visibility = VisibilityEnum.Collapsed;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// DocumentFiling の値による StoredTo の選択を制御
        /// </summary>
        /// <param name="documentFilingSN">DocumentFiling の選択状態</param>
        /// <param name="StoredTo">StoredTo の部品</param>
        private static bool ChangeDocumentFiling_StoredTo(CallerEnum callerEnum, DocumentFilingSN documentFilingSN, ShComboBoxModel StoredTo)
        {
            bool ret = false;
            // The forced selection applies only when filing itself, the defaults or the defaults
            // dialog started the pass; every other caller returns true without touching StoredTo.
            switch (callerEnum)
            {
                case CallerEnum.DEFAULT:
                case CallerEnum.DOCUMENT_FILING:
                case CallerEnum.DEFAULT_DIALOG:
                    try
                    {
                        switch (documentFilingSN)
                        {
                            case DocumentFilingSN.HOLD_ONLY:
                            case DocumentFilingSN.PRINT_AFTER_HOLD:
                            case DocumentFilingSN.SAMPLE_PRINT:
                                // HOLD_ONLY, PRINT_AFTER_HOLD and SAMPLE_PRINT all move StoredTo
                                // to MAIN_FOLDER; other filing values keep the current folder.
                                StoredTo.SetSelectedItemSource(StoredToSNExt.GetString(StoredToSN.MAIN_FOLDER));
                                break;
                            default:
                                break;
                        }
                        ret = true;
                    }
                    catch (Exception ex)
                    {
                        LogManager.Log(ex, LogEnum.ERROR);
                    }
                    break;
                default:
                    ret = true;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// StoredTo_DocumentFiling の表示状態を更新 
        /// </summary>
        /// <param name="StoredTo">StoredTo の部品</param>
        /// <param name="DocumentFiling">DocumentFiling の部品</param>
        private static bool ChangeStoredTo_DocumentFiling(CallerEnum callerEnum, ShComboBoxModel StoredTo, ShComboBoxModel DocumentFiling)
        {
            bool ret = false;

            // A STORED_TO caller is allowed here but not in the overload above, so choosing the
            // quick folder directly is not undone by the MAIN_FOLDER rule and does switch filing.
            switch (callerEnum)
            {
                case CallerEnum.APP:
                case CallerEnum.DEFAULT:
                case CallerEnum.FAVORITES:
                case CallerEnum.STORED_TO:
                case CallerEnum.DEFAULT_DIALOG:
                    break;
                default:
                    return true;
            }

            try
            {
                var storedToSN = StoredToSNExt.GetEnum(StoredTo.GetSelectedSchemaName());

                // StoredToが quick folder に依存して、DocumentFiling の Print after Hold を選択する
                if (storedToSN == StoredToSN.QUICK_FOLDER)
                {
                    // A quick folder forces filing to PRINT_AFTER_HOLD; with caller STORED_TO,
                    // picking the quick folder therefore changes the DocumentFiling selection as
                    // well.
                    DocumentFiling.SetSelectedItemSource(DocumentFilingSNExt.GetString(DocumentFilingSN.PRINT_AFTER_HOLD));
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// PinCode_PinCodeString の表示状態を更新 
        /// </summary>
        /// <param name="PinCode">PinCode の部品</param>
        /// <param name="PinCodeString">PinCodeString の部品</param>
        private static bool ChangePinCode_PinCodeString(ShCheckBoxModel PinCode, ShTextBoxModel PinCodeString)
        {
            bool ret = false;
            try
            {
                IsCheckedEnum isChecked = PinCode.CheckBox_IsChecked;
                // Any state other than CHECKED clears the PIN text; the text box's visibility is
                // not changed here.
                if (isChecked != IsCheckedEnum.CHECKED)
                {
                    PinCodeString.Default();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }

        /// <summary>
        /// Stamp エリアの表示物を更新
        /// </summary>
        private static void UpdateArea_Stamp(CallerEnum callerEnum)
        {
            //ComboBox系の更新
            ShComboBoxModel Stamp = _UserControlModels.Stamp;
            //Button系の更新
            ShButtonModel StampSettings = _UserControlModels.StampSettings;
            ShComboBoxModel WatermarkFavorite = _UserControlModels.WatermarkFavorite;
            ShTextBoxWithCountModel PageWatermarkIndex = _UserControlModels.PageWatermarkIndex;
            //必要な部品が取得できていない場合は処理を抜けます
            if (!UserControlModelsManager.IsAllUsable(Stamp))
            {
                // PageWatermarkIndex is not hidden along with the stamp controls; it is not a
                // visible dependent in this rule.
                UserControlModelsManager.HideModels(Stamp, StampSettings, WatermarkFavorite);
                return;
            }

            var schemaName = StampSNExt.GetEnum(Stamp.GetSelectedSchemaName());

            if (UserControlModelsManager.IsAllUsable(StampSettings))
            {
                // Stamp_StampSettings の 値による カテゴリ非表示制御
                ChangeStamp_StampSettings(schemaName, StampSettings);
            }

            // The guard also requires StampSettings, so if that button is missing the watermark
            // reset below is skipped even when WatermarkFavorite and PageWatermarkIndex are
            // usable.
            if (UserControlModelsManager.IsAllUsable(StampSettings, WatermarkFavorite, PageWatermarkIndex))
            {
                // Stamp_WatermarkFavorite の 値による カテゴリ非表示制御
                ChangeStamp_WatermarkFavorite(schemaName, WatermarkFavorite, PageWatermarkIndex);
            }
        }
        /// <summary>
        /// Stamp_StampSettings の表示状態を更新 
        /// </summary>
        /// <param name="stampSN">Stamp の選択状態</param>
        /// <param name="StampSettings">StampSettings の部品</param>
        private static bool ChangeStamp_StampSettings(StampSN stampSN, ShButtonModel StampSettings)
        {
            bool ret = false;
            try
            {
                if (stampSN == StampSN.NONE)
                {
                    StampSettings.Visibility = VisibilityEnum.Collapsed;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// Stamp_WatermarkFavorite の表示状態を更新 
        /// </summary>
        /// <param name="stampSN">Stamp の選択状態</param>
        /// <param name="WatermarkFavorite">WatermarkFavorite の部品</param>
        /// <param name="PageWatermarkIndex">WatermarkFavorite で設定された値を使用して PrintDataBuilder に設定するデータを保持する</param>
        private static bool ChangeStamp_WatermarkFavorite(StampSN stampSN, ShComboBoxModel WatermarkFavorite, ShTextBoxWithCountModel PageWatermarkIndex)
        {
            bool ret = false;
            try
            {
                if (stampSN == StampSN.NONE)
                {
                    // Turning the stamp off resets the stored watermark index and reselects the
                    // default watermark favorite by its Id; if DefaultItemSource is null, reading
                    // Id throws and the catch returns false.
                    PageWatermarkIndex.Default();
                    var itemSource = WatermarkFavorite.DefaultItemSource;
                    WatermarkFavorite.SetSelectedItemSource(itemSource.Id);
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// Staple エリアの表示物を更新
        /// </summary>
        private static void UpdateArea_Staple(CallerEnum callerEnum)
        {
            //ComboBox系の更新
            ShComboBoxModel Staple = _UserControlModels.Staple;
            ShComboBoxModel StaplePosition = _UserControlModels.StaplePosition;

            //必要な部品が取得できていない場合は処理を抜けます
            if (!UserControlModelsManager.IsAllUsable(Staple, StaplePosition))
            {
                UserControlModelsManager.HideModels(Staple, StaplePosition);
                return;
            }
            // StaplePosition の 値による カテゴリ非表示制御
            ChangeStaple_StaplePosition(StapleSNExt.GetEnum(Staple.GetSelectedSchemaName()), StaplePosition);
        }
        /// <summary>
        /// Staple_StaplePosition の表示状態を更新 
        /// </summary>
        /// <param name="stapleSN">Staple の選択状態</param>
        /// <param name="StaplePosition">StaplePosition の部品</param>
        private static bool ChangeStaple_StaplePosition(StapleSN stapleSN, ShComboBoxModel StaplePosition)
        {
            bool ret = false;
            try
            {
                // The position is hidden both for no staple and for saddle stitch, which has no
                // position choice.
                if (stapleSN == StapleSN.NONE || stapleSN == StapleSN.SADDLE_STITCH)
                {
                    StaplePosition.Visibility = VisibilityEnum.Collapsed;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// Punch エリアの表示物を更新
        /// </summary>
        private static void UpdateArea_Punch(CallerEnum callerEnum)
        {
            //ComboBox系の更新
            ShComboBoxModel Punch = _UserControlModels.Punch;
            ShComboBoxModel PunchPosition = _UserControlModels.PunchPosition;

            //必要な部品が取得できていない場合は処理を抜けます
            if (!UserControlModelsManager.IsAllUsable(Punch, PunchPosition))
            {
                UserControlModelsManager.HideModels(Punch, PunchPosition);
                return;
            }
            // PunchPosition の 値による カテゴリ非表示制御
            ChangePunch_PunchPosition(PunchSNExt.GetEnum(Punch.GetSelectedSchemaName()), PunchPosition);
        }
        /// <summary>
        /// Punch_PunchPosition の表示状態を更新 
        /// </summary>
        /// <param name="punchSN">Punch の選択状態</param>
        /// <param name="PunchPosition">PunchPosition の部品</param>
        private static bool ChangePunch_PunchPosition(PunchSN punchSN, ShComboBoxModel PunchPosition)
        {
            bool ret = false;
            try
            {
                // The punch position is collapsed only when punching is NONE.
                if (punchSN == PunchSN.NONE)
                {
                    PunchPosition.Visibility = VisibilityEnum.Collapsed;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// UserName エリアの表示物を更新
        /// </summary>
        private static void UpdateArea_UserName(CallerEnum callerEnum)
        {
            //ComboBox系の更新
            ShCheckBoxModel UserName = _UserControlModels.UserName;
            ShTextBoxModel UserNameString = _UserControlModels.UserNameString;

            //必要な部品が取得できていない場合は処理を抜けます
            if (!UserControlModelsManager.IsAllUsable(UserName, UserNameString))
            {
                UserControlModelsManager.HideModels(UserName, UserNameString);
                return;
            }
            // UserNameString の 値による カテゴリ非表示制御
            ChangeUserName_UserNameString(UserName, UserNameString);
        }
        /// <summary>
        /// UserName_UserNameString の表示状態を更新
        /// </summary>
        /// <param name="UserName">UserName の部品</param>
        /// <param name="UserNameString">UserNameString の部品</param>
        private static bool ChangeUserName_UserNameString(ShCheckBoxModel UserName, ShTextBoxModel UserNameString)
        {
            bool ret = false;
            try
            {
                // Like the PIN text, an unchecked user-name checkbox clears the text but leaves
                // its visibility alone.
                IsCheckedEnum isChecked = UserName.CheckBox_IsChecked;
                if (isChecked != IsCheckedEnum.CHECKED)
                {
                    UserNameString.Default();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// JobName エリアの表示物を更新
        /// </summary>
        private static void UpdateArea_JobName(CallerEnum callerEnum)
        {
            //ComboBox系の更新
            ShCheckBoxModel JobName = _UserControlModels.JobName;
            // The JobName pair is passed to ChangeUserName_UserNameString, which applies the same
            // check-and-clear logic to whatever checkbox and text box it is given.
            ShTextBoxModel JobNameString = _UserControlModels.JobNameString;

            //必要な部品が取得できていない場合は処理を抜けます
            if (!UserControlModelsManager.IsAllUsable(JobName, JobNameString))
            {
                UserControlModelsManager.HideModels(JobName, JobNameString);
                return;
            }
            // JobNameString の 値による カテゴリ非表示制御
            ChangeUserName_UserNameString(JobName, JobNameString);
        }
        /// <summary>
        /// JobName_JobNameString の表示状態を更新
        /// </summary>
        /// <param name="JobName">JobName の部品</param>
        /// <param name="JobNameString">JobNameString の部品</param>
        private static bool ChangeJobName_JobNameString(ShCheckBoxModel JobName, ShTextBoxModel JobNameString)
        {
            bool ret = false;
            try
            {
                // An unchecked job-name checkbox resets the job-name text to its default;
                // visibility is not changed.
                IsCheckedEnum isChecked = JobName.CheckBox_IsChecked;
                if (isChecked != IsCheckedEnum.CHECKED)
                {
                    JobNameString.Default();
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// CustomPaper エリアの表示物を更新
        /// </summary>
        private static void UpdateArea_CustomPaper(CallerEnum callerEnum)
        {
            // Units are recalculated only for the defaults, favorites, defaults dialog or a unit
            // change; other callers return before the models are even read.
            switch (callerEnum)
            {
                case CallerEnum.DEFAULT:
                case CallerEnum.FAVORITES:
                case CallerEnum.DEFAULT_DIALOG:
                case CallerEnum.CUSTOM_UNIT:
                    break;
                default:
                    return;
            }

            //ComboBox系の更新
            ShComboBoxModel CustomUnit = _UserControlModels.CustomUnit;
            ShTextBoxWithCountModel ShCustomWidth = _UserControlModels.ShCustomWidth;
            ShTextBoxWithCountModel ShCustomLength = _UserControlModels.ShCustomLength;

            //必要な部品が取得できていない場合は処理を抜けます
            if (!UserControlModelsManager.IsAllUsable(CustomUnit, ShCustomWidth, ShCustomLength))
            {
                UserControlModelsManager.HideModels(CustomUnit, ShCustomWidth, ShCustomLength);
                return;
            }

            // CustomUnit と ShCustomWidth、ShCustomLength の相関による単位の制御
            ChangeCustomUnit_CustomWidth(CustomUnit, ShCustomWidth);
            // Width and length are converted separately through the base class, each against the
            // same CustomUnit selection.
            ChangeCustomUnit_CustomLength(CustomUnit, ShCustomLength);
        }
        /// <summary>
        /// CustomUnit_CustomWidth の表示状態を更新
        /// </summary>
        /// <param name="CustomUnit">CustomUnit の部品</param>
        /// <param name="ShCustomWidth">ShCustomWidth の部品</param>
        private static void ChangeCustomUnit_CustomWidth(ShComboBoxModel CustomUnit, ShTextBoxWithCountModel ShCustomWidth)
        {

            DisplayUpdateManagerBase.ChangeUnitCustom(CustomUnit, ShCustomWidth);
        }
        /// <summary>
        /// CustomUnit_CustomLength の表示状態を更新
        /// </summary>
        /// <param name="CustomUnit">CustomUnit の部品</param>
        /// <param name="ShCustomLength">ShCustomLength の部品</param>
        private static void ChangeCustomUnit_CustomLength(ShComboBoxModel CustomUnit, ShTextBoxWithCountModel ShCustomLength)
        {
            DisplayUpdateManagerBase.ChangeUnitCustom(CustomUnit, ShCustomLength);
        }


        #endregion

        #region メイン処理2

        /// <summary>
        /// Booklet と Zoom の組み合わせを制御
        /// </summary>
        /// <param name="callerEnum"></param>
        private static void UpdateRelation_Booklet_Zoom(CallerEnum callerEnum)
        {
            ShComboBoxModel Booklet = _UserControlModels.Booklet;
            ShButtonWithCheckBoxModelExt.ZoomModel Zoom = _UserControlModels.Zoom;

            // When either side is missing the exclusion is skipped entirely, without hiding
            // anything.
            if (!UserControlModelsManager.IsAllUsable(Booklet, Zoom))
            {
                return;
            }
            // 小冊子が選択されている場合は ズームを無効化
            ChangeBooklet_Zoom(Booklet, Zoom);

            // ズームが有効化の場合は小冊子を無効化
            ChangeZoom_Booklet(Zoom, Booklet);
        }

        /// <summary>
        /// Booklet_Zoom の表示状態を更新 
        /// </summary>
        /// <param name="Booklet">Booklet の部品</param>
        /// <param name="Zoom">Zoom の部品</param>
        private static bool ChangeBooklet_Zoom(ShComboBoxModel Booklet, ShButtonWithCheckBoxModelExt.ZoomModel Zoom)
        {
            bool ret = false;
            try
            {
                // Any booklet kind, standard or full image, deactivates zoom.
                var bookletSN = BookletSNExt.GetEnum(Booklet.GetSelectedSchemaName());
                if (bookletSN != BookletSN.NONE)
                {
                    Zoom.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }

        /// <summary>
        /// Zoom_Booklet の表示状態を更新 
        /// </summary>
        /// <param name="Zoom">Zoom の部品</param>
        /// <param name="Booklet">Booklet の部品</param>
        private static bool ChangeZoom_Booklet(ShButtonWithCheckBoxModelExt.ZoomModel Zoom, ShComboBoxModel Booklet)
        {
            bool ret = false;

            try
            {
                // A checked zoom deactivates Booklet, while its current selection is left
                // unchanged.
                var zoomEnum = Zoom.CheckBox_IsChecked;
                if (zoomEnum == IsCheckedEnum.CHECKED)
                {
                    Booklet.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }


            return ret;

        }

        /// <summary>
        ///  Zoom と NUp の組み合わせを制御
        /// </summary>
        /// <param name="callerEnum"></param>
        private static void UpdateRelation_Zoom_NUp(CallerEnum callerEnum)
        {
            ShButtonWithCheckBoxModelExt.ZoomModel Zoom = _UserControlModels.Zoom;
            ShComboBoxModel NUp = _UserControlModels.NUp;

            // Same pattern as Booklet and Zoom: both controls must be usable or nothing changes.
            if (!UserControlModelsManager.IsAllUsable(Zoom, NUp))
            {
                return;
            }
            // ページ集約が選択されている場合は ズームを無効化
            ChangeNUp_Zoom(NUp, Zoom);

            // ズームが有効化の場合はページ集約を無効化
            ChangeZoom_NUp(Zoom, NUp);
        }
        /// <summary>
        /// NUp_Zoom の表示状態を更新 
        /// </summary>
        /// <param name="NUp">NUp の部品</param>
        /// <param name="Zoom">Zoom の部品</param>
        private static bool ChangeNUp_Zoom(ShComboBoxModel NUp, ShButtonWithCheckBoxModelExt.ZoomModel Zoom)
        {
            bool ret = false;
            try
            {
                // Any N-up value other than NONE deactivates zoom.
                var nUpSN = NUpSNExt.GetEnum(NUp.GetSelectedSchemaName());
                if (nUpSN != NUpSN.NONE)
                {
                    Zoom.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }

        /// <summary>
        /// Zoom_NUp の表示状態を更新 
        /// </summary>
        /// <param name="Zoom">Zoom の部品</param>
        /// <param name="NUp">NUp の部品</param>
        private static bool ChangeZoom_NUp(ShButtonWithCheckBoxModelExt.ZoomModel Zoom, ShComboBoxModel NUp)
        {
            bool ret = false;

            try
            {
                // A checked zoom deactivates the N-up combo box while keeping its selection.
                var zoomEnum = Zoom.CheckBox_IsChecked;
                if (zoomEnum == IsCheckedEnum.CHECKED)
                {
                    NUp.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return ret;
        }

        /// <summary>
        /// DocumentFiling と PrintRelease の組み合わせを制御
        /// </summary>
        /// <param name="callerEnum"></param>
        private static void UpdateRelation_DocumentFiling_PrintRelease(CallerEnum callerEnum)
        {
            ShComboBoxModel DocumentFiling = _UserControlModels.DocumentFiling;
            ShCheckBoxModel PrintRelease = _UserControlModels.PrintRelease;

            // Runs after the DocumentFiling area, so it sees a filing selection already switched
            // to print-after-hold by the quick-folder rule.
            if (!UserControlModelsManager.IsAllUsable(DocumentFiling, PrintRelease))
            {
                return;
            }
            // DocumentFilingが選択されている場合は PrintReleaseを無効化
            ChangeDocumentFiling_PrintRelease(DocumentFiling, PrintRelease);

            // PrintReleaseが有効化の場合はDocumentFilingを無効化
            ChangePrintRelease_DocumentFiling(PrintRelease, DocumentFiling);
        }
        /// <summary>
        /// DocumentFiling と PrintRelease の制御処理
        /// </summary>
        /// <param name="DocumentFiling"></param>
        /// <param name="PrintRelease"></param>
        /// <returns></returns>
        private static bool ChangeDocumentFiling_PrintRelease(ShComboBoxModel DocumentFiling, ShCheckBoxModel PrintRelease)
        {
            bool ret = false;
            try
            {
                // Any filing mode other than NONE deactivates PrintRelease.
                var documentFilingSN = DocumentFilingSNExt.GetEnum(DocumentFiling.GetSelectedSchemaName());
                if (documentFilingSN != DocumentFilingSN.NONE)
                {
                    PrintRelease.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }
            return ret;
        }
        /// <summary>
        /// DocumentFiling と PrintRelease の制御処理の逆パターン
        /// </summary>
        /// <param name="DocumentFiling"></param>
        /// <param name="PrintRelease"></param>
        /// <returns></returns>
        private static bool ChangePrintRelease_DocumentFiling(ShCheckBoxModel PrintRelease, ShComboBoxModel DocumentFiling)
        {
            bool ret = false;

            try
            {
                // A checked PrintRelease deactivates DocumentFiling in return.
                var printReleaseEnum = PrintRelease.CheckBox_IsChecked;
                if (printReleaseEnum == IsCheckedEnum.CHECKED)
                {
                    DocumentFiling.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                }
                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return ret;
        }

        /// <summary>
        /// Staple と Offset を制御
        /// </summary>
        /// <param name="callerEnum"></param>
        private static void UpdateRelation_Staple_Offset(CallerEnum callerEnum)
        {
            ShComboBoxModel Staple = _UserControlModels.Staple;
            ShComboBoxModel Offset = _UserControlModels.Offset;

            // Skipped entirely when either Staple or Offset is missing.
            if (!UserControlModelsManager.IsAllUsable(Staple, Offset))
            {
                return;
            }
            ChangeStaple_Offset(callerEnum, Staple, Offset);
        }
        /// <summary>
        /// Staple と Offset の制御
        /// </summary>
        /// <param name="Staple"></param>
        /// <param name="Offset"></param>
        /// <returns></returns>
        private static bool ChangeStaple_Offset(CallerEnum callerEnum, ShComboBoxModel Staple, ShComboBoxModel Offset)
        {
            bool ret = false;

            try
            {
                var stapleSN = StapleSNExt.GetEnum(Staple.GetSelectedSchemaName());

                // With no staple, Offset is reset to its default only for DEFAULT, FAVORITES and
                // STAPLE callers; other callers leave it as selected. Any staple mode deactivates
                // Offset and forces OFFSET_OFF. For example, choosing a staple sets Offset to off,
                // and returning to NONE via the Staple combo box resets Offset to its default.
                if (stapleSN == StapleSN.NONE)
                {
                    switch (callerEnum)
                    {
                        case CallerEnum.DEFAULT:
                        case CallerEnum.FAVORITES:
                        case CallerEnum.STAPLE:
                            // ステープルが$NONEの時は、オフセットを初期値に戻す
                            Offset.Default();
                            break;
                    }
                }
                else
                {
                    // ステープルが$NONEの時以外は、オフセットを無効化しオフに設定
                    Offset.IsEnabled = IsEnabledEnum.NON_ACTIVE;
                    Offset.SetSelectedItemSource(JobOffsetSNExt.GetString(JobOffsetSN.OFFSET_OFF));
                }

                ret = true;
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return ret;
        }
        /// <summary>
        /// 用紙サイズ関連の相関を制御
        /// </summary>
        /// <param name="callerEnum"></param>
        private static void Update_MediaSize(CallerEnum callerEnum)
        {
            //ComboBox系の更新
            ShComboBoxModel OriginalSize = _UserControlModels.OriginalSize;
            // The three media steps run in order: fix the OutputSize list and selection, copy the
            // original size into the SAOS entry, then pick zoom's off option from the final output
            // size.
            ShComboBoxModel OutputSize = _UserControlModels.OutputSize;

            //Button系の更新

            ShButtonWithCheckBoxModelExt.ZoomModel Zoom = _UserControlModels.Zoom;

            //必要な部品が取得できていない場合は処理を抜けます
            if (!UserControlModelsManager.IsAllUsable(OriginalSize, OutputSize, Zoom))
            {
                return;
            }
            // アイテムリスト制御
            EditItemSourceOriginalSize(callerEnum, OriginalSize, OutputSize, Zoom);

            // 印刷用紙サイズにOriginalSizeを反映
            ChangeOriginalSize(OriginalSize);

            // 出力サイズに応じてズームの選択肢を設定
            ChangeOutputSize_Zoom(OutputSize, Zoom);
        }


        /// <summary>
        /// OriginalSize の ItemSource を制御
        /// </summary>
        /// <param name="OriginalSize">OriginalSize の部品</param>
        /// <param name="OutputSize">OutputSize の部品</param>
        /// <param name="Zoom">Zoom の部品</param>
        private static bool EditItemSourceOriginalSize(CallerEnum callerEnum, ShComboBoxModel OriginalSize, ShComboBoxModel OutputSize, ShButtonWithCheckBoxModelExt.ZoomModel Zoom)
        {
            bool ret = false;

            // Only APP, DEFAULT, FAVORITES and ZOOM callers reach the list logic; others return
            // true without touching OutputSize.
            switch (callerEnum)
            {
                case CallerEnum.APP:
                case CallerEnum.DEFAULT:
                case CallerEnum.FAVORITES:
                case CallerEnum.ZOOM:
                    break;
                default:
                    return true;
            }

            // Both sizes and the zoom state are read before any change, so the rules below compare
            // the selections as they were at entry.
            var mediaSizeSNOrigin = MediaSizeSNExt.GetEnum(OriginalSize.GetSelectedSchemaName());
            var mediaSizeSNOutput = MediaSizeSNExt.GetEnum(OutputSize.GetSelectedSchemaName());
            var zoomEnum = Zoom.CheckBox_IsChecked;

            #region OriginalSize と OutputSize の相関制御
            MediaSizeSN selectedSchemaName = MediaSizeSN.INIT;
            // Zoom unchecked restores the full OutputSize list, including SAOS, and proposes SAOS;
            // zoom checked removes SAOS and proposes the original size; any other zoom state
            // returns true with no change.
            if (zoomEnum == IsCheckedEnum.NON_CHECKED)
            {
                OutputSize.ResetItemSources();
                selectedSchemaName = MediaSizeSN.SAOS;
            }
            else if (zoomEnum == IsCheckedEnum.CHECKED)
            {
                OutputSize.RemoveItemSource(MediaSizeSNExt.GetString(MediaSizeSN.SAOS));
                selectedSchemaName = mediaSizeSNOrigin;
            }
            else
            {
                return true;
            }

            // ズーム：有効時
            // ①FIT_TO_PAGEの場合、Outputsizeは原稿サイズに追随
            // ②原稿サイズがカスタムの場合は、Originalの初期値に変更
            // ③それ意外の場合、Outputの選択保持

            //ズーム：無効時
            //①SAOSの場合は強制的にSAOS

            //以下共通
            //OriginalSizeの原稿の値と出力のサイズが異なる場合は、更新
            if (mediaSizeSNOutput == MediaSizeSN.SAOS)
            {
                // A custom original has no fixed size to copy, so the output falls back to the
                // original-size default instead.
                if (mediaSizeSNOrigin == MediaSizeSN.CUSTOM_MEDIA_SIZE)
                {
                    //初期値に戻す
                    selectedSchemaName = MediaSizeSNExt.GetEnum(OriginalSize.GetDefaultSchemaName());
                }
                else
                {
                    selectedSchemaName = mediaSizeSNOrigin;
                }
            }
            else if (mediaSizeSNOutput != mediaSizeSNOrigin)
            {
                // When the output already names a size different from the original, that size is
                // kept as the candidate.
                selectedSchemaName = mediaSizeSNOutput;
            }


            // Only a ZOOM caller actually changes the output; every other caller keeps the current
            // output. With ZOOM, zoom checked, original A4 and output SAOS, SAOS is removed and A4
            // is selected. With zoom unchecked and output equal to the original, SAOS is selected
            // again. With zoom unchecked, original A4 and output B5, B5 stays.
            if (callerEnum != CallerEnum.ZOOM)
            {
                #region ズーム以外からの呼び出しの場合は出力サイズを維持する
                //Output値の変更はおこなわない
                selectedSchemaName = mediaSizeSNOutput;
                #endregion
            }
            // The selection is applied after the list edit, so it is looked up in the list as just
            // restored or trimmed.
            OutputSize.SetSelectedItemSource(MediaSizeSNExt.GetString(selectedSchemaName));
            // The unit is taken from the size actually selected, keeping the displayed unit
            // consistent with the chosen size.
            OutputSize.Unit = MediaSizeSNExt.GetMediaUnit(selectedSchemaName);
            _UserControlModels.OutputSize = OutputSize;

            #endregion

            ret = true;
            return ret;
        }
        /// <summary>
        /// OriginalSizeの値を印刷用紙サイズに反映
        /// </summary>
        /// <param name="OriginalSize"></param>
        /// <returns></returns>
        private static bool ChangeOriginalSize(ShComboBoxModel OriginalSize)
        {
            bool ret = false;
            // The selected original is resolved to its media dimensions; if that lookup fails, the
            // method returns false and the SAOS entry keeps its previous dimensions.
            var mediaSizeSNOriginal = MediaSizeSNExt.GetEnum(OriginalSize.GetSelectedSchemaName());

            // OriginalSize MediaInfo
            MediaInfo mediaInfoOriginal = null;

            // 選択されている OriginalSize の サイズ取得
            if (!MediaSizeSNExt.ReadMediaSizes(mediaSizeSNOriginal, out mediaInfoOriginal))
            {
                // Returning here leaves the SAOS media info as it was, so SAOS still resolves to
                // the last size copied into it.
                return ret;
            }

            // 印刷される用紙のサイズ設定書き換え
            MediaSizeSNExt.UpdateMediaSizes(MediaSizeSN.SAOS, mediaInfoOriginal);
            ret = true;
            return ret;
        }

        /// <summary>
        /// ズーム：無効の場合、出力サイズに応じてズームの選択肢を設定
        /// </summary>
        /// <param name="OutputSize">原稿のサイズ</param>
        /// <param name="Zoom">ズームの状態</param>
        /// <returns></returns>
        private static bool ChangeOutputSize_Zoom(ShComboBoxModel OutputSize, ShButtonWithCheckBoxModelExt.ZoomModel Zoom)
        {
            bool ret = false;
            var zoomEnum = Zoom.CheckBox_IsChecked;
            // The off option is only chosen while zoom is unchecked; a checked zoom keeps its
            // current option.
            if (zoomEnum == IsCheckedEnum.NON_CHECKED)
            {
                var mediaSizeSNOutput = MediaSizeSNExt.GetEnum(OutputSize.GetSelectedSchemaName());

                if (mediaSizeSNOutput == MediaSizeSN.SAOS)
                {
                    // SAOS output gets OffOption, while any fixed output size gets OffOption2, the
                    // fit-to-output variant; each time a clone is assigned rather than the stored
                    // option object itself.
                    Zoom.TicketsFeatureNode.SelectedOption = Zoom.OffOption.Clone();
                }
                else
                {
                    //他のサイズが選択されている場合、出力にしたがってフィットさせる。
                    Zoom.TicketsFeatureNode.SelectedOption = Zoom.OffOption2.Clone();
                }
            }

            ret = true;
            return ret;
        }

        /// <summary>
        /// Entry point usable outside DisplayUpdate: it assigns _UserControlModels itself, and
        /// returns true only when the original is the custom size and the custom size update
        /// succeeds.
        /// </summary>
        public static bool UpdateOriginalSize()
        {
            bool ret = false;
            _UserControlModels = SingletonModelBase<UserControlModels>.Instance;
            ShComboBoxModel OriginalSize = _UserControlModels.OriginalSize;
            ShTextBoxWithCountModel ShCustomLength = _UserControlModels.ShCustomLength;
            ShTextBoxWithCountModel ShCustomWidth = _UserControlModels.ShCustomWidth;
            ShComboBoxModel CustomUnit = _UserControlModels.CustomUnit;

            if (UserControlModelsManager.IsAllUsable(OriginalSize, ShCustomLength, ShCustomWidth, CustomUnit))
            {
                var mediaSizeSNOriginal = MediaSizeSNExt.GetEnum(OriginalSize.GetSelectedSchemaName());

                // Any size other than CUSTOM_MEDIA_SIZE returns false without writing anything.
                if (mediaSizeSNOriginal == MediaSizeSN.CUSTOM_MEDIA_SIZE)
                {
                    // The raw text of length and width is passed on with the selected unit; the
                    // text is not parsed here, and length comes before width in the call.
                    var strCustomLength = ShCustomLength.Text;
                    var strCustomWidth = ShCustomWidth.Text;
                    var unitSN = UnitSNExt.GetEnum(CustomUnit.GetSelectedSchemaName());

                    // 印刷される用紙のサイズ設定書き換え
                    if (MediaSizeSNExt.UpdateMediaSizes(MediaSizeSN.CUSTOM_MEDIA_SIZE, strCustomLength, strCustomWidth, unitSN))
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 用紙サイズ と 積載と 排紙トレイ と 用紙種類 の相関制御
        /// </summary>
        /// <param name="callerEnum">Originalの値を更新するCallerは除外することで対応する</param>
        private static void Update_PaperSource(CallerEnum callerEnum)
        {
            ShComboBoxModel OriginalSize = _UserControlModels.OriginalSize;
            ShComboBoxModel OutputSize = _UserControlModels.OutputSize;
            ShComboBoxModel PaperTray = _UserControlModels.PaperTray;
            ShComboBoxModel PaperType = _UserControlModels.PaperType;
            // OriginalSize and OutputSize are required for any paper-source rule; without them
            // tray and type stay as they are.
            if (UserControlModelsManager.IsAllUsable(OriginalSize, OutputSize))
            {
                var mediaSizeSNOriginalSize = MediaSizeSNExt.GetEnum(OriginalSize.GetSelectedSchemaName());
                var mediaSizeSNOutputSize = MediaSizeSNExt.GetEnum(OutputSize.GetSelectedSchemaName());
                // With both tray and type usable, the full sequence runs: the size rules, the tray
                // and type cross rules, and both list rebuilds. The partial branches below run
                // only the size rules and, for the tray, its list.
                if (UserControlModelsManager.IsAllUsable(PaperTray, PaperType))
                {
                    //EnvelopeおよびPostcardに適切用紙サイズを選択する
                    //用紙サイズで出力サイズと積載サイズの関連付けを行なうので、先に用紙サイズと適切用紙サイズの関連付けを行なう。
                    //SAOSで取得するOutputSizeの更新
                    ChangeOutputSize_PaperTrayPaperType(callerEnum
                        , mediaSizeSNOriginalSize
                        , mediaSizeSNOutputSize
                        , true
                        , true);
                    //SAOSで取得するOriginalSizeの更新
                    ChangeOriginalSize_PaperTrayPaperType(callerEnum
                        , mediaSizeSNOriginalSize
                        , mediaSizeSNOutputSize
                        , true
                        , true);

                    // 適切な用紙積載先の自動決定
                    var paperTraySN = PaperTraySNExt.GetEnum(PaperTray.GetSelectedSchemaName());
                    // The tray is read after the size rules may have switched it to auto select,
                    // so the cross rules see the updated tray.
                    ChangePaperTray_PaperType(callerEnum, paperTraySN);

                    // 適切な積載用紙で出力
                    var paperTypeSN = PaperTypeSNExt.GetEnum(PaperType.GetSelectedSchemaName());
                    // The type is read after ChangePaperTray_PaperType may have forced tray
                    // settings, so with caller DEFAULT and a Tray-N tray the type becomes tray
                    // settings first and the tray is then kept. The tray value passed on was read
                    // before this call.
                    ChangePaperType_PaperTray(callerEnum, paperTraySN, paperTypeSN);

                    // Lists are rebuilt last, after every forced selection, so each list keeps the
                    // entry that was just forced and the rebuild reselects it.
                    EditItemSourcePaperTray(callerEnum, mediaSizeSNOriginalSize, mediaSizeSNOutputSize, PaperTray);
                    EditItemSourcePaperType(callerEnum, mediaSizeSNOriginalSize, mediaSizeSNOutputSize, paperTraySN, PaperType);

                    return;
                }


                //EnvelopeおよびPostcardに適切用紙サイズを選択する
                if (UserControlModelsManager.IsAllUsable(PaperTray))
                {
                    // SAOSで取得するOutputSizeの更新
                    ChangeOutputSize_PaperTrayPaperType(callerEnum
                        , mediaSizeSNOriginalSize
                        , mediaSizeSNOutputSize
                        , true,
                        false);
                    // SAOSで取得するOriginalSizeの更新
                    ChangeOriginalSize_PaperTrayPaperType(callerEnum
                        , mediaSizeSNOriginalSize
                        , mediaSizeSNOutputSize
                        , true
                        , false);
                    // Only the tray is usable: the size rules run with the type flag off, and only
                    // the tray list is rebuilt.
                    EditItemSourcePaperTray(callerEnum, mediaSizeSNOriginalSize, mediaSizeSNOutputSize, PaperTray);
                }

                // Only the type is usable: the size rules run with the tray flag off, and no type
                // list is rebuilt in this branch.
                if (UserControlModelsManager.IsAllUsable(PaperType))
                {

                    // SAOSで取得するOutputSizeの更新
                    ChangeOutputSize_PaperTrayPaperType(callerEnum
                        , mediaSizeSNOriginalSize
                        , mediaSizeSNOutputSize
                        , false
                        , true);
                    // SAOSで取得するOriginalSizeの更新
                    ChangeOriginalSize_PaperTrayPaperType(callerEnum
                        , mediaSizeSNOriginalSize
                        , mediaSizeSNOutputSize
                        , false
                        , true);
                }
            }
        }

        /// <summary>
        /// OutputSizeと PaperTray と PaperType の相関制御
        /// </summary>
        private static bool ChangeOutputSize_PaperTrayPaperType(CallerEnum callerEnum
            , MediaSizeSN mediaSizeSNOriginalSize
            , MediaSizeSN mediaSizeSNOutputSize
            , bool trayFlag = true
            , bool typeFlag = true)
        {
            bool ret = false;
            // Triggers tied to the output size pass this gate: OUTPUT_SIZE, ZOOM and BOOKLET, plus
            // the full-refresh callers; others return true without changes.
            switch (callerEnum)
            {
                case CallerEnum.APP:
                case CallerEnum.DEFAULT:
                case CallerEnum.FAVORITES:
                case CallerEnum.OUTPUT_SIZE:
                case CallerEnum.ZOOM:
                case CallerEnum.BOOKLET:
                case CallerEnum.DEFAULT_DIALOG:
                    break;
                default:
                    return true;
            }
            //Outputsizeで選択された値優先



            //outputが特殊な装置なら、用紙積載と出力コンボボックスを特殊なものに書き換える
            if (MediaSizeSNExt.IsEnvelope(mediaSizeSNOutputSize))
            {
                // An envelope output moves a Tray-N tray to auto select and forces the envelope
                // paper type.
                TrayTypeEnvelope(trayFlag, typeFlag);
                ret = true;
            }
            else if (MediaSizeSNExt.IsJapanesePostcard(mediaSizeSNOutputSize))
            {
                TrayTypeJapanesePostcard(trayFlag, typeFlag);
                ret = true;
            }
            else
            {
                //EnvelopeおよびPostcardに適切用紙サイズを選択する
                //プレビュー表示のUIには影響を与えなくする処理に流すために書く処理
                if (mediaSizeSNOutputSize != MediaSizeSN.SAOS)
                {
                    // A fixed non-special output size decides the paper on its own, so the
                    // original size is ignored and nothing is changed.
                    ret = true;
                }
                //OutputはSAOSであるが、Originalが特殊な装置なら、用紙積載と出力コンボボックスを特殊なものに書き換える
                else if (MediaSizeSNExt.IsEnvelope(mediaSizeSNOriginalSize))
                {
                    TrayTypeEnvelope(trayFlag, typeFlag);
                    ret = true;
                }
                else if (MediaSizeSNExt.IsJapanesePostcard(mediaSizeSNOriginalSize))
                {
                    TrayTypeJapanesePostcard(trayFlag, typeFlag);
                    ret = true;
                }
                else
                {
                    ret = true;
                }
            }
            return ret;
        }


        /// <summary>
        ///OriginalSizeと PaperTray と PaperType の相関制御
        /// 原稿サイズが特殊な用紙でも出力が変更後の用紙なら何もしない。
        /// 出力がSAOSなら、原稿サイズに反応して用紙積載と原稿・用紙。
        /// </summary>
        private static bool ChangeOriginalSize_PaperTrayPaperType(CallerEnum callerEnum
            , MediaSizeSN mediaSizeSNOriginalSize
            , MediaSizeSN mediaSizeSNOutputSize
            , bool trayFlag = true
            , bool typeFlag = true)
        {
            bool ret = false;

            // Unlike the output rule, this one answers to ORIGINAL_SIZE and not to OUTPUT_SIZE,
            // ZOOM or BOOKLET; full-refresh callers run both rules.
            switch (callerEnum)
            {
                case CallerEnum.APP:
                case CallerEnum.DEFAULT:
                case CallerEnum.FAVORITES:
                case CallerEnum.ORIGINAL_SIZE:
                case CallerEnum.DEFAULT_DIALOG:
                    break;
                default:
                    return true;
            }

            //原稿が特殊な装置であり．「出力」がSAOS用紙が適切な用紙積載と出力コンボボックスを特殊なものに書き換える
            //EnvelopeおよびPostcardに適切用紙サイズを選択する
            if (mediaSizeSNOutputSize != MediaSizeSN.SAOS)
            {
                // A fixed output overrides the original, so only an SAOS output lets an envelope
                // or postcard original force tray and type. For example, output SAOS with an
                // envelope original forces the envelope type.
                ret = true;
            }
            else if (MediaSizeSNExt.IsEnvelope(mediaSizeSNOriginalSize))
            {
                TrayTypeEnvelope(trayFlag, typeFlag);
                ret = true;

            }
            else if (MediaSizeSNExt.IsJapanesePostcard(mediaSizeSNOriginalSize))
            {
                TrayTypeJapanesePostcard(trayFlag, typeFlag);
                ret = true;
            }
            else
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// The two flags let a caller skip a control that is not usable; the tray is changed only
        /// if it currently names a Tray-N, while the type is set to envelope whatever it was.
        /// </summary>
        private static void TrayTypeEnvelope(bool trayFlag, bool typeFlag)
        {
            //積載を制御
            SetPaperTray(trayFlag);

            //用紙種類を制御
            SetPaperType(PaperTypeSN.ENVELOPE, typeFlag);
        }

        /// <summary>
        /// Same as the envelope case, but the paper type becomes JAPANESE_POSTCARD.
        /// </summary>
        private static void TrayTypeJapanesePostcard(bool trayFlag, bool typeFlag)
        {
            //積載を制御
            SetPaperTray(trayFlag);

            //用紙種類を制御
            SetPaperType(PaperTypeSN.JAPANESE_POSTCARD, typeFlag);
        }


        /// <summary>
        /// PaperTrayと PaperType の相関制御
        /// </summary>
        /// <param name="paperTraySN">更新後のPaperTrayの値</param>
        /// <returns></returns>
        private static bool ChangePaperTray_PaperType(CallerEnum callerEnum
            , PaperTraySN paperTraySN)
        {
            bool ret = false;
            // Only APP, DEFAULT, FAVORITES, PAPER_TRAY and DEFAULT_DIALOG can force the type;
            // others return true.
            switch (callerEnum)
            {
                case CallerEnum.APP:
                case CallerEnum.DEFAULT:
                case CallerEnum.FAVORITES:
                case CallerEnum.PAPER_TRAY:
                case CallerEnum.DEFAULT_DIALOG:
                    break;
                default:
                    return true;
            }
            //PaperTrayが特殊な値である場合
            if (PaperTraySNExt.IsTrayN(paperTraySN))
            {
                //用紙種類をトレイ設定に従わせる
                SetPaperType(PaperTypeSN.USE_PAPER_TRAY_SETTINGS, true);
            }
            // Returns true whether or not the type was forced; a Tray-N tray makes the type follow
            // the tray settings, and any other tray leaves the type alone.
            ret = true;

            return ret;
        }

        /// <summary>
        /// PaperTypeと PaperTray の相関制御
        /// </summary>
        /// <param name="paperTraySN">更新後のPaperTrayの値</param>
        /// <param name="paperTypeSN">更新後のPaperTypeの値</param>
        /// <returns></returns>
        private static bool ChangePaperType_PaperTray(CallerEnum callerEnum
            , PaperTraySN paperTraySN
            , PaperTypeSN paperTypeSN)
        {
            bool ret = false;
            // This is the reverse rule: with caller PAPER_TYPE, choosing any type other than tray
            // settings while a Tray-N tray is selected moves the tray to auto select.
            switch (callerEnum)
            {
                case CallerEnum.APP:
                case CallerEnum.DEFAULT:
                case CallerEnum.FAVORITES:
                case CallerEnum.PAPER_TYPE:
                case CallerEnum.DEFAULT_DIALOG:
                    break;
                default:
                    return true;
            }
            //PaperTypeがUseTray以外であるなら
            if (paperTypeSN != PaperTypeSN.USE_PAPER_TRAY_SETTINGS)
            {
                //Traynの値は、自動選択に上書き
                if (PaperTraySNExt.IsTrayN(paperTraySN))
                {
                    SetPaperTray(true);
                }
                ret = true;
            }
            // Stays false when the type is USE_PAPER_TRAY_SETTINGS, even though nothing failed;
            // callers do not read this value.
            return ret;
        }


        /// <summary>
        /// 積載の制御
        /// </summary>
        /// <param name="trayFlag"></param>
        private static void SetPaperTray(bool trayFlag = true)
        {
            if (trayFlag)
            {
                ShComboBoxModel PaperTray = _UserControlModels.PaperTray;
                // Only a Tray-N selection is replaced; auto select or any tray IsTrayN rejects is
                // kept.
                if (PaperTraySNExt.IsTrayN(PaperTraySNExt.GetEnum(PaperTray.GetSelectedSchemaName())))
                {
                    // The full list is restored before selecting auto select, so the selection is
                    // made against every tray entry rather than a list trimmed by an earlier pass.
                    PaperTray.ResetItemSources();
                    PaperTray.SetSelectedItemSource(PaperTraySNExt.GetString(PaperTraySN.AUTO_SELECT));
                }
            }
        }

        /// <summary>
        /// 用紙種類の制御
        /// </summary>
        /// <param name="targetSN"></param>
        /// <param name="typeFlag"></param>
        private static void SetPaperType(PaperTypeSN targetSN, bool typeFlag = true)
        {
            if (typeFlag)
            {
                ShComboBoxModel PaperType = _UserControlModels.PaperType;
                var selectedSchemaName = PaperTypeSNExt.GetEnum(PaperType.GetSelectedSchemaName());
                // Nothing is done when the target is already selected, so repeated calls in one
                // pass leave the list alone.
                if (targetSN != selectedSchemaName)
                {
                    // The target can be one of the entries EditItemSourcePaperType removes, so the
                    // full list is restored before selecting it.
                    PaperType.ResetItemSources();
                    PaperType.SetSelectedItemSource(PaperTypeSNExt.GetString(targetSN));
                }
            }
        }

        /// <summary>
        /// PaperTray の ItemSource を制御
        /// </summary>
        /// <param name="mediaSizeSNOriginalSize">OriginalSize の選択状態</param>
        /// <param name="mediaSizeSNOutputSize">OutputSize の選択状態</param>
        /// <param name="PaperTray">PaperTray の部品</param>
        private static bool EditItemSourcePaperTray(CallerEnum callerEnum, MediaSizeSN mediaSizeSNOriginalSize, MediaSizeSN mediaSizeSNOutputSize, ShComboBoxModel PaperTray)
        {
            bool ret = false;


            // Every paper-related caller rebuilds the tray list; any other caller returns true.
            switch (callerEnum)
            {
                case CallerEnum.APP:
                case CallerEnum.DEFAULT:
                case CallerEnum.FAVORITES:
                case CallerEnum.ORIGINAL_SIZE:
                case CallerEnum.ZOOM:
                case CallerEnum.OUTPUT_SIZE:
                case CallerEnum.PAPER_TRAY:
                case CallerEnum.PAPER_TYPE:
                case CallerEnum.BOOKLET:
                case CallerEnum.DEFAULT_DIALOG:
                    break;
                default:
                    return true;
            }
            //元選択されていた積載ソース
            var selectedSchemaName = PaperTray.GetSelectedSchemaName();
            // Like the N-up rule, the list holds entries to remove: when the output, or an SAOS
            // output's original, is an envelope or postcard, Trays 1 to 4 are removed; otherwise
            // nothing is removed.
            var targetSNList = new List<PaperTraySN>();
            if (MediaSizeSNExt.IsEnvelope(mediaSizeSNOutputSize) || MediaSizeSNExt.IsJapanesePostcard(mediaSizeSNOutputSize))
            {
                targetSNList.Add(PaperTraySN.TRAY_1);
                targetSNList.Add(PaperTraySN.TRAY_2);
                targetSNList.Add(PaperTraySN.TRAY_3);
                targetSNList.Add(PaperTraySN.TRAY_4);
            }
            //SAOSの場合、原稿によって変化する
            else if (mediaSizeSNOutputSize == MediaSizeSN.SAOS)
            {
                //原稿が特殊サイズである場合
                if (MediaSizeSNExt.IsEnvelope(mediaSizeSNOriginalSize) || MediaSizeSNExt.IsJapanesePostcard(mediaSizeSNOriginalSize))
                {
                    //Tray1～4を制限対象にする
                    targetSNList.Add(PaperTraySN.TRAY_1);
                    targetSNList.Add(PaperTraySN.TRAY_2);
                    targetSNList.Add(PaperTraySN.TRAY_3);
                    targetSNList.Add(PaperTraySN.TRAY_4);
                }
            }

            // Rebuild sequence: restore the full list, remove the targets, renumber the indexes,
            // then reselect the tray that was selected at entry.
            PaperTray.ResetItemSources();
            foreach (var targetSN in targetSNList)
            {
                PaperTray.RemoveItemSource(PaperTraySNExt.GetString(targetSN));
            }
            PaperTray.ResetIndex();
            PaperTray.SetSelectedItemSource(selectedSchemaName);

            ret = true;
            return ret;
        }
        /// <summary>
        /// PaperType の ItemSource を制御
        /// </summary>
        /// <param name="mediaSizeSNOriginalSize"></param>
        /// <param name="mediaSizeSNOutputSize"></param>
        /// <param name="paperTraySN"></param>
        /// <param name="PaperType"></param>
        private static bool EditItemSourcePaperType(CallerEnum callerEnum
            , MediaSizeSN mediaSizeSNOriginalSize
            , MediaSizeSN mediaSizeSNOutputSize
            , PaperTraySN paperTraySN
            , ShComboBoxModel PaperType)
        {
            bool ret = false;

            switch (callerEnum)
            {
                case CallerEnum.APP:
                case CallerEnum.DEFAULT:
                case CallerEnum.FAVORITES:
                case CallerEnum.ORIGINAL_SIZE:
                case CallerEnum.ZOOM:
                case CallerEnum.OUTPUT_SIZE:
                case CallerEnum.PAPER_TRAY:
                case CallerEnum.PAPER_TYPE:
                case CallerEnum.BOOKLET:
                case CallerEnum.DEFAULT_DIALOG:
                    break;
                default:
                    return true;
            }
            //元選択されていた出力ソース
            var selectedSchemaName = PaperType.GetSelectedSchemaName();
            // Entries to remove by size: envelope output drops postcard and tray settings;
            // postcard output drops envelope and tray settings; any other fixed output drops
            // envelope and postcard. An SAOS output applies the same choice from the original
            // size.
            var targetSNList = new List<PaperTypeSN>();
            //特殊サイズの場合は固定に変更．原稿がSAOSならほぼ決定
            if (MediaSizeSNExt.IsEnvelope(mediaSizeSNOutputSize))
            {
                targetSNList.Add(PaperTypeSN.JAPANESE_POSTCARD);
                targetSNList.Add(PaperTypeSN.USE_PAPER_TRAY_SETTINGS);
            }
            else if (MediaSizeSNExt.IsJapanesePostcard(mediaSizeSNOutputSize))
            {
                targetSNList.Add(PaperTypeSN.ENVELOPE);
                targetSNList.Add(PaperTypeSN.USE_PAPER_TRAY_SETTINGS);
            }
            //出力サイズ指定時は特殊な用紙種類を除外する
            else if (mediaSizeSNOutputSize != MediaSizeSN.SAOS)
            {
                targetSNList.Add(PaperTypeSN.ENVELOPE);
                targetSNList.Add(PaperTypeSN.JAPANESE_POSTCARD);
            }
            else if (MediaSizeSNExt.IsEnvelope(mediaSizeSNOriginalSize))
            {
                targetSNList.Add(PaperTypeSN.JAPANESE_POSTCARD);
                targetSNList.Add(PaperTypeSN.USE_PAPER_TRAY_SETTINGS);
            }
            else if (MediaSizeSNExt.IsJapanesePostcard(mediaSizeSNOriginalSize))
            {
                targetSNList.Add(PaperTypeSN.ENVELOPE);
                targetSNList.Add(PaperTypeSN.USE_PAPER_TRAY_SETTINGS);
            }
            else
            {
                targetSNList.Add(PaperTypeSN.ENVELOPE);
                targetSNList.Add(PaperTypeSN.JAPANESE_POSTCARD);
            }


            // Tray settings is only offered with a Tray-N tray. For example, output A4 with a tray
            // IsTrayN rejects removes envelope, postcard and tray settings, whereas with a Tray-N
            // tray the tray settings entry stays.
            if (!PaperTraySNExt.IsTrayN(paperTraySN)
                && !targetSNList.Contains(PaperTypeSN.USE_PAPER_TRAY_SETTINGS))
            {
                targetSNList.Add(PaperTypeSN.USE_PAPER_TRAY_SETTINGS);
            }
            // Same rebuild order as the tray list: full list, removals, renumbering, then the type
            // selected at entry is selected again.
            PaperType.ResetItemSources();
            foreach (var itemSource in targetSNList)
            {
                PaperType.RemoveItemSource(PaperTypeSNExt.GetString(itemSource));
            }
            PaperType.ResetIndex();
            PaperType.SetSelectedItemSource(selectedSchemaName);
            ret = true;
            return ret;
        }

        /// <summary>
        /// BindingDirection の ItemSource を制御
        /// </summary>
        private static bool EditItemSourcePosition(CallerEnum callerEnum)
        {
            bool ret = false;

            // Runs for every caller that can affect binding: orientation, N-up, staple, punch,
            // booklet and the full-refresh callers; others return true.
            switch (callerEnum)
            {
                case CallerEnum.APP:
                case CallerEnum.DEFAULT:
                case CallerEnum.FAVORITES:
                case CallerEnum.ORIENTATION:
                case CallerEnum.N_UP:
                case CallerEnum.STAPLE:
                case CallerEnum.PUNCH:
                case CallerEnum.BOOKLET:
                case CallerEnum.DEFAULT_DIALOG:
                    break;
                default:
                    return true;
            }

            ShComboBoxModel Orientation = _UserControlModels.Orientation;
            ShComboBoxModel NUp = _UserControlModels.NUp;
            ShComboBoxModel Booklet = _UserControlModels.Booklet;
            ShComboBoxModel BindingDirection = _UserControlModels.BindingDirection;
            ShComboBoxModel StaplePosition = _UserControlModels.StaplePosition;
            ShComboBoxModel PunchPosition = _UserControlModels.PunchPosition;
            ShComboBoxModel MarginShiftPosition = _UserControlModels.MarginShiftPosition;   //Margin Shift Position を制御するシーケンス

            // All seven models must be usable, although only the BindingDirection list and
            // selection are edited below.
            if (UserControlModelsManager.IsAllUsable(
                Orientation,
                NUp,
                Booklet,
                BindingDirection,
                StaplePosition,
                PunchPosition,
                MarginShiftPosition))
            {
                //Margin Shift Position を制御するシーケンス
                try
                {
                    var orientationSN = ShOrientationSNExt.GetEnum(Orientation.GetSelectedSchemaName());
                    var nUpSN = NUpSNExt.GetEnum(NUp.GetSelectedSchemaName());
                    var bookletSN = BookletSNExt.GetEnum(Booklet.GetSelectedSchemaName());

                    // The list is restored before the current selection is read, so each pass
                    // trims from the complete set of binding positions.
                    BindingDirection.ResetItemSources();

                    PositionSN bindDirectionSN = PositionSNExt.GetEnum(BindingDirection.GetSelectedSchemaName());
                    // Without a booklet the full list stays and the current binding is reselected.
                    switch (bookletSN)
                    {
                        case BookletSN.NONE:
                            break;
                        case BookletSN.BOOKLET_STANDARD:
                        case BookletSN.FULL_IMAGE:
                            // 上綴じ出力に対する回転にも影響する用紙の向きを取得
                            PaperOrientationEnum paperOrientationEnum = PaperOrientationEnum.INIT;
                            // If the orientation cannot be derived, the method returns false after
                            // the reset, without reselecting the binding position.
                            if (!PaperOrientationEnumExt.GetPaperOriantation(nUpSN, orientationSN, bookletSN, out paperOrientationEnum, true))
                            {
                                return ret;
                            }
                            List<PositionSN> removePositions = new List<PositionSN>();
                            // Landscape booklets bind left or right, so BIND_TOP is removed and
                            // the current choice is kept. Any other result forces BIND_TOP and
                            // removes left and right. For example, a portrait booklet with
                            // BIND_LEFT selected ends with BIND_TOP.
                            if (paperOrientationEnum == PaperOrientationEnum.LANDSCAPE)
                            {
                                removePositions.Add(PositionSN.BIND_TOP);
                            }
                            else
                            {
                                bindDirectionSN = PositionSN.BIND_TOP;

                                removePositions.Add(PositionSN.BIND_LEFT);
                                removePositions.Add(PositionSN.BIND_RIGHT);
                            }

                            foreach (var removePosition in removePositions)
                            {
                                var itemSource = BindingDirection.SearchItemSource(PositionSNExt.GetString(removePosition));
                                BindingDirection.ComboBox_ItemsSource.Remove(itemSource);
                            }
                            BindingDirection.ResetIndex();
                            break;
                    }

                    // Applied after the removals and renumbering, so the chosen position is looked
                    // up in the trimmed list.
                    BindingDirection.SetSelectedItemSource(PositionSNExt.GetString(bindDirectionSN));

                    // The edited model is written back to the shared models before returning true.
                    _UserControlModels.BindingDirection = BindingDirection;
                    ret = true;
                }
                catch (Exception ex)
                {
                    LogManager.Log(ex, LogEnum.ERROR);
                }
            }
            return ret;
        }
    }
    #endregion
}
