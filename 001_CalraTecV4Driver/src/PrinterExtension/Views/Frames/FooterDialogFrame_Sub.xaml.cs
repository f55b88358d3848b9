/*
 * Wires the sub dialog footer the same way as the main footer. SubmitAreaViewModel_Dialog_Sub gets
 * the CalledParentEvent, DisplayUpdateEvent and RootEvent of FooterDialogFrameViewModel_Sub and is
 * then bound to SubmitArea.
 */
using System.Windows;
using System.Windows.Controls;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Frames;

namespace CalraTec.V4Driver.PrinterExtension.Views.Frames
{
    /// <summary>
    /// Interaction logic for FooterDialogFrame_Sub.xaml
    /// </summary>
    public partial class FooterDialogFrame_Sub : Grid
    {
        public FooterDialogFrame_Sub()
        {
            var parentViewModel = FooterDialogFrameViewModel_Sub.Instance;

            var viewModel = SubmitAreaViewModel_Dialog_Sub.Instance;
            viewModel.Init(parentViewModel.CalledParentEvent, parentViewModel.DisplayUpdateEvent, parentViewModel.RootEvent);

            InitializeComponent();

            // SubmitArea exists only after InitializeComponent, so the binding has to come last.
            this.SubmitArea.DataContext = viewModel;
        }
    }
}
