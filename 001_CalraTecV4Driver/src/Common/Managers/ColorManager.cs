/*
 * Provides two static helpers that return the current WPF system colors for the window background
 * and the inactive caption as text, in the "#AARRGGBB" form produced by Color.ToString.
 */
using System.Runtime.CompilerServices;
using CalraTec.V4Driver.Common.Managers.Base;
using CalraTec.V4Driver.Common.Managers;
using V4DriverCommon = CalraTec.V4Driver.Common;
using System.Windows;

namespace CalraTec.V4Driver.Common.Managers
{
    /// <summary>
    /// カラー管理マネージャー
    /// </summary>
    /// <remarks>各色を入れておくために使用する</remarks>
    internal class ColorManager : ManagerBase
    {
        /// <summary>
        /// ウィンドウのカラー（白系）取得
        /// </summary>
        /// <returns>カラー</returns>
        public static string GetWindowColor()
        {
            // No instance state is used, so this can be called without creating the manager.
            return SystemColors.WindowColor.ToString();
        }

        /// <summary>
        /// ウィンドウのカラー（グレー系）取得
        /// </summary>
        /// <returns>カラー</returns>
        public static string GetHiddenColor()
        {
            return SystemColors.InactiveCaptionColor.ToString();
        }
    }
}
