/*
 * Wraps a PasswordBox and a check box in one user control. Pastes are screened, and both password
 * edits and check-state changes are reported to the DataContext. Ctrl+V is cancelled in the
 * preview key handler when the clipboard text fails the InputMode rule, and the context menu is
 * removed so it offers no separate paste. The DataContext is called late-bound through three
 * methods: OnTextChanged for the password, OnChecked when the box is ticked and OnUnchecked when
 * it is cleared. Any object used as DataContext must therefore expose all three.
 */
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Extention;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using InputMode = CalraTec.V4Driver.Common.Constants.InputMode;
using System.Windows.Interop;
using System.Windows.Media.Animation;

namespace CalraTec.V4Driver.PrinterExtension.Views.Controls
{
    /// <summary>
    /// ShPasswordBoxWithCheckBox.xaml の相互作用ロジック
    /// </summary>
    public partial class ShPasswordBoxWithCheckBox : UserControl
    {

        // 入力モードを制御する依存プロパティ定義
        public static readonly DependencyProperty _InputMode
            = DependencyProperty.RegisterAttached("InputMode", typeof(InputMode), typeof(ShPasswordBoxWithCheckBox)
            , new PropertyMetadata(InputMode.INIT));

        // 入力モード
        public InputMode InputMode
        {
            get { return (InputMode)GetValue(_InputMode); }
            set { SetValue(_InputMode, value); }
        }

        // 表示モードを制御する依存プロパティ定義
        public static readonly DependencyProperty _ViewName
            = DependencyProperty.RegisterAttached("ViewName", typeof(CallerEnum), typeof(ShPasswordBoxWithCheckBox)
            , new PropertyMetadata(CallerEnum.NONE));

        // 表示モード
        public CallerEnum ViewName
        {
            get { return (CallerEnum)GetValue(_ViewName); }
            set { SetValue(_ViewName, value); }
        }

        public ShPasswordBoxWithCheckBox()
        {
            InitializeComponent();

            // パスワードボックスに対するPaste操作はコードビハインドで制御するのでコンテキストメニューは無効にする。
            PasswordBox.ContextMenu = null;

            // パスワードボックス側でPasteイベントをフックして処理できないので、OnPreviewKeyDownでフックして処理を抑制している。
            PasswordBox.PreviewKeyDown += OnPreviewKeyDown;
        }

        /// <summary>
        /// This preview handler sees the key before the PasswordBox does, so marking it Handled
        /// blocks the paste. Only V pressed together with LeftCtrl or RightCtrl, as reported by
        /// KeyExt.CheckSubKeyDown, is examined. Every other key passes through.
        /// </summary>
        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            var key = e.Key;
            var subKey = PrinterExtension.Extention.KeyExt.CheckSubKeyDown();
            var dc = this.DataContext;

            if (key == Key.V)
            {
                if (subKey == System.Windows.Input.Key.LeftCtrl || subKey == System.Windows.Input.Key.RightCtrl)
                {
                    // The clipboard text is validated against the current InputMode, which is INIT
                    // unless set. Only a false result stops the paste.
                    if (!Clipboard.GetText().Validate(InputMode))
                    {
                        e.Handled = true;
                    }
                }
            }

            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Selecting all on focus lets the next typing overwrite the existing password rather than
        /// extend it.
        /// </summary>
        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
            PasswordBox.SelectAll();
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
            // Ticking the box sends CHECKED to the DataContext's OnChecked. A null DataContext, or
            // one without that method, throws RuntimeBinderException.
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
            // Clearing the box calls a different method, OnUnchecked, with NON_CHECKED. The
            // DataContext therefore needs both handlers, not one method that takes the state.
            dataContext.OnUnchecked(IsCheckedEnum.NON_CHECKED);
        }

        /// <summary>
        /// パスワード変更イベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        private void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            // A PasswordBox cannot be bound, so the typed password is handed to the DataContext's
            // OnTextChanged(string) here.
            dynamic dataContext = this.DataContext;
            // Every change, including clearing the box to an empty string, is forwarded as the
            // full current password.
            dataContext.OnTextChanged(PasswordBox.Password);
        }
    }
}
