/*
 * Builds the default-settings area, which holds favorites, save, delete and defaults controls.
 * Each of the four control view models gets the DefaultAreaViewModel's CalledParentEvent through
 * Init, then its model from the UserControlModels instance through SetModel. After
 * InitializeComponent creates the named elements, each element receives its view model as
 * DataContext.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.Models.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// 既定値領域
    /// </summary>
    public partial class DefaultArea : Grid
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DefaultArea()
        {
            var masterModels = SingletonModelBase<UserControlModels>.Instance;
            var masterViewModels = ViewModelBase<DefaultAreaViewModel>.Instance;

            // お気に入り
            var favoriteModel = masterModels.Favorite;
            // The Favorite model is paired with FavoritesViewModel, and this view model is later
            // bound to the element named Favorites.
            var favoriteViewModel = ViewModelBase<FavoritesViewModel>.Instance;
            favoriteViewModel.Init(masterViewModels.CalledParentEvent);
            favoriteViewModel.SetModel(favoriteModel);

            // 保存
            var saveModel = masterModels.Save;
            var saveViewModel = ViewModelBase<SaveViewModel>.Instance;
            saveViewModel.Init(masterViewModels.CalledParentEvent);
            saveViewModel.SetModel(saveModel);

            // 削除
            var deleteModel = masterModels.Delete;
            var deleteViewModel = ViewModelBase<DeleteViewModel>.Instance;
            deleteViewModel.Init(masterViewModels.CalledParentEvent);
            deleteViewModel.SetModel(deleteModel);

            // 既定値
            var defaultModel = masterModels.Defaults;
            // The model comes from masterModels.Defaults, and the view model is later bound to the
            // element named Defaults.
            var defaultViewModel = ViewModelBase<DefaultViewModel>.Instance;
            defaultViewModel.Init(masterViewModels.CalledParentEvent);
            defaultViewModel.SetModel(defaultModel);

            // The Favorites, Save, Delete and Defaults elements are created by this call, so their
            // DataContext is set only afterwards.
            this.InitializeComponent();

            this.Favorites.DataContext = favoriteViewModel;
            this.Save.DataContext = saveViewModel;
            this.Delete.DataContext = deleteViewModel;
            this.Defaults.DataContext = defaultViewModel;
        }
    }
}
