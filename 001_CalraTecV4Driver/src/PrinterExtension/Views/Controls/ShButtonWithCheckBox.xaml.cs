using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Controls
{
    /// <summary>
    /// チェックボックスとボタンを表示する
    /// </summary>
    public partial class ShButtonWithCheckBox : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShButtonWithCheckBox()
        {
            // Creates the check box and the button declared side by side in the XAML.
            InitializeComponent();
        }
    }
}
