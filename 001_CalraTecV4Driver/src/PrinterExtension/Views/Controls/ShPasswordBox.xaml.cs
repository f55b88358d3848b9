/*
 * Wraps a PasswordBox in a user control that screens Ctrl+V pastes and passes each password change
 * to its DataContext. The InputMode property sets the rule that clipboard text must pass before a
 * paste is allowed. A failing paste is swallowed in the preview key handler, and the context menu
 * is removed so it offers no paste of its own. Password changes reach the DataContext through a
 * late-bound OnTextChanged call, so that object must expose the method.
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
    /// ShPasswordBox.xaml の相互作用ロジック
    /// </summary>
    public partial class ShPasswordBox : UserControl
    {

        // 入力モードを制御する依存プロパティ定義
        public static readonly DependencyProperty _InputMode
            = DependencyProperty.RegisterAttached("InputMode", typeof(InputMode), typeof(ShPasswordBox)
            , new PropertyMetadata(InputMode.INIT));

        // 入力モード
        public InputMode InputMode
        {
            get { return (InputMode)GetValue(_InputMode); }
            set { SetValue(_InputMode, value); }
        }

        // 表示モードを制御する依存プロパティ定義
        public static readonly DependencyProperty _ViewName
            = DependencyProperty.RegisterAttached("ViewName", typeof(CallerEnum), typeof(ShPasswordBox)
            , new PropertyMetadata(CallerEnum.NONE));

        // 表示モード
        public CallerEnum ViewName
        {
            get { return (CallerEnum)GetValue(_ViewName); }
            set { SetValue(_ViewName, value); }
        }

        public ShPasswordBox()
        {
            InitializeComponent();

            // パスワードボックスに対するPaste操作はコードビハインドで制御するのでコンテキストメニューは無効にする。
            PasswordBox.ContextMenu = null;

            // パスワードボックス側でPasteイベントをフックして処理できないので、OnPreviewKeyDownでフックして処理を抑制している。
            PasswordBox.PreviewKeyDown += OnPreviewKeyDown;
        }

        /// <summary>
        /// This runs before the PasswordBox handles the key, so setting Handled here stops the
        /// paste from reaching it. The modifier comes from KeyExt.CheckSubKeyDown, and only
        /// LeftCtrl or RightCtrl count, so a plain V still types normally.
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
                    // The whole clipboard text is checked against the current InputMode, which is
                    // INIT unless set. A false result cancels the paste.
                    if (!Clipboard.GetText().Validate(InputMode))
                    {
                        e.Handled = true;
                    }
                }
            }

            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Selecting everything on focus means the next typed character replaces the stored
        /// password instead of being appended to it.
        /// </summary>
        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
            PasswordBox.SelectAll();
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
            // The call is bound at run time, so a null DataContext, or one without a matching
            // OnTextChanged, throws RuntimeBinderException here.
            dataContext.OnTextChanged(PasswordBox.Password);
        }
    }
}
