using System.Windows.Controls;

using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// FavoritesNameArea.xaml の相互作用ロジック
    /// </summary>
    public partial class FavoritesNameArea : Grid
    {
        /// <summary>
        /// The name box reports to the area view model, which ControllerDialogFrame_Favorites has
        /// initialised before building this area.
        /// </summary>
        public FavoritesNameArea()
        {
            var model = SingletonModelBase<UserControlModels>.Instance;
            var areaViewModel = ViewModelBase<FavoritesNameAreaViewModel>.Instance;

            // お気に入り名
            var favoritesNameViewModel = ViewModelBase<FavoritesNameViewModel>.Instance;
            favoritesNameViewModel.Init(areaViewModel.CalledParentEvent);
            favoritesNameViewModel.SetModel(model.FavoritesName);

            // FavoritesName exists only after InitializeComponent.
            this.InitializeComponent();
            this.FavoritesName.DataContext = favoritesNameViewModel;
        }
    }
}
