/*
 * Gives WPF windows an attached bool CloseWindow property that closes the window when it turns
 * true, and exposes the user32 SetForegroundWindow call for bringing a window to the front by its
 * handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace CalraTec.V4Driver.PrinterExtension.Helpers
{
    /// <summary>
    /// ウィンドウビヘイビア
    /// </summary>
    internal static class WindowBehavior
    {
        #region 添付プロパティ

        /// <summary>
        /// ViewModelのCloseWindowを受け、trueになったらウィンドウを閉じる
        /// </summary>
        public static readonly DependencyProperty CloseWindowProperty =
            DependencyProperty.RegisterAttached("CloseWindow", typeof(bool), typeof(WindowBehavior), new PropertyMetadata(false, OnCloseWindowChanged));

        /// <summary>
        /// CloseWindow変更時にウィンドウを閉じる
        /// </summary>
        private static void OnCloseWindowChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Only a change to true closes the window, and a reset to false does nothing. The cast
            // assumes the property is attached to a Window; on any other DependencyObject it
            // throws InvalidCastException.
            if ((bool)e.NewValue)
            {
                ((Window)obj).Close();
            }
        }

        #endregion

        #region ウィンドウ操作

        /// <summary>
        /// 指定ウィンドウを前面に表示する
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <returns>前面に表示できた場合true</returns>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        #endregion
    }
}
