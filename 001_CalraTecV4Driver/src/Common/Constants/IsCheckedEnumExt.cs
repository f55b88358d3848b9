/*
 * Converts IsCheckedEnum values to and from bool, nullable bool, the strings "Off"/"On" and the
 * decimal text of the enum's integer value. The bool and "Off"/"On" directions use two tables
 * indexed by the integer value and fall back to entry 0 on an out-of-range value. The reverse
 * conversions test only for the checked form and return NON_CHECKED for anything else, so every
 * unrecognised input reads as unchecked.
 */
using System;

namespace CalraTec.V4Driver.Common.Constants
{
    using System.Diagnostics.CodeAnalysis;
    using CalraTec.V4Driver.Common.Managers;

    /// <summary>
    /// IsCheckedEnumの拡張クラス
    /// </summary>
    internal static class IsCheckedEnumExt
    {
        /// <summary>
        /// チェック状態初期値
        /// </summary>
        private static bool[] IsCheckedEnumsBool = { false, true };

        /// <summary>
        /// 印刷結果初期値
        /// </summary>
        private static string[] IsCheckedEnumsString = { "Off", "On" };

        /// <summary>
        /// IsCheckedEnumからboolに変換
        /// </summary>
        /// <param name="isCheckedEnum">
        /// チェック状態初期値
        /// </param>
        /// <returns>
        /// 変換後の値
        /// </returns>
        public static bool ToIsChecked(this IsCheckedEnum isCheckedEnum)
        {
            // Out-of-range values fall back to false. For example, 1 gives true.
            var rtn = IsCheckedEnumsBool[0];

            try
            {
                // bool:boolから変換
                rtn = IsCheckedEnumsBool[(int)isCheckedEnum];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR, 0);
            }

            return rtn;
        }

        /// <summary>
        /// Nullable boolからIsCheckedEnumに変換
        /// </summary>
        /// <param name="isChecked">
        /// Nullable bool
        /// </param>
        /// <returns>
        /// 変換後の値
        /// </returns>
        public static IsCheckedEnum ToIsCheckedEnum(this bool? isChecked)
        {
            var resultStatus = IsCheckedEnum.NON_CHECKED;

            // object.Equals boxes the nullable, so only a non-null true matches; null and false
            // both give NON_CHECKED.
            if (object.Equals(isChecked, true))
            {
                resultStatus = IsCheckedEnum.CHECKED;
            }
            
            return resultStatus;
        }

        /// <summary>
        /// IsCheckedEnumからStringに変換
        /// </summary>
        /// <param name="isCheckedEnum">
        /// 印刷結果初期値
        /// </param>
        /// <returns>
        /// 変換後の値
        /// </returns>
        public static string GetString(this IsCheckedEnum isCheckedEnum)
        {
            // Entry 0 is "Off", which is returned when the index has no slot.
            var rtn = IsCheckedEnumsString[0];

            try
            {
                rtn = IsCheckedEnumsString[(int)isCheckedEnum];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR, 0);
            }

            return rtn;
        }

        /// <summary>
        /// StringからIsCheckedEnumに変換
        /// </summary>
        /// <param name="schemaName">
        /// スキーマ名
        /// </param>
        /// <returns>
        /// 変換後の値
        /// </returns>
        public static IsCheckedEnum ToIsCheckedEnum(string schemaName)
        {
            var resultStatus = IsCheckedEnum.NON_CHECKED;

            // The match is exact and case-sensitive: only the text that CHECKED.GetString()
            // returns matches, so "on", " On", empty and null all give NON_CHECKED. The whitespace
            // test short-circuits before the comparison.
            if (!string.IsNullOrWhiteSpace(schemaName) &&
                 object.Equals(IsCheckedEnum.CHECKED.GetString(), schemaName))
            {
                resultStatus = IsCheckedEnum.CHECKED;
            }

            return resultStatus;
        }

        /// <summary>
        /// IsCheckedEnumからString(int値)に変換
        /// </summary>
        /// <param name="isCheckedEnum">
        /// チェック状態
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
        public static string EnumToString(this IsCheckedEnum isCheckedEnum)
        {
            // Produces the decimal text of the underlying integer, not the "Off"/"On" words that
            // GetString returns.
            return ((int)isCheckedEnum).ToString();
        }

        /// <summary>
        /// stringからIsCheckedEnumに変換
        /// </summary>
        /// <param name="str">
        /// チェック状態
        /// </param>
        /// <returns>
        /// 変換後の値
        /// </returns>
        public static IsCheckedEnum GetEnum(string str)
        {
            // 初期化
            var result = IsCheckedEnum.NON_CHECKED;

            // 名前から列挙型に変換
            if (object.Equals(IsCheckedEnum.CHECKED.EnumToString(), str))
            {
                // Set only when str is exactly the decimal text of CHECKED; words such as "On",
                // and null, stay NON_CHECKED.
                result = IsCheckedEnum.CHECKED;
            }

            return result;
        }
    }
}
