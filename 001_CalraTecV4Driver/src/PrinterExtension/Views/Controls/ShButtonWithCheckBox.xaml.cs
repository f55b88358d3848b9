using CalraTec.V4Driver.Common.Constants;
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
