/*
 * Converts ColorMode values to and from their schema names through one ordered table, where each
 * entry's position is the enum's integer value. GetString indexes the table, and GetEnum scans it
 * for an exact match. Both fall back to position 0, which holds an empty string.
 */
using System;

namespace CalraTec.V4Driver.Common.Constants
{
    using CalraTec.V4Driver.Common.Managers;

    /// <summary>
    /// ColorModeの拡張クラス
    /// </summary>
    internal static class ColorModeExt
    {
        /// <summary>
        /// カラーモード
        /// </summary>
        private static string[] ColorModes = { string.Empty, "Color", "Monochrome" };

        /// <summary>
        /// ColorModeからStringに変換
        /// </summary>
        /// <param name="colorMode">
        /// カラーモード
        /// </param>
        /// <returns>
        /// 変換後の値
        /// </returns>
        public static string GetString(this ColorMode colorMode)
        {
            // An out-of-range value returns string.Empty after the exception is logged. For
            // example, 1 gives "Color".
            var rtn = ColorModes[0];

            try
            {
                rtn = ColorModes[(int)colorMode];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR, 0);
            }

            return rtn;
        }

        /// <summary>
        /// ColorMode for schemaName
        /// </summary>
        /// <param name="schemaName">
        /// schemaName
        /// </param>
        /// <returns>
        /// ColorMode for schemaName
        /// </returns>
        public static ColorMode GetEnum(string schemaName)
        {
            var num = 0;

            foreach (var str in ColorModes)
            {
                // Case-sensitive match: "Monochrome" stops the loop with num = 2. An empty string
                // matches entry 0, while null matches nothing and falls through to the miss
                // branch.
                if (object.Equals(str, schemaName))
                {
                    break;
                }

                num++;
            }

            if (ColorModes.Length == num)
            {
                LogManager.Log(LogMessage.MSG128, 0);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR, 1);
                LogManager.Log("Count", num, LogEnum.ERROR, 1);

                // No match maps to value 0, the same value an empty name gives.
                num = 0;
            }

            return (ColorMode)num;
        }
    }
}
