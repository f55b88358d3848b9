using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// Each table is indexed by the enum's numeric value, so entries must stay in the same order as
    /// MaxMinEnum members.
    /// </summary>
    internal static class MaxMinEnumExt
    {
        /// <summary>
        /// スキーマ名配列
        /// </summary>
        private static string[] MaxMinEnums =
        {
            "",
            "MaxValueInch",
            "MaxValueMilli",
            "MinValueInch",
            "MinValueMilli"
        };

        /// <summary>
        /// MaxMinEnumタプル配列
        /// </summary>
        private static System.Tuple<string,string>[] MaxMinEnumTuples =
        {
            new System.Tuple<string,string>("",""),
            new System.Tuple<string,string>("MaxValue","Inch"),
            new System.Tuple<string,string>("MaxValue","Milli"),
            new System.Tuple<string,string>("MinValue","Inch"),
            new System.Tuple<string,string>("MinValue","Milli"),
        };

        /// <summary>
        /// タプル文字列取得
        /// </summary>
        /// <param name="maxMinEnum">MaxMin列挙</param>
        /// <returns>タグ文字列</returns>
        public static System.Tuple<string, string> GetTuple(this MaxMinEnum maxMinEnum)
        {
            System.Tuple<string, string> retTuple = MaxMinEnumTuples[GlobalVarDefine.INIT_INT];

            try
            {
                // An out-of-range enum value throws here; it is logged and the entry at INIT_INT
                // is returned instead.
                retTuple = MaxMinEnumTuples[(int)maxMinEnum];
            }
            catch (System.Exception ex)
            {
                LogManager.Log(ex,LogEnum.ERROR);
            }

            return retTuple;
        }

        /// <summary>
        /// 列挙変換
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>MaxMin列挙</returns>
        public static MaxMinEnum GetEnum(string schemaName)
        {
            // retInt advances once per non-matching entry, so on a match it equals that entry's
            // position in MaxMinEnums.
            int retInt = GlobalVarDefine.INIT_INT;

            // 定義ファイルから探す
            foreach (string iSchemaName in MaxMinEnums)
            {
                // Object.Equals accepts a null schemaName without throwing; null matches no entry
                // and ends in the fallback below.
                if (System.Object.Equals(iSchemaName, schemaName))
                {
                    // 該当あり
                    break;
                }
                else
                {
                    retInt += GlobalVarDefine.ADD_UINT;
                }
            }

            // The counter reaching the array length means no entry matched, e.g. "MaxValueCm"
            // walks all 5 entries.
            if (MaxMinEnums.Length == retInt)
            {
                // 該当なし
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName,LogEnum.ERROR);
                LogManager.Log("Count", retInt, LogEnum.ERROR);
                // An unknown name is logged and mapped to the value at INIT_INT rather than
                // thrown.
                retInt = GlobalVarDefine.INIT_INT;
            }

            return (MaxMinEnum)retInt;
        }
    }
}
