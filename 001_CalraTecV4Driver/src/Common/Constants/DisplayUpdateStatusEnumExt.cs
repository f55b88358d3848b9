/*
 * Maps a DisplayUpdateStatusEnum value to a bool through a four-entry table indexed by its integer
 * value; values 0 and 2 give true.
 */
using System;

namespace CalraTec.V4Driver.Common.Constants
{
    using CalraTec.V4Driver.Common.Managers;

    /// <summary>
    /// DisplayUpdateStatusEnumの拡張クラス
    /// </summary>
    internal static class DisplayUpdateStatusEnumExt
    {
        /// <summary>
        /// 表示更新対象フラグ
        /// </summary>
        private static bool[] DisplayUpdateStatusEnums = { true, false, true, false };

        /// <summary>
        /// DisplayUpdateStatusEnumからboolに変換
        /// </summary>
        /// <param name="displayUpdateStatusEnum">
        /// 表示更新対象フラグ
        /// </param>
        /// <returns>
        /// 変換後の値
        /// </returns>
        public static bool GetBool(this DisplayUpdateStatusEnum displayUpdateStatusEnum)
        {
            // Entry 0 is true, so an out-of-range value falls back to true after the exception is
            // logged, where the other flag tables here fall back to false.
            var rtn = DisplayUpdateStatusEnums[0];

            try
            {
                // bool:boolから変換
                rtn = DisplayUpdateStatusEnums[(int)displayUpdateStatusEnum];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR, 0);
            }

            return rtn;
        }
    }
}
