/*
 * Maps a CloseEnum value to a bool by indexing a three-entry table with its integer value; only
 * value 2 gives true.
 */
using System;

namespace CalraTec.V4Driver.Common.Constants
{
    using CalraTec.V4Driver.Common.Managers;

    /// <summary>
    /// CloseEnumの拡張クラス
    /// </summary>
    internal static class CloseEnumExt
    {
        /// <summary>
        /// ウィンドウを閉じる
        /// </summary>
        private static bool[] CloseEnums = { false, false, true };

        /// <summary>
        /// CloseEnumからboolに変換
        /// </summary>
        /// <param name="closeEnum">
        /// ウィンドウを閉じる
        /// </param>
        /// <returns>
        /// 変換後の値
        /// </returns>
        public static bool GetBool(this CloseEnum closeEnum)
        {
            // Entry 0 (false) is the result when the index is out of range and the lookup below
            // throws. The exception is logged and swallowed.
            var rtn = CloseEnums[0];

            try
            {
                // bool:boolから変換
                rtn = CloseEnums[(int)closeEnum];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR, 0);
            }

            return rtn;
        }
    }
}
