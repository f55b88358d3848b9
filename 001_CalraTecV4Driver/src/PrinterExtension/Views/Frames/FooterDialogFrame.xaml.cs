/*
 * Sets up the dialog footer. The dialog's submit area view model receives all three events from
 * the footer frame view model. It is then bound to the SubmitArea element that InitializeComponent
 * creates.
 */
using System.Windows;
using System.Windows.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;

namespace CalraTec.V4Driver.PrinterExtension.Views.Frames
{
    /// <summary>
    /// Interaction logic for FooterDialogFrame.xaml
    /// </summary>
    public partial class FooterDialogFrame : Grid
    {
        public FooterDialogFrame()
        {
            var parentViewModel = FooterDialogFrameViewModel.Instance;

            var viewModel = SubmitAreaViewModel_Dialog.Instance;
            // Here the root event comes from the frame view model's RootEvent, not from a dialog
            // view model.
            viewModel.Init(parentViewModel.CalledParentEvent, parentViewModel.DisplayUpdateEvent, parentViewModel.RootEvent);

            InitializeComponent();

            this.SubmitArea.DataContext = viewModel;
        }
    }
}
