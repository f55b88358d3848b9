/*
 * Sets up the private frame. The plain submit area view model receives the private frame view
 * model's CalledParentEvent, with null for the display-update and root arguments. It is bound to
 * SubmitArea once InitializeComponent has loaded the XAML.
 */
using System.Windows;
using System.Windows.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;

namespace CalraTec.V4Driver.PrinterExtension.Views.Frames
{
    /// <summary>
    /// Interaction logic for PrivateFrame.xaml
    /// </summary>
    public partial class PrivateFrame : Grid
    {
        public PrivateFrame()
        {
            var parentViewModel = PrivateFrameViewModel.Instance;

            var viewModel = SubmitAreaViewModel.Instance;
            viewModel.Init(parentViewModel.CalledParentEvent, null, null);

            InitializeComponent();

            this.SubmitArea.DataContext = viewModel;
        }
    }
}
