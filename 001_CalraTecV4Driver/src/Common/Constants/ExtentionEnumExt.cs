/*
 * Converts ExtentionEnum values to and from file extension strings through one ordered table whose
 * positions are the enum's integer values. GetString indexes the table, and GetEnum scans it for
 * an exact match. Either direction falls back to position 0, an empty string.
 */
using System;

namespace CalraTec.V4Driver.Common.Constants
{
    using System.Diagnostics.CodeAnalysis;
    using CalraTec.V4Driver.Common.Managers;

    /// <summary>
    /// ExtentionEnumの拡張クラス
    /// </summary>
    internal static class ExtentionEnumExt
    {
        /// <summary>
        /// 拡張子
        /// </summary>
        private static string[] ExtentionEnums = { string.Empty, ".txt", ".xml", ".log", ".dll" };

        /// <summary>
        /// ExtentionEnumからStringに変換
        /// </summary>
        /// <param name="extentionEnum">
        /// 拡張子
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
        public static string GetString(this ExtentionEnum extentionEnum)
        {
            // Out-of-range values return an empty string after the exception is logged. For
            // example, 2 gives ".xml".
            var rtn = ExtentionEnums[0];

            try
            {
                rtn = ExtentionEnums[(int)extentionEnum];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR, 0);
            }

            return rtn;
        }

        /// <summary>
        /// ExtentionEnum for extentionName
        /// </summary>
        /// <param name="extentionName">
        /// extentionName
        /// </param>
        /// <returns>
        /// ExtentionEnum for extentionName
        /// </returns>
        public static ExtentionEnum GetEnum(string extentionName)
        {
            var num = 0;

            foreach (var str in ExtentionEnums)
            {
                // The comparison includes the leading dot and is case-sensitive, so ".log" matches
                // at num = 3 but "log" or ".LOG" does not.
                if (object.Equals(str, extentionName))
                {
                    break;
                }

                num++;
            }

            if (ExtentionEnums.Length == num)
            {
                // A miss logs the requested extension and the final count, which then equals the
                // table length of 5.
                LogManager.Log(LogMessage.MSG128, 0);
                LogManager.Log("ExtentionName", extentionName, LogEnum.ERROR, 1);
                LogManager.Log("Count", num, LogEnum.ERROR, 1);

                // Unmatched input becomes value 0, whose string is empty.
                num = 0;
            }

            return (ExtentionEnum)num;
        }
    }
}
