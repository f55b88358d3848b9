/*
 * Maps an AttributeEnum value to its attribute name by using the enum's integer value as an index
 * into a fixed array, so the array order must match the enum declaration.
 */
using System;

namespace CalraTec.V4Driver.Common.Constants
{
    using CalraTec.V4Driver.Common.Managers;

    /// <summary>
    /// AttributeEnumの拡張クラス
    /// </summary>
    internal static class AttributeEnumExt
    {
        /// <summary>
        /// 属性名配列(AttributeEnumと同じ順番)。xsi:type はネームスペースをXNameで指定するので "type"
        /// </summary>
        private static string[] AttributeEnums =
        {
            "",
            "name",
            "constrained",
            "type",
            "xmlns"
        };

        /// <summary>
        /// 属性文字列取得
        /// </summary>
        /// <param name="attributeEnum">Attribute種類</param>
        /// <returns>属性文字列</returns>
        public static string GetString(this AttributeEnum attributeEnum)
        {
            // The entry at GlobalVarDefine.INIT_INT is the fallback, so an unknown value still
            // returns a name instead of throwing.
            string retString = AttributeEnums[GlobalVarDefine.INIT_INT];

            try
            {
                // A value past the array's end throws IndexOutOfRangeException, which is logged
                // and leaves the fallback in place.
                retString = AttributeEnums[(int)attributeEnum];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return retString;
        }
    }
}
