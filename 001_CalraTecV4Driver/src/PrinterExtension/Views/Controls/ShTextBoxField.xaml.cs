/*
 * Code-behind for a user control whose constructor does nothing beyond loading its XAML layout
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Animation;

namespace CalraTec.V4Driver.PrinterExtension.Views.Controls
{
    /// <summary>
    /// ShTextBoxField.xaml の相互作用ロジック
    /// </summary>
    public partial class ShTextBoxField : UserControl
    {
        public ShTextBoxField()
        {
            InitializeComponent();
        }
    }
}
