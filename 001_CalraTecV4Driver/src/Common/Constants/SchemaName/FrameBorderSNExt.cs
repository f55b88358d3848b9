/*
 * Converts FrameBorderSN values to On/Off schema option names and back, and also derives a value
 * from a check state. The name array is indexed by the enum's integer value, so its order must
 * follow the enum.
 */
using CalraTec.V4Driver.Common.Managers;
using System;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// 枠線列挙型
    /// </summary>
    internal static class FrameBorderSNExt
    {
        /// <summary>
        /// スキーマ名(FrameBorderSNと同じ順番)
        /// </summary>
        private static string[] FrameBorderSNs =
            { "",
             "On",
             "Off"};

        /// <summary>
        /// 枠線をスキーマ名にして返す
        /// </summary>
        /// <param name="frameBorderSN">枠線列挙型</param>
        /// <returns>枠線スキーマ名</returns>
        public static string GetString(this FrameBorderSN frameBorderSN)
        {
            var retStr = FrameBorderSNs[0];

            try
            {
                // An out-of-range value throws inside the try block, is logged, and the first
                // entry is returned.
                retStr = FrameBorderSNs[(int)frameBorderSN];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return retStr;
        }

        /// <summary>
        /// スキーマ名から枠線IDを返す
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>枠線列挙型(該当なしはINIT)</returns>
        public static FrameBorderSN GetEnum(string schemaName)
        {
            int iLossIDs = 0;
            // Counts positions until an exact, case-sensitive match: "Off" stops at 2, while "off"
            // matches nothing.
            foreach (string nextID in FrameBorderSNs)
            {
                if (object.Equals(nextID, schemaName))
                {
                    break;
                }
                iLossIDs++;
            }

            // A count of 3 equals the array length and means no match. After logging, the count
            // becomes 0 before the cast.
            if (FrameBorderSNs.Length == iLossIDs)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", iLossIDs, LogEnum.ERROR);

                //念のため初期値を設定
                iLossIDs = 0;
            }

            return (FrameBorderSN)iLossIDs;
        }

        /// <summary>
        /// チェック状態から枠線IDを返す
        /// </summary>
        /// <param name="isCheckedEnum">チェック状態</param>
        /// <returns>枠線列挙型(CHECKEDはON、それ以外はOFF)</returns>
        public static FrameBorderSN GetEnum(IsCheckedEnum isCheckedEnum)
        {
            // Starting from OFF means any check state other than CHECKED, including undefined
            // values, maps to OFF rather than to the zero-valued member.
            var frameBorderSN = FrameBorderSN.OFF;

            if (isCheckedEnum == IsCheckedEnum.CHECKED)
            {
                frameBorderSN = FrameBorderSN.ON;
            }

            return frameBorderSN;
        }
    }
}
