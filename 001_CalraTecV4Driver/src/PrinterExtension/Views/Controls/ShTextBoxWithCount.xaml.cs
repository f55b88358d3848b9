/*
 * Text box user control whose inner TextBoxWithCount changes how selection and the caret behave,
 * while the outer control holds the InputMode and ViewName dependency properties. Focusing the
 * inner box selects all of its text, and the first mouse-up after focus selects all again.
 * Pressing Up or Down moves the caret to the end and raises IsOnKeyDowned. The outer OnTextChanged
 * handler consumes that flag on the next text change, moving the caret to the end once more and
 * clearing it.
 */
using CalraTec.V4Driver.Common.Constants;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using InputMode = CalraTec.V4Driver.Common.Constants.InputMode;

namespace CalraTec.V4Driver.PrinterExtension.Views.Controls
{
    #region Constructor
    public partial class ShTextBoxWithCount : UserControl
    {
        /// <summary>
        /// 入力モード
        /// </summary>
        public InputMode InputMode
        {
            get
            {
                return (InputMode)this.GetValue(_InputMode);
            }
            set
            {
                this.SetValue(_InputMode, value);
            }
        }
        public static readonly DependencyProperty _InputMode =
                DependencyProperty.RegisterAttached(
                        nameof(InputMode),
                        typeof(InputMode),
                        typeof(ShTextBoxWithCount),
                        new PropertyMetadata(InputMode.INIT));

        /// <summary>
        /// 画面識別名
        /// </summary>
        public CallerEnum ViewName
        {
            get
            {
                return (CallerEnum)this.GetValue(_ViewName);
            }
            set
            {
                this.SetValue(_ViewName, value);
            }
        }
        public static readonly DependencyProperty _ViewName =
                DependencyProperty.RegisterAttached(
                        nameof(ViewName),
                        typeof(CallerEnum),
                        typeof(ShTextBoxWithCount),
                        new PropertyMetadata(CallerEnum.NONE));

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShTextBoxWithCount()
        {
            InitializeComponent();
        }

        #region イベントハンドラ

        /// <summary>
        /// テキストボックス変更イベント
        /// </summary>
        /// <param name="sender">相手</param>
        /// <param name="e">イベント</param>
        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // キーダウンされたら
            if (TextBox.IsOnKeyDowned)
            {
                //　カーソルを最後尾に移動する
                TextBox.Select(TextBox.Text.Length, 0);
                // Clearing the flag means the move to the end happens once per key press. The flag
                // stays set until some text change arrives, whatever causes that change.
                TextBox.IsOnKeyDowned = false;
            }
        }
        #endregion
    }
    #endregion Constructor

    internal class TextBoxWithCount : Ext.ShTextBox
    {
        /// <summary>
        /// キーダウンの有無
        /// </summary>
        public bool IsOnKeyDowned = false;

        /// <summary>
        /// マウスのダウンイベント
        /// </summary>
        private bool _FirstMouseDown = false;

        /// <summary>
        /// Up and Down are not stopped here: the switch only adjusts the caret and the flag, and
        /// the base class still receives the key.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case System.Windows.Input.Key.Up:
                case System.Windows.Input.Key.Down:
                    Select(Text.Length, 0);
                    IsOnKeyDowned = true;
                    break;
            }

            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// テキストボックスが選択されたら
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);

            this.SelectAll();
            // Arms the one-time reselect in OnMouseUp, since the click that gave focus can still
            // move the caret after SelectAll has run.
            _FirstMouseDown = true;
        }

        /// <summary>
        /// テキストボックスをクリックしたら
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);

            // Only the first mouse-up after focus reselects; later clicks during the same focus go
            // to the base handling alone until the box loses and regains focus.
            if (_FirstMouseDown)
            {
                _FirstMouseDown = false;
                SelectAll();
            }
        }
    }
}
