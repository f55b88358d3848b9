/*
 * Prepares the custom paper dialog. Its view model's display update and root events are routed to
 * its own handlers, and it becomes the data context. The header, controller and footer frames each
 * get their own view model.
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
    public partial class CustomPaperDialog : DialogBase
    {
        public CustomPaperDialog()
        {
			CustomPaperDialogViewModel viewModel	= ViewModelBase<CustomPaperDialogViewModel>.Instance;

			viewModel.DisplayUpdateEvent			= viewModel.CalledDisplayUpdate;
			viewModel.RootEvent						= viewModel.CalledRootEvent;

			this.DataContext						= viewModel;

			InitializeComponent();

			// InitializeComponent creates these named frames, so these assignments must follow it.
			this.HeaderDialogFrame.DataContext		= ViewModelBase<HeaderDialogFrameViewModel>.Instance;
			this.ControllerDialogFrame.DataContext	= ViewModelBase<ControllerDialogFrameViewModel_CustomPaper>.Instance;
			this.FooterDialogFrame.DataContext		= ViewModelBase<FooterDialogFrameViewModel>.Instance;
		}
    }
}
