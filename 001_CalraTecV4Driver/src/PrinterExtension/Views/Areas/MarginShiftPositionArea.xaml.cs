/*
 * Loads the binding-margin shift position area from its XAML and wires each named control to a
 * view model Instance. The controls form three groups, one per numeric suffix, and each group has
 * a width control, its unit control and a separate unit control. A single position control is
 * bound on its own.
 */
using System.Windows.Controls;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
    /// <summary>
    /// MarginShiftPositionArea.xaml の相互作用ロジック
    /// </summary>
    public partial class MarginShiftPositionArea : Grid
    {
        /// <summary>
        /// とじしろシフト位置エリア
        /// </summary>
        public MarginShiftPositionArea()
        {
            InitializeComponent();

            // The width control and its unit control share one view model Instance, so both bind
            // against the same object, while the group's separate unit control uses its own view
            // model.
            MarginShiftWidth10.DataContext = MarginShiftWidth10ViewModel.Instance;
            MarginShiftWidth10Unit.DataContext = MarginShiftWidth10ViewModel.Instance;
            MarginShiftUnit10.DataContext = MarginShiftUnit10ViewModel.Instance;
            MarginShiftWidth20.DataContext = MarginShiftWidth20ViewModel.Instance;
            MarginShiftWidth20Unit.DataContext = MarginShiftWidth20ViewModel.Instance;
            MarginShiftUnit20.DataContext = MarginShiftUnit20ViewModel.Instance;
            MarginShiftWidth30.DataContext = MarginShiftWidth30ViewModel.Instance;
            MarginShiftWidth30Unit.DataContext = MarginShiftWidth30ViewModel.Instance;
            MarginShiftUnit30.DataContext = MarginShiftUnit30ViewModel.Instance;
            MarginShiftPosition.DataContext = MarginShiftPositionViewModel.Instance;
        }
    }
}
