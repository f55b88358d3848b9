using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Controls
{
    /// <summary>
    /// ShButton.xaml の相互作用ロジック
    /// </summary>
    public partial class ShButton : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShButton()
        {
            // Creates the label and the button declared in the XAML.
            InitializeComponent();
        }
    }
}
