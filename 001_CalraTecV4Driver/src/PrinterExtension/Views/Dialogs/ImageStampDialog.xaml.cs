/*
 * Assembles the image stamp dialog. InitializeComponent runs first, and then the dialog view model
 * becomes the data context. The header, controller and footer frame view models are each
 * initialised with all three of the dialog's callbacks (parent, display update and root) before
 * being attached to their named frames. Unlike the other dialogs, this one does not set the dialog
 * view model's own event properties.
 */
using CalraTec.V4Driver.PrinterExtension.Views.Dialogs.Base;

using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;
using CalraTec.V4Driver.Common.ViewModels.Dialogs;

namespace CalraTec.V4Driver.PrinterExtension.Views.Dialogs
{
    // Extension of Window
    public partial class ImageStampDialog : DialogBase
    {
        public ImageStampDialog()
        {
            // Running this first means the named frames already exist when their data contexts are
            // assigned below.
            InitializeComponent();

			ImageStampDialogViewModel viewModel = ViewModelBase<ImageStampDialogViewModel>.Instance;
			this.DataContext					= viewModel;

			HeaderDialogFrameViewModel headerDialogFrameViewModel		= ViewModelBase<HeaderDialogFrameViewModel>.Instance;
			headerDialogFrameViewModel.Init(viewModel.CalledParentEvent, viewModel.CalledDisplayUpdate, viewModel.CalledRootEvent);
			this.HeaderDialogFrame.DataContext							= headerDialogFrameViewModel;

			ControllerDialogFrameViewModel_ImageStamp controllerDialogFrameViewModel_ImageStamp	= ViewModelBase<ControllerDialogFrameViewModel_ImageStamp>.Instance;
			controllerDialogFrameViewModel_ImageStamp.Init(viewModel.CalledParentEvent, viewModel.CalledDisplayUpdate, viewModel.CalledRootEvent);
			this.ControllerDialogFrame.DataContext						= controllerDialogFrameViewModel_ImageStamp;

			FooterDialogFrameViewModel footerDialogFrameViewModel		= ViewModelBase<FooterDialogFrameViewModel>.Instance;
			footerDialogFrameViewModel.Init(viewModel.CalledParentEvent, viewModel.CalledDisplayUpdate, viewModel.CalledRootEvent);
			this.FooterDialogFrame.DataContext							= footerDialogFrameViewModel;
        }
    }
}
