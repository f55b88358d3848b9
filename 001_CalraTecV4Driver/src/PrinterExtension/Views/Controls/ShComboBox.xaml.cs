using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace CalraTec.V4Driver.PrinterExtension.Views.Controls
{
    /// <summary>
    /// ShComboBox.xaml の相互作用ロジック
    /// </summary>
    public partial class ShComboBox : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShComboBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// クリックイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The property is resolved at run time, so the DataContext must expose a settable
            // IsTapped; a null or unsuitable DataContext throws here.
            dynamic dataContext = this.DataContext;
            // Set when an item is clicked, since each item has a transparent rectangle over it
            // that receives the press.
            dataContext.IsTapped = true;
        }

        /// <summary>
        /// ドロップダウンが開いたときのイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        private void OnDropDownOpened(object sender, System.EventArgs e)
        {
            dynamic dataContext = this.DataContext;
            // Opening the list clears the flag, so only a click made after the list opened sets
            // it.
            dataContext.IsTapped = false;
        }
    }
}
