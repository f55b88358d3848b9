/*
 * Code-behind for a user control that only runs InitializeComponent in its constructor to build
 * its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Animation;

namespace CalraTec.V4Driver.PrinterExtension.Views.Controls
{
    /// <summary>
    /// ShTextBlock.xaml の相互作用ロジック
    /// </summary>
    public partial class ShTextBlock : UserControl
    {
        public ShTextBlock()
        {
            InitializeComponent();
        }

    }
}
