/*
 * A TextBox forwarding variant with its own bool attached property and static members that hide
 * the base ones. LostFocus passes the text, so it reaches OnLostFocus(string) on the DataContext
 * instead of the parameterless one. GotFocus is not forwarded, while TextChanged and
 * PreviewKeyDown still use the inherited handlers.
 */
using CalraTec.V4Driver.PrinterExtension.Extention;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Helpers
{
    /// <summary>
    /// テキストボックス数値ビヘイビア
    /// </summary>
    internal class TextBoxNumericBehavior : TextBoxBehavior
    {
        /// <summary>
        /// Uses the same name as the base class's property but this class as owner, so the two are
        /// distinct properties and each drives only its own callback.
        /// </summary>
        public static readonly DependencyProperty AttachedProperty =
            DependencyProperty.RegisterAttached("AttachedProperty", typeof(bool), typeof(TextBoxNumericBehavior), new PropertyMetadata(false, OnAttachOnDetach));


        #region コントロールイベント

        //コントロールLostFocusイベント
        protected new static void OnLostFocus(object sender, RoutedEventArgs e)
        {
            var txt = sender as TextBox;
            DelegateToViewModel(sender, txt.Text, MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region 共通処理

        protected new static void OnAttachOnDetach(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Objects that are not a TextBox are ignored; GetAttachedProperty here reads this
            // class's property, not the base one.
            if (obj as TextBox is TextBox control)
            {
                if (GetAttachedProperty(control))
                    OnAttach(control);
                else
                    OnDetach(control);
            }
        }

        protected new static void OnAttach(TextBox control)
        {
            // Binds the hiding OnLostFocus above, not the parameterless base handler.
            control.LostFocus += OnLostFocus;
            control.TextChanged += OnTextChanged;
            control.PreviewKeyDown += OnPreviewKeyDown;
        }

        protected new static void OnDetach(TextBox control)
        {
            control.LostFocus -= OnLostFocus;
            control.TextChanged -= OnTextChanged;
            control.PreviewKeyDown -= OnPreviewKeyDown;
        }

        #endregion

        #region getter-setter

        public static bool GetAttachedProperty(DependencyObject obj) => (bool)obj.GetValue(AttachedProperty);

        public static void SetAttachedProperty(DependencyObject obj, bool value) => obj.SetValue(AttachedProperty, value);

        #endregion
    }
    
}
