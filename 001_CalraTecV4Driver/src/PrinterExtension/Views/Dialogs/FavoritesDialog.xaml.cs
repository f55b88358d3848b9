/*
 * Assembles the favorites dialog. The dialog view model routes its display update and root events
 * to its own handlers and serves as the window's data context. The controller and footer frame
 * view models are initialised with the dialog's parent and root callbacks before
 * InitializeComponent, then attached to the named frames. Finally, logical focus is placed on the
 * favorites name text box.
 */
using System.Windows;
using System.Windows.Input;

using CalraTec.V4Driver.PrinterExtension.Views.Dialogs.Base;

// Common
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.PrinterExtension.Views.Dialogs
{
    // Extension of Window
    public partial class FavoritesDialog : DialogBase
    {
        public FavoritesDialog()
        {
			FavoritesDialogViewModel			viewModel			= ViewModelBase<FavoritesDialogViewModel>.Instance;

			viewModel.DisplayUpdateEvent							= viewModel.CalledDisplayUpdate;
			viewModel.RootEvent										= viewModel.CalledRootEvent;

			this.DataContext										= viewModel;

			ControllerDialogFrameViewModel_Favorites controllerDialogFrameViewModel_Favorites;
			controllerDialogFrameViewModel_Favorites				= ViewModelBase<ControllerDialogFrameViewModel_Favorites>.Instance;
			// Unlike in the image stamp dialog, the middle callback slot is left null here and for
			// the footer below.
			controllerDialogFrameViewModel_Favorites.Init(viewModel.CalledParentEvent,
														  null, 
														  viewModel.CalledRootEvent);

			FooterDialogFrameViewModel footerDialogFrameViewModel;
			footerDialogFrameViewModel								= ViewModelBase<FooterDialogFrameViewModel>.Instance;
			footerDialogFrameViewModel.Init(viewModel.CalledParentEvent,
											null, 
											viewModel.CalledRootEvent);

			InitializeComponent();

			this.ControllerDialogFrame.DataContext					= controllerDialogFrameViewModel_Favorites;
			this.FooterDialogFrame.DataContext						= footerDialogFrameViewModel;

			// Focus the favorites name text box.
			FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this.ControllerDialogFrame.FavoritesNameArea.FavoritesName.TextBox), this.ControllerDialogFrame.FavoritesNameArea.FavoritesName.TextBox);
		}
    }
}
