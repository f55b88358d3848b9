/*
 * WPF user control code-behind whose only work is building its markup content when constructed.
 */
using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Controls
{
    /// <summary>
    /// Interaction logic for ShTextBox_Caret.xaml
    /// </summary>
    public partial class ShTextBox_Caret : UserControl
    {
        public ShTextBox_Caret()
        {
            // Named markup elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
