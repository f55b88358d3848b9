using CalraTec.V4Driver.Common.Constants;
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

        /// <summary>
        /// チェックイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        private void OnChecked(object sender, RoutedEventArgs e)
        {
            // No behavior exists for check boxes, so the state is handed to the DataContext's
            // OnChecked(IsCheckedEnum) here.
            dynamic dataContext = this.DataContext;
            dataContext.OnChecked(IsCheckedEnum.CHECKED);
        }

        /// <summary>
        /// チェック解除イベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        private void OnUnchecked(object sender, RoutedEventArgs e)
        {
            dynamic dataContext = this.DataContext;
            dataContext.OnUnchecked(IsCheckedEnum.NON_CHECKED);
        }
    }
}
