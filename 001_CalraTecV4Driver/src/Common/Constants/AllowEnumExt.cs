/*
 * Maps an AllowEnum value to a bool by using its integer value as an index into a fixed
 * three-entry table, and falls back to the first entry when the value has no slot.
 */
using System;

namespace CalraTec.V4Driver.Common.Constants
{
    using CalraTec.V4Driver.Common.Managers;

    /// <summary>
    /// AllowEnumの拡張クラス
    /// </summary>
    public static class AllowEnumExt
    {
        /// <summary>
        /// 許可フラグ
        /// </summary>
        private static bool[] AllowEnums = { false, true, false };

        /// <summary>
        /// AllowEnumからboolに変換
        /// </summary>
        /// <param name="allowEnum">
        /// 許可フラグ
        /// </param>
        /// <returns>
        /// 変換後の値
        /// </returns>
        public static bool GetBool(this AllowEnum allowEnum)
        {
            // Preset to entry 0 (false) so that an out-of-range value still yields false. For
            // example, value 1 gives true and value 3 gives false.
            var rtn = AllowEnums[0];

            try
            {
                // bool:boolから変換
                rtn = AllowEnums[(int)allowEnum];
            }
            catch (Exception e)
            {
                // The exception is logged at ERROR level and swallowed, so the caller receives the
                // preset value.
                LogManager.Log(e, LogEnum.ERROR, 0);
            }

            return rtn;
        }
    }
}
