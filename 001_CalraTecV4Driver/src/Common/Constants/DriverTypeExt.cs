/*
 * Converts DriverType values to and from driver name strings through one ordered table, where each
 * entry's position is the enum's integer value. GetString indexes the table, and GetEnum scans it
 * for an exact match. Both fall back to position 0, whose entry is an empty string.
 */
using System;

namespace CalraTec.V4Driver.Common.Constants
{
    using System.Diagnostics.CodeAnalysis;
    using CalraTec.V4Driver.Common.Managers;

    /// <summary>
    /// DriverTypeの拡張クラス
    /// </summary>
    internal static class DriverTypeExt
    {
        /// <summary>
        /// ドライバー名称
        /// </summary>
        private static string[] DriverTypes = { string.Empty, "Prin", "SU05", "SU06" };

        /// <summary>
        /// DriverTypeからStringに変換
        /// </summary>
        /// <param name="driverType">
        /// ドライバー名称
        /// </param>
        /// <returns>
        /// 変換後の値
        /// </returns>
        [SuppressMessage(
                      "StyleCopPlus.StyleCopPlusRules",
                      "SP2101:MethodMustNotContainMoreThanOneEmptyLine",
                      Justification = "Reviewed.")]
        [SuppressMessage(
                        "StyleCopPlus.StyleCopPlusRules",
                        "SP1103:CodeMustNotContainMultipleWhitespaceInARow",
                        Justification = "Reviewed.")]
        public static string GetString(this DriverType driverType)
        {
            // An out-of-range value leaves this empty string as the result. For example, 2 gives
            // "SU05".
            var rtn = DriverTypes[0];

            try
            {
                rtn = DriverTypes[(int)driverType];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR, 0);
            }

            return rtn;
        }

        /// <summary>
        /// driverType for enumStr
        /// </summary>
        /// <param name="enumStr">
        /// enumStr
        /// </param>
        /// <returns>
        /// driverType for enumStr
        /// </returns>
        public static DriverType GetEnum(string enumStr)
        {
            var num = 0;

            foreach (var str in DriverTypes)
            {
                // Exact, case-sensitive comparison: "SU06" stops at num = 3, while "su06" or null
                // matches nothing.
                if (object.Equals(str, enumStr))
                {
                    break;
                }

                num++;
            }

            // num equals the table length only when no entry matched.
            if (DriverTypes.Length == num)
            {
                // The requested text and the final count are logged as detail lines under the
                // MSG128 entry.
                LogManager.Log(LogMessage.MSG128, 0);
                LogManager.Log("Schema", enumStr, LogEnum.ERROR, 1);
                LogManager.Log("Count", num, LogEnum.ERROR, 1);

                // Unmatched text becomes value 0, the same as an empty string.
                num = 0;
            }

            return (DriverType)num;
        }
    }
}
