/*
 * Text box user control with a check box that exposes the same InputMode and ViewName dependency
 * properties as ShTextBox and forwards check-state changes to its DataContext. The checked and
 * unchecked handlers late-bind through dynamic, so the view model is found only at run time. It
 * must offer OnChecked and OnUnchecked methods that accept an IsCheckedEnum, or the call throws a
 * RuntimeBinderException.
 */
using CalraTec.V4Driver.Common.Constants;
using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Controls
{
    /// <summary>
    /// ShTextBoxWithCheckBox.xaml の相互作用ロジック
    /// </summary>
    public partial class ShTextBoxWithCheckBox : UserControl
    {
        /// <summary>
        /// 入力モード
        /// </summary>
        public InputMode InputMode
        {
            get
            {
                // Returns INIT from the metadata when nothing has set the value.
                return (InputMode)this.GetValue(_InputMode);
            }
            set
            {
                this.SetValue(_InputMode, value);
            }
        }

        /// <summary>
        /// 入力モード用依存プロパティ
        /// </summary>
        public static readonly DependencyProperty _InputMode =
                DependencyProperty.RegisterAttached(
                        nameof(InputMode),
                        typeof(InputMode),
                        typeof(ShTextBoxWithCheckBox),
                        new PropertyMetadata(InputMode.INIT));

        /// <summary>
        /// 画面識別名
        /// </summary>
        public CallerEnum ViewName
        {
            get
            {
                // Returns NONE from the metadata when nothing has set the value.
                return (CallerEnum)this.GetValue(_ViewName);
            }
            set
            {
                this.SetValue(_ViewName, value);
            }
        }

        /// <summary>
        /// 画面識別名用依存プロパティ
        /// </summary>
        public static readonly DependencyProperty _ViewName =
                DependencyProperty.RegisterAttached(
                        nameof(ViewName),
                        typeof(CallerEnum),
                        typeof(ShTextBoxWithCheckBox),
                        new PropertyMetadata(CallerEnum.NONE));

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShTextBoxWithCheckBox()
        {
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
            // The call is resolved at run time on the DataContext's actual type, and a null
            // DataContext makes it throw rather than being skipped.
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
            // Unchecking calls a separate OnUnchecked method and passes NON_CHECKED, so the view
            // model needs both methods, not OnChecked alone.
            dataContext.OnUnchecked(IsCheckedEnum.NON_CHECKED);
        }
    }
}
