/*
 * View model for the favorites dialog. Its OK handler saves the current settings as a favorite
 * through the FavoriteManager singleton. It either adds a new entry or, after the user confirms,
 * overwrites an existing entry with the same title. It then rebuilds the favorites combo box and
 * selects the saved entry. Screen refresh goes through a display update manager, the controller
 * frame and the footer frame in turn, and the mimic height is read from the shared layout
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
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
    /// [WPF]ダイアログ_お気に入りビューモデル
    /// </summary>
    class FavoritesDialogViewModel : DialogViewModelBase<FavoritesDialogViewModel>
    {
        #region メンバ変数
        /// <summary>
        /// モックフレームモデル
        /// </summary>
        private MimicFrame _MimicFrame = new MimicFrame();
        #endregion
        #region メンバ関数
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FavoritesDialogViewModel()
        {
            // Replaces the instance made by the field initializer with the mimic frame held by the
            // ConfigurationLayout singleton, so HeightMimic reads the shared layout and not a
            // fresh object.
            _MimicFrame = ConfigurationLayout.Instance.MimicFrame;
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
                return ResourcesManager.Instance.GetString(ResourcesEnum.FAVORITES_DIALOG_TITLE);
            }
        }
        /// <summary>
        /// モック高さ取得
        /// </summary>
        public int HeightMimic
        {
            get
            {
                return LayoutBaseExt.Int(_MimicFrame.Height, 0);
            }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// メニュー_機能その他のお気に入りに登録処理
        /// </summary>
        private void ResisterFavorite()
        {
            DisplayUpdateManagerFavorites.FavoritesSaveFavorites = AllowEnum.ALLOW;
            UserControlModels.Instance.Clear();
        }
        #endregion
        #region イベント
        /// <summary>
        /// 画面更新
        /// </summary>
        /// <param name="callerEnum">呼出定義列挙型</param>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            // Refresh runs in a fixed order: the favorites display update manager first, then the
            // controller frame, then the footer frame.
            DisplayUpdateManagerFavorites.DisplayUpdate_Dialog(callerEnum);

            ControllerDialogFrameViewModel_Favorites.Instance.DisplayUpdate(callerEnum);

            FooterDialogFrameViewModel.Instance.DisplayUpdate(callerEnum);
        }
        /// <summary>
        /// 画面更新呼出チェック
        /// </summary>
        /// <param name="callEventModel">呼出時イベントモデル</param>
        public override Boolean CalledDisplayUpdate(CallEventModel callEventModel)
        {
            // Every display-update call is accepted without looking at the event model.
            return true;
        }
        /// <summary>
        /// 親呼出チェック
        /// </summary>
        /// <param name="callEventModel">呼出時イベントモデル</param>
        public override Boolean CalledParentEvent(CallEventModel callEventModel)
        {
            // Every parent event is likewise accepted unconditionally.
            return true;
        }
        /// <summary>
        /// OKボタンファンクション
        /// </summary>
        protected override async void OkMethod()
        {
            FavoriteManager favoriteManager = FavoriteManager.Instance;
            int count = 0;
            // The count overload of IsAddEnable checks the favorite limit and fills count. When it
            // fails, only the max-count message is shown, and control falls through to
            // base.OkMethod.
            if (!favoriteManager.IsAddEnable(ref count)) { favoriteManager.ShowMessageMaxCount(); }
            else
            {
                String title = String.Empty;
                // When GetTitle returns false nothing is saved, but base.OkMethod still runs.
                if (favoriteManager.GetTitle(ref title))
                {
                    int index = 0;
                    bool saved;
                    // The title overload returns false when an entry with this title already
                    // exists, and puts that entry's position in index.
                    if (!favoriteManager.IsAddEnable(title, out index))
                    {
                        // The overwrite confirmation is awaited. Declining returns at once, so
                        // this is the only path that skips base.OkMethod.
                        bool result = await favoriteManager.ShowMessageOverlap();
                        if (!result) return;
                        saved = favoriteManager.Update(index);
                    }
                    else
                    {
                        // count is passed by ref, and the new entry's index is taken as count - 1.
                        // For example, count 5 after Add gives index 4, the last position.
                        saved = favoriteManager.Add(ref count, String.Empty, null);
                        if (saved)
                        {
                            index = count - 1;
                        }
                    }
                    if (saved)
                    {
                        List<ItemSource> itemSources = favoriteManager.ConvertItemSources();
                        // A null list is only logged, and the combo box keeps its old items and
                        // selection.
                        if (Object.Equals((itemSources), null)) { LogManager.Log(LogMessage.MSG152); }
                        else
                        {
                            ShComboBoxModel obj = UserControlModels.Instance.Favorite;
                            obj.ComboBox_ItemsSource.Clear();
                            foreach (ItemSource value in itemSources) { obj.ComboBox_ItemsSource.Add(value.Clone()); }
                            // After refilling, the entry at index is looked up. This is the
                            // overwritten or newly added entry. If it is found, a clone of it
                            // becomes the selection; if not, the selection is left as it was.
                            ItemSource itemSource = obj.SearchItemSource(index);
                            if (!Object.Equals(itemSource, null)) { obj.SelectedItemSource = itemSource.Clone(); }
                        }
                    }
                }
            }
            // Reached on every path except a declined overwrite.
            base.OkMethod();
        }
        #endregion
    }
}
