/*
 * Converts between IsEnabledEnum and bool in both directions. ToIsEnabled indexes a two-entry
 * table by the enum's integer value, and ToIsEnabledEnum picks ACTIVE or NON_ACTIVE from a plain
 * bool.
 */
using System;

namespace CalraTec.V4Driver.Common.Constants
{
    using CalraTec.V4Driver.Common.Managers;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// IsEnabledEnumの拡張クラス
    /// </summary>
    internal static class IsEnabledEnumExt
    {
        /// <summary>
        /// 活性状態初期値
        /// </summary>
        private static bool[] IsEnabledEnums = { false, true };

        /// <summary>
        /// IsEnabledEnumからboolに変換
        /// </summary>
        /// <param name="isEnabledEnum">
        /// 活性状態初期値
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
        public static bool ToIsEnabled(this IsEnabledEnum isEnabledEnum)
        {
            // Preset to false so that an out-of-range value returns false after the exception is
            // logged. For example, 1 gives true.
            var rtn = IsEnabledEnums[0];

            try
            {
                // bool:boolから変換
                rtn = IsEnabledEnums[(int)isEnabledEnum];
            }
            catch (Exception e)
            {
                // The exception is logged at ERROR level and swallowed, so the caller receives the
                // preset false.
                LogManager.Log(e, LogEnum.ERROR, 0);
            }

            return rtn;
        }

        /// <summary>
        /// boolからIsEnabledEnumに変換
        /// </summary>
        /// <param name="isEnabled">
        /// 活性状態初期値
        /// </param>
        /// <returns>
        /// 活性状態初期値
        /// </returns>
        public static IsEnabledEnum ToIsEnabledEnum(bool isEnabled)
        {
            // ToIsEnabledEnum is not an extension on bool, so it is called through the class name.
            // A false argument leaves NON_ACTIVE.
            var isEnabledEnum = IsEnabledEnum.NON_ACTIVE;
            
            if (isEnabled)
            {
                isEnabledEnum = IsEnabledEnum.ACTIVE;
            }

            return isEnabledEnum;
        }
    }
}
