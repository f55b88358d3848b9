/*
 * Prepares the print position dialog in the same order as the custom paper dialog. Its view
 * model's display update and root events point at its own handlers, and it becomes the data
 * context. The three named frames then get their view models.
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
    public partial class PrintPositionDialog : DialogBase
    {
        public PrintPositionDialog()
        {
			PrintPositionDialogViewModel viewModel	= ViewModelBase<PrintPositionDialogViewModel>.Instance;

			// The events are wired before the view model is bound as the window's data context.
			viewModel.DisplayUpdateEvent			= viewModel.CalledDisplayUpdate;
			viewModel.RootEvent						= viewModel.CalledRootEvent;

			this.DataContext						= viewModel;

			InitializeComponent();

			this.HeaderDialogFrame.DataContext		= ViewModelBase<HeaderDialogFrameViewModel>.Instance;
			this.ControllerDialogFrame.DataContext	= ViewModelBase<ControllerDialogFrameViewModel_PrintPosition>.Instance;
			this.FooterDialogFrame.DataContext		= ViewModelBase<FooterDialogFrameViewModel>.Instance;
		}
    }
}
