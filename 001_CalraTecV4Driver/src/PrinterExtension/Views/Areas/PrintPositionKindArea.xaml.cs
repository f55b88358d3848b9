/*
 * Loads the XAML, then binds the PrintPositionKind element to the PrintPositionKindViewModel
 * instance; unlike most areas here, no model or parent event is passed to that view model.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// PrintPositionKindArea.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintPositionKindArea : Grid
    {
        public PrintPositionKindArea()
        {
            this.InitializeComponent();

            var viewModel = ViewModelBase<PrintPositionKindViewModel>.Instance;
            this.PrintPositionKind.DataContext = viewModel;
        }
    }
}
