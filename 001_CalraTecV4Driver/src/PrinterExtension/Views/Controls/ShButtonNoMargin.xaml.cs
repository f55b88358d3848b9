/*
 * Code-behind for a user control whose constructor only loads its XAML layout through
 * InitializeComponent, with no other logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Animation;

namespace CalraTec.V4Driver.PrinterExtension.Views.Controls
{
    /// <summary>
    /// ShButtonNoMargin.xaml の相互作用ロジック
    /// </summary>
    public partial class ShButtonNoMargin : UserControl
    {
        public ShButtonNoMargin()
        {
            InitializeComponent();
        }

    }
}
