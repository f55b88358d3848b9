using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// Lookups index NameSpaceEnums directly by the enum value, so the position of each string
    /// decides what each member returns.
    /// </summary>
    internal static class NameSpaceEnumExt
    {
        /// <summary>
        /// スキーマ名配列
        /// </summary>
        private static string[] NameSpaceEnums =
        {
            "",
            "",
            "psf",
            "xsi",
            "xsd",
            "ns0000",
            "psk"
        };

        /// <summary>
        /// タグ文字列取得
        /// </summary>
        /// <param name="namespaceEnum">NameSpace列挙</param>
        /// <returns>タグ文字列</returns>
        public static string GetString(this NameSpaceEnum namespaceEnum)
        {
            string retString = NameSpaceEnums[GlobalVarDefine.INIT_INT];

            try
            {
                // An out-of-range value is logged and the entry at INIT_INT is returned.
                retString = NameSpaceEnums[(int)namespaceEnum];
            }
            catch (System.Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return retString;
        }
    }
}
