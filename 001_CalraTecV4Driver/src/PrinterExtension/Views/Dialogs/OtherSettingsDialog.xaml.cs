/*
 * Prepares the other settings dialog. Its view model routes display update and root events to its
 * own handlers and becomes the data context. The header, controller and footer frames then each
 * receive their own view model.
 */
using CalraTec.V4Driver.PrinterExtension.Views.Dialogs.Base;

// Common
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.PrinterExtension.Views.Dialogs
{
    // Extension of Window
    public partial class OtherSettingsDialog : DialogBase
    {
        public OtherSettingsDialog()
        {
			OtherSettingsDialogViewModel viewModel					= ViewModelBase<OtherSettingsDialogViewModel>.Instance;

			viewModel.DisplayUpdateEvent							= viewModel.CalledDisplayUpdate;
			viewModel.RootEvent										= viewModel.CalledRootEvent;

			this.DataContext										= viewModel;

			InitializeComponent();

			// InitializeComponent creates these frames, so these assignments must come after it.
			this.HeaderDialogFrame.DataContext						= ViewModelBase<HeaderDialogFrameViewModel>.Instance;
			this.ControllerDialogFrame.DataContext					= ViewModelBase<ControllerDialogFrameViewModel_OtherSettings>.Instance;
			this.FooterDialogFrame.DataContext						= ViewModelBase<FooterDialogFrameViewModel>.Instance;
		}
    }
}
