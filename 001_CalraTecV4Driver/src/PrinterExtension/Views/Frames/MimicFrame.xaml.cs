/*
 * Binds the mimic frame's single area, MimicOutputImageArea, to the mimic output image view model.
 * Before that, Init gives the model the mimic frame view model's CalledParentEvent and null for
 * both other events.
 */
using System.Windows;
using System.Windows.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;

namespace CalraTec.V4Driver.PrinterExtension.Views.Frames
{
    /// <summary>
    /// Interaction logic for MimicFrame.xaml
    /// </summary>
    public partial class MimicFrame : Grid
    {
        public MimicFrame()
        {
            var parentViewModel = MimicFrameViewModel.Instance;

            var viewModel = MimicOutputImageAreaViewModel.Instance;
            viewModel.Init(parentViewModel.CalledParentEvent, null, null);

            InitializeComponent();

            this.MimicOutputImageArea.DataContext = viewModel;
        }
    }
}
