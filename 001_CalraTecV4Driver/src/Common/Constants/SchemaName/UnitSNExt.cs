/*
 * Relates the unit enum to three parallel tables indexed by its integer value: schema names ("mm",
 * "inch", "percent"), plain UnitEnum values and custom UnitEnum values. GetString and GetEnum
 * convert between the enum and its schema name, while GetUnitEnums and GetUnitCustomEnums turn the
 * same enum into a UnitEnum. Index 0 holds the empty name or UnitEnum.NONE as the fallback in
 * every table, so entries at the same index correspond and the tables must keep the same order.
 */
using CalraTec.V4Driver.Common.Managers;
using System;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    /// <summary>
    /// 単位スキーマ名
    /// </summary>
    internal static class UnitSNExt
    {
        /// <summary>
        /// スキーマ名
        /// </summary>
        private static string[] UnitSNs =
                          {"",
                           "mm",
                           "inch",
                           "percent"};

        /// <summary>
        /// 単位列挙型
        /// </summary>
        private static UnitEnum[] UnitEnums =
                           {UnitEnum.NONE,
                            UnitEnum.MILLI,
                            UnitEnum.INCH,
                            UnitEnum.PERCENT};

        /// <summary>
        /// カスタム単位列挙型
        /// </summary>
        private static UnitEnum[] UnitCustomEnums =
                           {UnitEnum.NONE,
                            UnitEnum.MILLI_CUSTOM,
                            UnitEnum.INCH_CUSTOM,
                            UnitEnum.PERCENT};

        /// <summary>
        /// 範囲値をスキーマ名にして返す
        /// </summary>
        /// <param name="unitSN">範囲値列挙型</param>
        /// <returns>範囲値スキーマ名</returns>
        public static string GetString(this UnitSN unitSN)
        {
            var retStr = UnitSNs[0];

            try
            {
                // A value of 2 gives "inch". Values outside 0 to 3 throw, are logged, and give the
                // empty string.
                retStr = UnitSNs[(int)unitSN];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return retStr;
        }

        /// <summary>
        /// スキーマ名から範囲値IDを返す
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>範囲値列挙型</returns>
        public static UnitSN GetEnum(string schemaName)
        {
            int iLossIDs = 0;
            // Exact-match search: "percent" returns 3, while "MM" or any other unmatched name is
            // logged below and returned as 0.
            foreach (string nextID in UnitSNs)
            {
                if (object.Equals(nextID, schemaName))
                {
                    break;
                }
                iLossIDs++;
            }

            if (UnitSNs.Length == iLossIDs)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", iLossIDs, LogEnum.ERROR);

                //念のため初期値を設定
                iLossIDs = 0;
            }

            return (UnitSN)iLossIDs;
        }

        /// <summary>
        /// 単位値を返す
        /// </summary>
        /// <param name="unitSN">単位スキーマ名</param>
        /// <returns>単位値</returns>
        public static UnitEnum GetUnitEnums(this UnitSN unitSN)
        {
            UnitEnum unitEnum = UnitEnums[0];
            try
            {
                // A value of 1 gives MILLI. An out-of-range value falls back to NONE after
                // logging.
                unitEnum = UnitEnums[(int)unitSN];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return unitEnum;
        }

        /// カスタム単位値を返す
        public static UnitEnum GetUnitCustomEnums(this UnitSN unitSN)
        {
            UnitEnum unitEnum = UnitCustomEnums[0];
            try
            {
                // Only indices 1 and 2 differ from GetUnitEnums: 1 gives MILLI_CUSTOM and 2 gives
                // INCH_CUSTOM. Index 3 gives PERCENT in both.
                unitEnum = UnitCustomEnums[(int)unitSN];
            }
            catch (Exception ex)
            {
                LogManager.Log(ex);
            }

            return unitEnum;
        }
    }
}
