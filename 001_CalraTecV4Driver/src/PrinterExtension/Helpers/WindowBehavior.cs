using System;
using System.Runtime.InteropServices;

namespace CalraTec.V4Driver.PrinterExtension.Helpers
{
    /// <summary>
    /// ウィンドウビヘイビア
    /// </summary>
    internal static class WindowBehavior
    {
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
