/*
 * Lets a TextBox forward its events to same-named DataContext methods, turned on and off by a bool
 * attached property. TextChanged and GotFocus pass the current text, so their targets take a
 * string. LostFocus and PreviewKeyDown use the base handlers and reach OnLostFocus() and
 * OnPreviewKeyDown(KeyEventArgs).
 */
using CalraTec.V4Driver.PrinterExtension.Helpers.Base;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Helpers
{
    /// <summary>
    /// テキストボックスビヘイビア
    /// </summary>
    internal class TextBoxBehavior : BehaviorBase<TextBox>
    {
        /// <summary>
        /// The initializer binds this class's own OnAttachOnDetach as the change callback;
        /// TextBoxNumericBehavior registers a separate property rather than reusing this one.
        /// </summary>
        public static readonly DependencyProperty AttachedProperty =
            DependencyProperty.RegisterAttached("AttachedProperty", typeof(bool), typeof(TextBoxBehavior), new PropertyMetadata(false, OnAttachOnDetach));




        #region コントロールイベント

        //コントロールTextChangedイベント
        protected static void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var txt = sender as TextBox;
            // Runs on every edit and passes the whole text as it stands after the change.
            DelegateToViewModel(sender, txt.Text, MethodBase.GetCurrentMethod().Name);
        }

        //コントロールGotFocusイベント
        protected static void OnGotFocus(object sender, RoutedEventArgs e)
        {
            var txt = sender as TextBox;
            DelegateToViewModel(sender, txt.Text, MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region 共通処理

        protected static void OnAttachOnDetach(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var control = obj as TextBox;
            if (control != null)
            {
                if (GetAttachedProperty(control))
                    OnAttach(control);
                else
                    OnDetach(control);
            }
        }

        protected static void OnAttach(TextBox control)
        {
            control.LostFocus += OnLostFocus;
            control.TextChanged += OnTextChanged;
            control.PreviewKeyDown += OnPreviewKeyDown;

            // GotFocus is hooked here but not by TextBoxNumericBehavior.
            control.GotFocus += OnGotFocus;
        }

        protected static void OnDetach(TextBox control)
        {
            control.LostFocus -= OnLostFocus;
            control.TextChanged -= OnTextChanged;
            control.PreviewKeyDown -= OnPreviewKeyDown;

            control.GotFocus -= OnGotFocus;
        }

        #endregion

        #region getter-setter

        public static bool GetAttachedProperty(DependencyObject obj)
        {
            return (bool)obj.GetValue(AttachedProperty);
        }

        public static void SetAttachedProperty(DependencyObject obj, bool value)
        {
            obj.SetValue(AttachedProperty, value);
        }

        #endregion
    }
}
