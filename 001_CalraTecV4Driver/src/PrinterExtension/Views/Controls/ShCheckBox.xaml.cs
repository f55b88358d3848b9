using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Controls
{
    /// <summary>
    /// ShCheckBox.xaml の相互作用ロジック
    /// </summary>
    public partial class ShCheckBox : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShCheckBox()
        {
            // Creates the check box declared in the XAML; the named element exists only after this
            // call.
            this.InitializeComponent();
        }
    }
}
