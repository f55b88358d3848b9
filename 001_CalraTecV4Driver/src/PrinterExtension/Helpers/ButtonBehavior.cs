/*
 * Lets a Button forward its Click, LostFocus and PreviewKeyDown events to same-named DataContext
 * methods, switched on and off by a bool attached property. Setting the property to true
 * subscribes all three handlers, and setting it back to false removes them.
 */
using CalraTec.V4Driver.PrinterExtension.Helpers.Base;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Helpers
{
    /// <summary>
    /// ボタンビヘイビア
    /// </summary>
    internal class ButtonBehavior : BehaviorBase<Button>
    {
        /// <summary>
        /// Defaults to false; WPF runs OnAttachOnDetach only when the value actually changes, so
        /// setting true twice does not subscribe twice.
        /// </summary>
        public static readonly DependencyProperty AttachedProperty =
            DependencyProperty.RegisterAttached("AttachedProperty", typeof(bool), typeof(ButtonBehavior), new PropertyMetadata(false, OnAttachOnDetach));




        #region コントロールイベント

        //コントロールClickイベント
        protected static void OnClick(object sender, RoutedEventArgs e)
        {
            // Reaches a parameterless DataContext method named OnClick.
            DelegateToViewModel(sender, MethodBase.GetCurrentMethod().Name);
        }

        #endregion

        #region 共通処理

        protected static void OnAttachOnDetach(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var control = obj as Button;
            if (control != null)
            {
                // Reads the new value from the control itself; objects that are not a Button are
                // ignored.
                if (GetAttachedProperty(control))
                    OnAttach(control);
                else
                    OnDetach(control);
            }
        }

        protected static void OnAttach(Button control)
        {
            control.LostFocus += OnLostFocus;
            control.PreviewKeyDown += OnPreviewKeyDown;
            control.Click += OnClick;
        }

        protected static void OnDetach(Button control)
        {
            control.LostFocus -= OnLostFocus;
            control.PreviewKeyDown -= OnPreviewKeyDown;
            control.Click -= OnClick;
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
