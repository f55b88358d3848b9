/*
 * Converts the paper reduction method enum to its schema name and back using one static table
 * indexed by the enum's integer value. Index 0 is an empty string that serves as the fallback in
 * both directions.
 */
using CalraTec.V4Driver.Common.Managers;
using System;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// 用紙縮小方法列挙型
    /// </summary>
    internal static class ReductionMethodSNExt
    {
        /// <summary>
        /// スキーマ名
        /// </summary>
        private static string[] ReductionMethodSNs =
            { "",
              "Standard",
              "Style1",
              "ObjectUnit",
              "PageUnit"};

        /// <summary>
        /// 用紙縮小方法をスキーマ名にして返す
        /// </summary>
        /// <param name="reductionMethodSN">用紙縮小方法</param>
        /// <returns>用紙縮小方法スキーマ名</returns>
        public static string GetString(this ReductionMethodSN reductionMethodSN)
        {
            var retStr = ReductionMethodSNs[0];

            try
            {
                // A value of 3 gives "ObjectUnit". A value outside 0 to 4 throws, is logged, and
                // leaves the empty string.
                retStr = ReductionMethodSNs[(int)reductionMethodSN];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return retStr;
        }

        /// <summary>
        /// スキーマ名から用紙縮小方法IDを返す
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>用紙縮小方法列挙型</returns>
        public static ReductionMethodSN GetEnum(string schemaName)
        {
            int iLossIDs = 0;
            // Linear, case-sensitive search: "PageUnit" returns 4. An unknown name runs the
            // counter up to the table length, which the check below logs and turns into 0.
            foreach (string nextID in ReductionMethodSNs)
            {
                if (object.Equals(nextID, schemaName))
                {
                    break;
                }
                iLossIDs++;
            }

            if (ReductionMethodSNs.Length == iLossIDs)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", iLossIDs, LogEnum.ERROR);

                //念のため初期値を設定
                iLossIDs = 0;
            }

            return (ReductionMethodSN)iLossIDs;
        }
    }
}
