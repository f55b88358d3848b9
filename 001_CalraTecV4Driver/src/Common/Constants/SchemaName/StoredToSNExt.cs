/*
 * Converts the storage destination enum to and from its schema names "QuickFolder" and
 * "MainFolder" through a static table indexed by the enum's integer value. An empty string at
 * index 0 is the fallback.
 */
using CalraTec.V4Driver.Common.Managers;
using System;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// 保存先列挙型
    /// </summary>
    internal static class StoredToSNExt
    {
        /// <summary>
        /// スキーマ名
        /// </summary>
        private static string[] StoredToSNs =
            { "",
              "QuickFolder",
              "MainFolder"};

        /// <summary>
        /// 保存先をスキーマ名にして返す
        /// </summary>
        /// <param name="storedToSN">保存先</param>
        /// <returns>保存先スキーマ名</returns>
        public static string GetString(this StoredToSN storedToSN)
        {
            var retStr = StoredToSNs[0];

            try
            {
                // A value of 1 gives "QuickFolder" and 2 gives "MainFolder". Any value outside 0
                // to 2 throws, is logged, and yields the empty string.
                retStr = StoredToSNs[(int)storedToSN];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return retStr;
        }

        /// <summary>
        /// スキーマ名から保存先IDを返す
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>保存先列挙型</returns>
        public static StoredToSN GetEnum(string schemaName)
        {
            int iLossIDs = 0;
            // Case-sensitive search: "MainFolder" returns 2. An unmatched name, null included,
            // runs the counter to 3, is logged below, and is returned as 0.
            foreach (string nextID in StoredToSNs)
            {
                if (object.Equals(nextID, schemaName))
                {
                    break;
                }
                iLossIDs++;
            }

            if (StoredToSNs.Length == iLossIDs)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", iLossIDs, LogEnum.ERROR);

                //念のため初期値を設定
                iLossIDs = 0;
            }

            return (StoredToSN)iLossIDs;
        }
    }
}
