/*
 * Loads the binding-margin offset area from its XAML, then sets the MarginShift control's data
 * context to the view model Instance that its XAML bindings read from.
 */
using System.Windows.Controls;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// MarginShiftArea.xaml の相互作用ロジック
    /// </summary>
    public partial class MarginShiftArea : Grid
    {
        /// <summary>
        /// とじしろオフセットエリア
        /// </summary>
        public MarginShiftArea()
        {
            InitializeComponent();

            // This must follow InitializeComponent, which creates the named MarginShift field.
            MarginShift.DataContext = MarginShiftViewModel.Instance;
        }
    }
}
