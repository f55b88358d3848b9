/*
 * Converts DocumentCollateSN values to collate schema option names and back, using the enum's
 * integer value as the array position in both directions.
 */
using CalraTec.V4Driver.Common.Managers;
using System;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// 部単位列挙型
    /// </summary>
    internal static class DocumentCollateSNExt
    {
        /// <summary>
        /// スキーマ名(DocumentCollateSNと同じ順番)
        /// </summary>
        private static string[] DocumentCollateSNs =
            { "",
             "Collated",
             "Uncollated"};

        /// <summary>
        /// 部単位をスキーマ名にして返す
        /// </summary>
        /// <param name="documentCollateSN">部単位列挙型</param>
        /// <returns>部単位スキーマ名</returns>
        public static string GetString(this DocumentCollateSN documentCollateSN)
        {
            var retStr = DocumentCollateSNs[0];

            try
            {
                // A value outside the three entries throws IndexOutOfRangeException, which is
                // logged, and the first entry is kept as the result.
                retStr = DocumentCollateSNs[(int)documentCollateSN];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return retStr;
        }

        /// <summary>
        /// スキーマ名から部単位IDを返す
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>部単位列挙型(該当なしはINIT)</returns>
        public static DocumentCollateSN GetEnum(string schemaName)
        {
            int iLossIDs = 0;
            // object.Equals compares strings exactly and case-sensitively, and it is false for a
            // null schemaName, so null never matches. "Uncollated" stops the count at 2.
            foreach (string nextID in DocumentCollateSNs)
            {
                if (object.Equals(nextID, schemaName))
                {
                    break;
                }
                iLossIDs++;
            }

            // A count of 3 means every entry was compared without a match. It is logged together
            // with the name and reset, so the cast returns the zero-valued member.
            if (DocumentCollateSNs.Length == iLossIDs)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", iLossIDs, LogEnum.ERROR);

                //念のため初期値を設定
                iLossIDs = 0;
            }

            return (DocumentCollateSN)iLossIDs;
        }
    }
}
