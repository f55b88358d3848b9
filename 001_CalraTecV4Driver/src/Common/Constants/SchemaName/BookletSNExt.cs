/*
 * Maps BookletSN values to booklet schema option names and back, relying on the array order
 * matching the enum's integer values.
 */
using CalraTec.V4Driver.Common.Managers;
using System;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// 小冊子列挙型
    /// </summary>
    internal static class BookletSNExt
    {
        /// <summary>
        /// スキーマ名(BookletSNと同じ順番)
        /// </summary>
        private static string[] BookletSNs =
            { "",
             "None",
             "BookletStandard",
             "FullImage"};

        /// <summary>
        /// 小冊子をスキーマ名にして返す
        /// </summary>
        /// <param name="bookletSN">小冊子列挙型</param>
        /// <returns>小冊子スキーマ名</returns>
        public static string GetString(this BookletSN bookletSN)
        {
            var retStr = BookletSNs[0];

            try
            {
                // Indexes by the enum's integer value. A value past the last entry throws, is
                // logged, and the first entry is returned instead.
                retStr = BookletSNs[(int)bookletSN];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return retStr;
        }

        /// <summary>
        /// スキーマ名から小冊子IDを返す
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>小冊子列挙型(該当なしはINIT)</returns>
        public static BookletSN GetEnum(string schemaName)
        {
            int iLossIDs = 0;
            // This is not an extension method, so callers write BookletSNExt.GetEnum(name). The
            // loop counts positions until an exact, case-sensitive match; "FullImage" stops at 3.
            foreach (string nextID in BookletSNs)
            {
                if (object.Equals(nextID, schemaName))
                {
                    break;
                }
                iLossIDs++;
            }

            // Reaching 4, the array length, means no match. After logging, the index is reset so
            // the zero-valued member is returned.
            if (BookletSNs.Length == iLossIDs)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", iLossIDs, LogEnum.ERROR);

                //念のため初期値を設定
                iLossIDs = 0;
            }

            return (BookletSN)iLossIDs;
        }
    }
}
