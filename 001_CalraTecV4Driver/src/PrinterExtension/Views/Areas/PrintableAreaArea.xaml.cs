/*
 * Loads the printable-area display area from its XAML and sets its PrintableArea control's data
 * context to the view model Instance, which its bindings then read.
 */
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// PrintableAreaArea.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintableAreaArea : Grid
    {
        /// <summary>
        /// 表示機能エリア
        /// </summary>
        public PrintableAreaArea()
        {
            InitializeComponent();

            PrintableArea.DataContext = PrintableAreaViewModel.Instance;
        }
    }
}
