/*
 * Binds the one named area, DefaultArea, to the default area view model after that model's Init
 * receives the common frame view model's CalledParentEvent.
 */
using System.Windows;
using System.Windows.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;

namespace CalraTec.V4Driver.PrinterExtension.Views.Frames
{
    /// <summary>
    /// Interaction logic for CommonFrame.xaml
    /// </summary>
    public partial class CommonFrame : Grid
    {
        public CommonFrame()
        {
            var parentViewModel = CommonFrameViewModel.Instance;

            var viewModel = DefaultAreaViewModel.Instance;
            // Both other Init arguments are null, so only the parent event is passed on from this
            // frame.
            viewModel.Init(parentViewModel.CalledParentEvent, null, null);

            InitializeComponent();

            // DefaultArea is a field set while InitializeComponent loads the XAML, so it is null
            // before that call and this assignment has to come after it.
            this.DefaultArea.DataContext = viewModel;
        }
    }
}
