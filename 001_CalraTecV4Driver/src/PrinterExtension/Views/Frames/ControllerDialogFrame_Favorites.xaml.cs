/*
 * Wires the favorites controller dialog frame. The favorites name area and current settings area
 * view models each get the frame view model's CalledParentEvent and the favorites dialog's
 * CalledRootEvent, with null as the middle argument. Once InitializeComponent has created the
 * named areas, the two models become their DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;
using CalraTec.V4Driver.Common.ViewModels.Frames;

namespace CalraTec.V4Driver.PrinterExtension.Views.Frames
{
    /// <summary>
    /// ControllerDialogFrame_Favorites.xaml
    /// </summary>
    public partial class ControllerDialogFrame_Favorites : Grid
    {
        public ControllerDialogFrame_Favorites()
        {
            var rootViewModel = FavoritesDialogViewModel.Instance;
            var parentViewModel = ControllerDialogFrameViewModel_Favorites.Instance;

            var favoritesNameAreaViewModel = FavoritesNameAreaViewModel.Instance;
            favoritesNameAreaViewModel.Init(parentViewModel.CalledParentEvent, null, rootViewModel.CalledRootEvent);

            var currentSettingsAreaViewModel = CurrentSettingsAreaViewModel.Instance;
            currentSettingsAreaViewModel.Init(parentViewModel.CalledParentEvent, null, rootViewModel.CalledRootEvent);

            InitializeComponent();

            // DataContext must be assigned after InitializeComponent because the named area fields
            // are only set while the XAML loads.
            this.FavoritesNameArea.DataContext = favoritesNameAreaViewModel;
            this.CurrentSettingsArea.DataContext = currentSettingsAreaViewModel;
        }
    }
}
