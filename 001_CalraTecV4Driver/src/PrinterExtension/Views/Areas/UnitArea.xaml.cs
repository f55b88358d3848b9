/*
 * Loads the XAML and binds the PrintPositionUnit element to the PrintPositionUnitViewModel
 * instance; as in the print position kind area, this view model gets no Init or SetModel call
 * here.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// UnitArea.xaml の相互作用ロジック
    /// </summary>
    public partial class UnitArea : Grid
    {
        public UnitArea()
        {
            this.InitializeComponent(); // InitializeComponent호출시 Grid 초기화

            var viewModel = ViewModelBase<PrintPositionUnitViewModel>.Instance;
            this.PrintPositionUnit.DataContext = viewModel;
        }
    }
}
