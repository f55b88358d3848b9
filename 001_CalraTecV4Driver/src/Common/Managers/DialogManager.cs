/*
 * Opens the settings, favourites, watermark and about dialogs, and wraps WPF message boxes, all
 * through static members that callers use without an instance. ShowDialog takes a caller code,
 * picks the matching private helper and returns a code that tells the caller which dialog, if any,
 * was actually shown. Most helpers follow one order: fetch the singleton view model of the parent
 * control and of the dialog, Init the dialog model with the parent's CalledParentEvent, set
 * CloseWindow, bind it as DataContext, then show it modally between writes to the shared
 * IsDialogOpen flag. The static flags IsDialogOpen, OpenZoomDialogAllow,
 * OpenCustomPaperDialogAllow and IsSameItemEvent are shared state that other code reads or sets
 * around these calls.
 */
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;
using CalraTec.V4Driver.PrinterExtension.Views.Dialogs;
using SchemaName = CalraTec.V4Driver.Common.Constants.SchemaName;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// ダイアログマネージャ
    /// </summary>
    internal class DialogManager : SingletonManagerBase<DialogManager>
    {
        /// <summary>
        /// Shared dialog state: ShowDialogFavorites, the four settings-dialog helpers and
        /// ShowDialogAbout set it to DIALOG_OPEN before showing and back to DIALOG_CLOSE once
        /// ShowDialog returns, so other code can check it while a modal dialog is up.
        /// ShowDialogWatermarkAdd, ShowDialogWatermarkDelete and the message boxes do not change
        /// it.
        /// </summary>
        public static DisplayUpdateStatusEnum IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_CLOSE;

        #region ダイアログ(b_ZoomDialog,b_CustomPaperDialog)制御フラグ
        /// <summary>
        /// Starts as DISALLOW, and nothing in this class sets it to ALLOW, so ShowDialogZoom
        /// returns without opening anything until other code allows it.
        /// </summary>
        public static AllowEnum OpenZoomDialogAllow = AllowEnum.DISALLOW;
        /// <summary>
        /// Starts as ALLOW, so the first custom paper request can open. ShowDialogCustomPaper sets
        /// it to DISALLOW on every path, so other code must set it to ALLOW again before each later
        /// opening.
        /// </summary>
        public static AllowEnum OpenCustomPaperDialogAllow = AllowEnum.ALLOW;

        /// <summary>Update中に選択して登録が一致したフラグ
        /// <para>　- true:一致している時にダイアログまで上げる為</para>
        /// </summary>
        public static bool IsSameItemEvent = false;
        #endregion


        /// <summary>
        /// ダイアログ呼出し元保持用変数
        /// </summary>
        public static CallerEnum DialogCaller = CallerEnum.NONE;

        public static SchemaName.FavoriteSN StoreFavoriteSN = SchemaName.FavoriteSN.FACTORY_DEFAULTS;

        /// <summary>
        /// ダイアログ表示分岐
        /// </summary>
        /// <param name="callerEnum"></param>
        public static async Task<CallerEnum> ShowDialog(CallerEnum callerEnum)
        {
            // Only the cases that call ShowDialogZoom, ShowDialogCustomPaper,
            // ShowDialogPrintPosition, ShowDialogWatermark and ShowDialogOtherSettings replace
            // callerEnum. SAVE, ABOUT, the watermark add and delete codes, and any code without a
            // case come back unchanged.
            switch (callerEnum)
            {
                #region ダイアログ表示
                case CallerEnum.SAVE:                   // 登録ダイアログ
                    ShowDialogFavorites();
                    break;
                case CallerEnum.ZOOM:                   // ズームダイアログ
                    // Returns ZOOM_DIALOG once the dialog was shown, or ZOOM unchanged when the
                    // zoom flag or the zoom button blocked it.
                    callerEnum = ShowDialogZoom(callerEnum);
                    break;
                case CallerEnum.ORIGINAL_SIZE:
                    // Returns CUSTOM_PAPER_DIALOG only when the dialog was shown and
                    // IsSameItemEvent was true, and ORIGINAL_SIZE otherwise.
                    callerEnum = ShowDialogCustomPaper(callerEnum);
                    break;
                case CallerEnum.PRINT_POSITION:         // 印字位置ダイアログ
                    callerEnum = ShowDialogPrintPosition(callerEnum);
                    break;
                case CallerEnum.STAMP_SETTING:          // スタンプ設定ダイアログ
                    callerEnum = ShowDialogWatermark(callerEnum);
                    break;
                case CallerEnum.OTHER_SETTINGS:         // その他設定ダイアログ
                    callerEnum = ShowDialogOtherSettings(callerEnum);
                    break;
                case CallerEnum.ABOUT:
                    ShowDialogAbout();
                    break;
                #endregion

                #region 電子透かし関連
                // Both codes open the same add dialog. The code is passed through so the dialog
                // model can tell them apart via CalledCaller.
                case CallerEnum.WATERMARK_DIALOG_STROE: // スタンプ設定保存
                case CallerEnum.WATERMARK_ADD:          // スタンプ設定保存
                    ShowDialogWatermarkAdd(callerEnum);
                    break;
                case CallerEnum.WATERMARK_DELETE:       // スタンプ設定削除
                    // The only awaited case: the delete confirmation must finish before ShowDialog
                    // returns.
                    await ShowDialogWatermarkDelete();
                    break;
                    #endregion

            }

            return callerEnum;
        }

        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        /// <param name="resourcesEnums"></param>
        public static void ShowMessageBox(List<ResourcesEnum> resourcesEnums)
        {
            // リソース
            ResourcesManager rm = ResourcesManager.Instance;
            // Builds the text as a fixed header, then one resource string per entry, each on a new
            // line. For two entries the result is header, NEW_LINE_CODE, text1, NEW_LINE_CODE,
            // text2. An empty list gives the header alone.
            string title = rm.GetString(ResourcesEnum.VALIDATION_ERROR_DIALOG_TITLE);
            StringBuilder sb = new StringBuilder();
            sb.Append(rm.GetString(ResourcesEnum.VALIDATION_ERROR_DIALOG_MESSAGE));
            foreach (var item in resourcesEnums)
            {
                sb.Append(StringExt.NEW_LINE_CODE);
                // Each entry is turned into a schema name by GetSchemaName, and that name is used
                // as the resource key.
                sb.Append(rm.GetString(item.GetSchemaName()));
            }

            string message = sb.ToString();

            // ShowMessageDialog1 is async void, so this call cannot be awaited, and ShowMessageBox
            // returns without waiting for the user to close the box.
            DialogManager.ShowMessageDialog1(title, message);
        }
        #region MessageDialog
        /// <summary>
        /// Shows a Yes/No/Cancel box and maps the button pressed to MessageBoxResultEnum. INIT
        /// means no box was shown or no mapped button came back.
        /// </summary>
        public static async Task<MessageBoxResultEnum> ShowMessageDialog3(string title, string message, MessageBoxIcon messageBoxIcon = MessageBoxIcon.NONE)
        {
            await Task.Run(() =>
            {

            });

            // 戻り値用
            MessageBoxResultEnum ret = MessageBoxResultEnum.INIT;

            // Only NONE and INFORMATION have a matching image. Any other icon value returns INIT
            // straight away, without showing a box.
            var img = MessageBoxImage.Asterisk;

            switch (messageBoxIcon)
            {
                case MessageBoxIcon.NONE:
                    img = MessageBoxImage.None;
                    break;
                case MessageBoxIcon.INFORMATION:
                    img = MessageBoxImage.Asterisk;
                    break;
                default:
                    return ret;
            }

            var iRet = System.Windows.MessageBox.Show(message, title,
                                                      System.Windows.MessageBoxButton.YesNoCancel,
                                                      img);
            // Yes, No and Cancel map to their enum values, and any other result leaves ret as
            // INIT.
            switch (iRet)
            {
                case MessageBoxResult.Yes:
                    ret = MessageBoxResultEnum.YES;
                    break;
                case MessageBoxResult.No:
                    ret = MessageBoxResultEnum.NO;
                    break;
                case MessageBoxResult.Cancel:
                    ret = MessageBoxResultEnum.CANCEL;
                    break;
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Returns true only when a box was shown and the user pressed OK or Yes. Cancel, No, or an
        /// unsupported button type or icon all give false.
        /// </summary>
        public static async Task<bool> ShowMessageDialog2(string title, string message, MessageBoxType messageBoxType = MessageBoxType.OK_CANCEL, MessageBoxIcon messageBoxIcon = MessageBoxIcon.INFORMATION)
        {
            bool ret = false;

            await Task.Run(() =>
            {

            });

            // ボタン設定
            MessageBoxButton buttonKinds = MessageBoxButton.OKCancel;

            // OK_CANCEL and YES_NO are the only supported layouts. Any other type returns false
            // before the icon is checked or a box is shown.
            switch (messageBoxType)
            {
                case MessageBoxType.OK_CANCEL:
                    buttonKinds = MessageBoxButton.OKCancel;
                    break;
                case MessageBoxType.YES_NO:
                    buttonKinds = MessageBoxButton.YesNo;
                    break;
                default:
                    return ret;
            }

            var img = MessageBoxImage.Asterisk;

            // Same icon rule as ShowMessageDialog3, but an unsupported icon returns false instead
            // of INIT.
            switch (messageBoxIcon)
            {
                case MessageBoxIcon.NONE:
                    img = MessageBoxImage.None;
                    break;
                case MessageBoxIcon.INFORMATION:
                    img = MessageBoxImage.Asterisk;
                    break;
                default:
                    return ret;
            }

            var iRet = System.Windows.MessageBox.Show(message, title,
                                                      buttonKinds,
                                                      img);

            // OK and Yes share one branch, so callers cannot tell which layout was confirmed.
            // Every other result keeps the initial false.
            switch (iRet)
            {
                case MessageBoxResult.OK:
                case MessageBoxResult.Yes:
                    ret = true;
                    break;
                case MessageBoxResult.No:
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Shows an OK-only information box. It returns void, so callers cannot wait for the user
        /// or learn which button closed it.
        /// </summary>
        public static async void ShowMessageDialog1(string title, string message)
        {
            await Task.Run(() =>
            {

            });

            System.Windows.MessageBox.Show(message, title, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
        }
        #endregion

        #region ダイアログ表示関連
        /// <summary>
        /// ズームダイアログ表示
        /// </summary>
        /// <param name="callerEnum"></param>
        private static CallerEnum ShowDialogZoom(CallerEnum callerEnum)
        {
            // MSG158 marks the start and end of the zoom dialog. On the early return below only
            // the start is logged.
            LogManager.Log_START(LogMessage.MSG158);

            ZoomViewModel zoomViewModel = ZoomViewModel.Instance;

            // ズーム操作の制御[NG]だった場合
            if (OpenZoomDialogAllow.GetBool() == false
             || zoomViewModel.Button_IsEnabled == false)
            {
                return callerEnum;
            }

            // 初期化
            ZoomDialogViewModel zoomDialogViewModel = ZoomDialogViewModel.Instance;
            // The dialog model gets the zoom control's CalledParentEvent as its delegate, which
            // links what happens in the dialog back to the zoom control's view model.
            zoomDialogViewModel.Init(new DelegateEvent(zoomViewModel.CalledParentEvent));
            zoomDialogViewModel.CloseWindow = CloseEnum.PRESET_OPEN.GetBool();

            // The flag reads DIALOG_OPEN for as long as ShowDialog has not returned.
            IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_OPEN;
            new ZoomDialog()
                {
                    DataContext = zoomDialogViewModel
                }.ShowDialog();
            IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_CLOSE;

            LogManager.Log_END(LogMessage.MSG158);

            return CallerEnum.ZOOM_DIALOG;
        }

        // カスタムサイズダイアログ表示

        /// <summary>
        /// カスタムサイズダイアログ表示
        /// </summary>
        /// <param name="callerEnum"></param>
        private static CallerEnum ShowDialogCustomPaper(CallerEnum callerEnum)
        {
            LogManager.Log_START(LogMessage.MSG159);

            // When opening is not allowed, the flag is written DISALLOW again and the caller code
            // returns unchanged, with no dialog and no end log.
            if (OpenCustomPaperDialogAllow.GetBool() == false)
            {
                OpenCustomPaperDialogAllow = AllowEnum.DISALLOW;
                return callerEnum;
            }

            // OriginalSizeコントロールのViewModel
            OriginalSizeViewModel originalSizeViewModel = OriginalSizeViewModel.Instance;

            // カスタムサイズで[設定]を押下していない場合に
            // ダイアログ呼出しが２回になるのを防ぐ
            if (SchemaName.MediaSizeSNExt.GetEnum(originalSizeViewModel.ShComboBoxModel.SelectedItemSource.Id) == SchemaName.MediaSizeSN.CUSTOM_MEDIA_SIZE)
            {
                // カスタム用紙表示
                CustomPaperDialogViewModel customPaperDialogViewModel = CustomPaperDialogViewModel.Instance;
                // OriginalSizeViewModelから委譲されたEventを保持させる
                customPaperDialogViewModel.Init(new DelegateEvent(originalSizeViewModel.CalledParentEvent));
                // CloseWindow is set from PRESET_OPEN in the same way for every dialog this class
                // opens.
                customPaperDialogViewModel.CloseWindow = CloseEnum.PRESET_OPEN.GetBool();

                CustomPaperDialog customPaperDialog = new CustomPaperDialog();
                customPaperDialog.DataContext = customPaperDialogViewModel;

                // ダイアログ表示フラグ制御[On]
                IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_OPEN;
                customPaperDialog.ShowDialog();
                // ダイアログ表示フラグ制御[Off]
                IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_CLOSE;

                // IsSameItemEvent is read, never written, here. Only when it is true after the
                // dialog closes does the caller get CUSTOM_PAPER_DIALOG back.
                if (IsSameItemEvent)
                {
                    callerEnum = CallerEnum.CUSTOM_PAPER_DIALOG;
                }

                // The end log is written only when the dialog was actually shown.
                LogManager.Log_END(LogMessage.MSG159);
            }

            // ダイアログ呼出し制御[NG]
            OpenCustomPaperDialogAllow = AllowEnum.DISALLOW;

            // Either the unchanged ORIGINAL_SIZE code or CUSTOM_PAPER_DIALOG.
            return callerEnum;
        }

        /// <summary>
        /// その他設定ダイアログ表示
        /// </summary>
        /// <param name="callerEnum"></param>
        private static CallerEnum ShowDialogOtherSettings(CallerEnum callerEnum)
        {
            // Shows the other-settings dialog unconditionally, with the same Init, CloseWindow,
            // DataContext and IsDialogOpen order as the zoom dialog, and always returns
            // OTHER_SETTINGS_DIALOG whatever the caller passed.
            LogManager.Log_START(LogMessage.MSG160);

            OtherSettingsViewModel otherSettingsViewModel = OtherSettingsViewModel.Instance;

            // 初期化
            OtherSettingsDialogViewModel otherSettingsDialogViewModel = OtherSettingsDialogViewModel.Instance;
            // The link back to the parent is the other-settings control's CalledParentEvent.
            otherSettingsDialogViewModel.Init(new DelegateEvent(otherSettingsViewModel.CalledParentEvent));
            otherSettingsDialogViewModel.CloseWindow = CloseEnum.PRESET_OPEN.GetBool();

            OtherSettingsDialog otherSettingsDialog = new OtherSettingsDialog();
            otherSettingsDialog.DataContext = otherSettingsDialogViewModel;

            IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_OPEN;
            otherSettingsDialog.ShowDialog();
            IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_CLOSE;

            LogManager.Log_END(LogMessage.MSG160);

            return CallerEnum.OTHER_SETTINGS_DIALOG;
        }

        /// <summary>
        /// 印字位置ダイアログ表示
        /// </summary>
        /// <param name="callerEnum"></param>
        private static CallerEnum ShowDialogPrintPosition(CallerEnum callerEnum)
        {
            // Shows the print-position dialog unconditionally, following the shared pattern, and
            // always returns PRINT_POSITION_DIALOG.
            LogManager.Log_START(LogMessage.MSG161);

            PrintPositionViewModel printPositionViewModel = PrintPositionViewModel.Instance;

            // 初期化
            PrintPositionDialogViewModel printPositionDialogViewModel = PrintPositionDialogViewModel.Instance;
            // The dialog model is linked to the print-position control's CalledParentEvent.
            printPositionDialogViewModel.Init(new DelegateEvent(printPositionViewModel.CalledParentEvent));
            printPositionDialogViewModel.CloseWindow = CloseEnum.PRESET_OPEN.GetBool();

            PrintPositionDialog printPositionDialog = new PrintPositionDialog();
            printPositionDialog.DataContext = printPositionDialogViewModel;

            IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_OPEN;
            printPositionDialog.ShowDialog();
            IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_CLOSE;

            LogManager.Log_END(LogMessage.MSG161);

            return CallerEnum.PRINT_POSITION_DIALOG;
        }

        /// <summary>
        /// ウォータマークダイアログ表示
        /// </summary>
        /// <param name="callerEnum"></param>
        private static CallerEnum ShowDialogWatermark(CallerEnum callerEnum)
        {
            // Shows the stamp settings dialog, whose view model is WatermarkDialogViewModel, and
            // always returns WATERMARK_DIALOG.
            LogManager.Log_START(LogMessage.MSG162);

            StampSettingViewModel stampSettingViewModel = StampSettingViewModel.Instance;

            // 初期化
            WatermarkDialogViewModel stampSettingDialogViewModel = WatermarkDialogViewModel.Instance;
            // The stamp setting control's CalledParentEvent becomes the watermark dialog's
            // delegate.
            stampSettingDialogViewModel.Init(new DelegateEvent(stampSettingViewModel.CalledParentEvent));
            stampSettingDialogViewModel.CloseWindow = CloseEnum.PRESET_OPEN.GetBool();

            WatermarkDialog stampSettingDialog = new WatermarkDialog();
            stampSettingDialog.DataContext = stampSettingDialogViewModel;

            IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_OPEN;
            stampSettingDialog.ShowDialog();
            IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_CLOSE;

            LogManager.Log_END(LogMessage.MSG162);

            return CallerEnum.WATERMARK_DIALOG;
        }

        /// <summary>
        /// 登録ダイアログ表示
        /// </summary>
        private static void ShowDialogFavorites()
        {
            // Returns void, so ShowDialog hands SAVE back unchanged whether or not the dialog
            // opened.
            LogManager.Log_START(LogMessage.MSG163);

            // 登録済情報に関する操作を行うマネージャ
            FavoriteManager favoriteManager = FavoriteManager.Instance;

            // 登録上限確認
            int _nowCount = 0;
            // IsAddEnable reports through its bool result whether another favourite may be saved.
            // The count it writes to _nowCount is not used here. At the limit the max-count
            // message is shown instead and no dialog opens.
            if (favoriteManager.IsAddEnable(ref _nowCount) == false)
            {
                favoriteManager.ShowMessageMaxCount();
                return;
            }

            // UCのViewModel
            SaveViewModel saveViewModel = SaveViewModel.Instance;

            // モーダレスによる操作抑止
            MainWindowViewModel mainWindowViewModel = MainWindowViewModel.Instance;
            // Puts the hidden-color overlay over the main window before the dialog opens. Nothing
            // in this method sets its visibility back.
            mainWindowViewModel.HiddenRectangleColor = ColorManager.GetHiddenColor();
            mainWindowViewModel.HiddenRectangleVisibility = Constants.VisibilityEnum.Visible;

            // 初期化
            FavoritesDialogViewModel favoritesDialogViewModel = FavoritesDialogViewModel.Instance;
            // The dialog model is linked to the save control's CalledParentEvent.
            favoritesDialogViewModel.Init(new DelegateEvent(saveViewModel.CalledParentEvent));
            favoritesDialogViewModel.CloseWindow = CloseEnum.PRESET_OPEN.GetBool();

            // ダイアログ生成
            FavoritesDialog dialog = new FavoritesDialog();
            dialog.DataContext = favoritesDialogViewModel;

            IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_OPEN;
            dialog.ShowDialog();
            IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_CLOSE;

            LogManager.Log_END(LogMessage.MSG163);
        }

        /// <summary>
        /// ウォータマーク登録ダイアログ表示
        /// </summary>
        /// <param name="callerEnum"></param>
        private static void ShowDialogWatermarkAdd(CallerEnum callerEnum)
        {
            // Runs for both the watermark store and watermark add codes, with the same limit check
            // as favourites, this time against the watermark favourite manager.
            LogManager.Log_START(LogMessage.MSG164);

            // 登録済情報に関する操作を行うマネージャ
            WatermarkFavoriteManager watermarkFavoriteManager = WatermarkFavoriteManager.Instance;

            // 登録上限確認
            int _nowCount = 0;
            // At the limit the max-count message replaces the dialog, and no end log is written.
            if (watermarkFavoriteManager.IsAddEnable(ref _nowCount) == false)
            {
                watermarkFavoriteManager.ShowMessageMaxCount();
                return;
            }

            // ウォータマーク登録
            WatermarkAddViewModel watermarkAddViewModel = WatermarkAddViewModel.Instance;

            // 初期化
            WatermarkAddDialogViewModel watermarkAddDialogViewModel = WatermarkAddDialogViewModel.Instance;
            watermarkAddDialogViewModel.Init(new DelegateEvent(watermarkAddViewModel.CalledParentEvent));
            watermarkAddDialogViewModel.CloseWindow = CloseEnum.PRESET_OPEN.GetBool();
            // Passes the incoming code on so the dialog model knows which of the two codes opened
            // it.
            watermarkAddDialogViewModel.CalledCaller = callerEnum;

            // ダイアログ生成
            WatermarkAddDialog dialog = new WatermarkAddDialog();
            dialog.DataContext = watermarkAddDialogViewModel;

            // Unlike the other dialogs, this one is shown without touching IsDialogOpen.
            dialog.ShowDialog();

            LogManager.Log_END(LogMessage.MSG164);
        }

        /// <summary>
        /// ウォータマーク削除ダイアログ表示
        /// </summary>
        private static async Task ShowDialogWatermarkDelete()
        {
            // Deletes the selected watermark favourite only after the user confirms, then rebuilds
            // the combo box and selects the entry just before the deleted one.
            LogManager.Log_START(LogMessage.MSG166);

            // ウォータマーク登録
            WatermarkFavoriteManager watermarkFavoriteManager = WatermarkFavoriteManager.Instance;

            // 削除していいか問いかける
            bool isOk = await watermarkFavoriteManager.ShowMessageDelete();

            // OKで選択中のデータを削除する
            if (isOk)
            {
                Common.Models.Controls.Elements.ItemSource itemSourceSelectedItemSource = null;
                // Nothing happens unless the manager reports a selected item. Its Index is then
                // the position handed to Delete.
                if (watermarkFavoriteManager.GetSelectedItemSource(out itemSourceSelectedItemSource))
                {
                    var removeIndex = itemSourceSelectedItemSource.Index;

                    if (watermarkFavoriteManager.Delete(removeIndex))
                    {
                        // Moves to the previous entry for reselection. For example, deleting Index
                        // 3 looks up Index 2, and deleting Index 0 looks up -1.
                        removeIndex -= 1;
                        List<Models.Controls.Elements.ItemSource> itemSources = watermarkFavoriteManager.ConvertItemSources();

                        // A null list is logged and the combo box is left as it is.
                        if (object.Equals(itemSources, null))
                        {
                            // When ConvertItemSources gives null, this logs MSG152, closes the
                            // MSG166 log pair and returns before the combo box is cleared.
                            LogManager.Log(LogMessage.MSG152);
                            LogManager.Log_END(LogMessage.MSG166);
                            return;
                        }

                        // 取得
                        var stampFavoriteModel = Models.UserControlModels.Instance.WatermarkFavorite;

                        // クリア
                        stampFavoriteModel.ComboBox_ItemsSource.Clear();

                        // 反映
                        foreach (var item in itemSources)
                        {
                            // The combo box list is cleared first and then filled with a Clone of
                            // each converted item, in the order ConvertItemSources returns them.
                            stampFavoriteModel.ComboBox_ItemsSource.Add(item.Clone());
                        }

                        // 前のindexを再取得
                        var itemSourceSearch = stampFavoriteModel.SearchItemSource(removeIndex);

                        // 再取得したsourceに反映
                        if (!object.Equals(itemSourceSearch, null))
                        {
                            // 該当データをselectionに設定
                            stampFavoriteModel.SelectedItemSource = itemSourceSearch.Clone();
                            // デフォルトデータを反映
                            watermarkFavoriteManager.Restore(removeIndex);
                        }
                    }
                }
            }
            // Reached on every path except the null-list return, including a cancelled
            // confirmation and a failed Delete, so the MSG166 log pair is closed.
            LogManager.Log_END(LogMessage.MSG166);
        }

        /// <summary>
        /// About画面ダイアログ表示
        /// </summary>
        private static void ShowDialogAbout()
        {
            // Follows the shared pattern, but the about page's view model serves both as the
            // DataContext and as the source of its own CalledParentEvent delegate.
            LogManager.Log_START(LogMessage.MSG165);

            AboutPageViewModel aboutPageViewModel = AboutPageViewModel.Instance;

            DelegateEvent delegateEvent = new DelegateEvent(aboutPageViewModel.CalledParentEvent);
            aboutPageViewModel.Init(delegateEvent);
            aboutPageViewModel.CloseWindow = CloseEnum.PRESET_OPEN.GetBool();

            AboutPage aboutPage = new AboutPage();
            aboutPage.DataContext = aboutPageViewModel;

            // The flag stays DIALOG_OPEN until the about page's ShowDialog returns. ShowDialog
            // hands ABOUT back unchanged.
            IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_OPEN;
            aboutPage.ShowDialog();
            IsDialogOpen = DisplayUpdateStatusEnum.DIALOG_CLOSE;

            LogManager.Log_END(LogMessage.MSG165);
        }
        #endregion
    }
}
