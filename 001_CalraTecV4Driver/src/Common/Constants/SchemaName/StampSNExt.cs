/*
 * Maps the stamp enum to the schema names "None" and "Watermark", and back, through one static
 * table indexed by the enum's integer value. An empty string at index 0 is the fallback.
 */
using CalraTec.V4Driver.Common.Managers;
using System;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// スタンプ列挙型
    /// </summary>
    internal static class StampSNExt
    {
        /// <summary>
        /// スキーマ名
        /// </summary>
        private static string[] StampSNs =
            { "",
             "None",
             "Watermark"};

        /// <summary>
        /// スタンプをスキーマ名にして返す
        /// </summary>
        /// <param name="stampSN">スタンプ列挙型</param>
        /// <returns>スタンプスキーマ名</returns>
        public static string GetString(this StampSN stampSN)
        {
            var retStr = StampSNs[0];
            
            try
            {
                // Values 1 and 2 give "None" and "Watermark". Anything outside 0 to 2 throws, is
                // logged, and the empty string is returned.
                retStr = StampSNs[(int)stampSN];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return retStr;
        }

        /// <summary>
        /// スキーマ名からスタンプIDを返す
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>スタンプ列挙型</returns>
        public static StampSN GetEnum(string schemaName)
        {
            int iLossIDs = 0;
            // Stops at the first exact match, so "Watermark" returns 2. Input that matches
            // nothing, such as null or "watermark", is logged below and returns 0.
            foreach (string nextID in StampSNs)
            {
                if (object.Equals(nextID, schemaName))
                {
                    break;
                }
                iLossIDs++;
            }

            if (StampSNs.Length == iLossIDs)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", iLossIDs, LogEnum.ERROR);

                //念のため初期値を設定
                iLossIDs = 0;
            }

            return (StampSN)iLossIDs;
        }
    }
}
