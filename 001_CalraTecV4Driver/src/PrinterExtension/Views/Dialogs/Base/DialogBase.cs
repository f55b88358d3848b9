/*
 * Base window for dialogs. It ties the window's lifetime to DisplayUpdateManager and to its
 * ViewModel, and reshapes the native frame through User32. DisplayUpdateManager.UpdateStatus is
 * set to UPDATING on Initialized and back to WAITING on Loaded and Closing. Closing is passed to
 * the DataContext's OnClosing, and a CloseWindow binding lets the ViewModel close the dialog until
 * the window has closed. Once the native handle exists, the window style is rewritten, the icons
 * are removed and the frame is redrawn.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media;
using CalraTec.V4Driver.Common.Constants;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.PrinterExtension.Extention;
using CalraTec.V4Driver.PrinterExtension.Helpers;
using CalraTec.V4Driver.PrinterExtension.Managers;

namespace CalraTec.V4Driver.PrinterExtension.Views.Dialogs.Base
{
    /// <summary>
    /// Dialogs derive from this class. The DataContext must provide a CloseWindow property for the
    /// binding and an OnClosing method for the late-bound call.
    /// </summary>
    public class DialogBase : Window
    {
        /// <summary>
        /// These are standard Win32 window-style, message and SetWindowPos flag values passed to
        /// the User32 imports below.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_DLGMODALFRAME = 0x00000001;
        private const uint DS_SETFONT = 0x40;
        private const uint DS_MODALFRAME = 0x80;
        private const uint WS_SYSMENU = 0x00080000;
        private const uint WS_CAPTION = 0x00C00000;
        private const uint WM_SETICON = 0x0080;
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_FRAMECHANGED = 0x0020;
        private const uint WS_POPUP = 0x80000000;
        private const int WS_EX_CONTEXTHELP = 0x00000400;

        [DllImport("User32.dll", EntryPoint = "GetWindowLong")]
        private static extern uint GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("User32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, uint dwNewLong);

        [DllImport("User32.dll", EntryPoint = "SetWindowPos")]
        private static extern bool SetWindowPos(IntPtr hwnd, IntPtr hwndInsertAfter, int x, int y, int width,
            int height, uint flags);

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Constructor
        /// </summary>
        public DialogBase()
        {
            // The dialog's font family is taken from the System.Drawing default font, so the WPF
            // text uses the same family name as that default.
            var name = System.Drawing.SystemFonts.DefaultFont.FontFamily.Name;
            FontFamily = new FontFamily(name);

            // 画面イベントの登録
            Initialized += WindowInitialized;
            // WPF raises Initialized before Loaded, so UpdateStatus stays UPDATING from
            // initialization until the window is loaded.
            Loaded += WindowLoaded;
            Closing += WindowClosing;
            Closed += WindowClosed;

            // ViewModelのCloseWindowがtrueになったらダイアログを閉じる
            SetBinding(WindowBehavior.CloseWindowProperty, new Binding("CloseWindow"));
        }

        /// <summary>
        /// WindowClosedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WindowClosed(object sender, EventArgs e)
        {
            // 閉じたダイアログはViewModel(シングルトン)のCloseWindowを受けない
            BindingOperations.ClearBinding(this, WindowBehavior.CloseWindowProperty);
        }

        /// <summary>
        /// WindowClosingイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // フォーカスをクリアする
            MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));

            // 画面更新状態をWAITINGにする
            DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnum.WAITING.GetBool();

            // ViewModelの閉じられるときの処理
            dynamic viewModel = DataContext;
            // OnClosing receives the CancelEventArgs itself, so setting Cancel in the ViewModel
            // keeps the window open. A null DataContext, or one without OnClosing, throws
            // RuntimeBinderException.
            viewModel.OnClosing(e);
        }

        /// <summary>
        /// Loadedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            // 画面更新状態をWAITINGにする
            DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnum.WAITING.GetBool();
        }

        /// <summary>
        /// Initializedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WindowInitialized(object sender, EventArgs e)
        {
            // 画面更新状態をUPDATINGにする
            DisplayUpdateManager.UpdateStatus = DisplayUpdateStatusEnum.UPDATING.GetBool();
        }
        /// <summary>
        /// Runs once the native window exists, because WindowInteropHelper has no handle to return
        /// before this point.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            var hwnd = new WindowInteropHelper(this).Handle;

            LogManager.Log($"OnSourceInitialized() hwnd", (int)hwnd, LogEnum.INFO, 1);

            // ×ボタンを非表示にする
            var windowStyleEx = GetWindowLong(hwnd, GWL_EXSTYLE);
            SetWindowLong(hwnd, GWL_EXSTYLE, windowStyleEx | WS_EX_DLGMODALFRAME);

            var windowStyle = GetWindowLong(hwnd, GWL_STYLE);
            // This assigns the style outright instead of OR-ing it with the current value. Any
            // style bits other than these four, such as minimize or maximize boxes, are dropped.
            SetWindowLong(hwnd, GWL_STYLE, DS_SETFONT | DS_MODALFRAME | WS_SYSMENU | WS_CAPTION);

            // WM_SETICON with wParam 0 addresses the small icon and 1 the big icon. A zero lParam
            // clears each one.
            SendMessage(hwnd, WM_SETICON, IntPtr.Zero, IntPtr.Zero);
            SendMessage(hwnd, WM_SETICON, new IntPtr(1), IntPtr.Zero);

            // SWP_FRAMECHANGED makes Windows recalculate the frame so the new styles take effect.
            // NOMOVE, NOSIZE and NOZORDER keep position, size and z-order, so the zero coordinates
            // are ignored.
            SetWindowPos(hwnd, IntPtr.Zero, 0, 0, 0, 0,
                SWP_FRAMECHANGED | SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER);
        }
    }
}
