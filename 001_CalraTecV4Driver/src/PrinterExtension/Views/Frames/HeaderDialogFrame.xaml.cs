/*
 * Sets up the dialog header frame. After InitializeComponent, the dialog default area view model
 * is given the header frame view model's CalledParentEvent, DisplayUpdateEvent and RootEvent, then
 * bound to DefaultArea_Dialog.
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
    /// Interaction logic for HeaderDialogFrame.xaml
    /// </summary>
    public partial class HeaderDialogFrame : Grid
    {
        public HeaderDialogFrame()
        {
            // Here the components load before Init runs, unlike the other frames. DataContext is
            // still assigned last, so the area gets a model that Init has already run on.
            InitializeComponent();

            var parentViewModel = HeaderDialogFrameViewModel.Instance;
            var rootViewModel = ZoomDialogViewModel.Instance;

            var viewModel = DefaultAreaViewModel_Dialog.Instance;
            viewModel.Init(parentViewModel.CalledParentEvent, parentViewModel.DisplayUpdateEvent, parentViewModel.RootEvent);

            this.DefaultArea_Dialog.DataContext = viewModel;
        }
    }
}
