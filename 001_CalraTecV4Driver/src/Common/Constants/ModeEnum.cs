/*
 * Converts between the two-value mode enum and its schema names through a parallel string array
 * whose positions match the enum's integer values. GetString indexes the array by the enum value.
 * GetEnum scans the array in order and turns the position of the first equal string back into the
 * enum. Either way, a value that cannot be resolved is logged and falls back to the entry or value
 * at GlobalVarDefine.INIT_INT.
 */
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants
{
    /// <summary>
    /// Mode列挙
    /// </summary>
    internal enum ModeEnum
    {
        /// <summary>
        /// Release
        /// </summary>
        RELEASE,
        /// <summary>
        /// Debug
        /// </summary>
        DEBUG
    }

    internal static class ModeEnumExt
    {
        /// <summary>
        /// スキーマ名配列
        /// </summary>
        private static string[] ModeEnums =
        {
            "Release",
            "Debug"
        };

        /// <summary>
        /// タグ文字列取得
        /// </summary>
        /// <param name="modeEnum">Mode列挙</param>
        /// <returns>タグ文字列</returns>
        public static string GetString(this ModeEnum modeEnum)
        {
            // Preloads the fallback so that an undefined enum value, which makes the indexing
            // below throw, still returns a name.
            string retString = ModeEnums[GlobalVarDefine.INIT_INT];

            try
            {
                retString = ModeEnums[(int)modeEnum];
            }
            catch (System.Exception ex)
            {
                LogManager.Log(ex, LogEnum.ERROR);
            }

            return retString;
        }

        /// <summary>
        /// 列挙変換
        /// </summary>
        /// <param name="schemaName">スキーマ名</param>
        /// <returns>Mode列挙</returns>
        public static ModeEnum GetEnum(string schemaName)
        {
            int retInt = GlobalVarDefine.INIT_INT;

            // 定義ファイルから探す
            foreach (string iSchemaName in ModeEnums)
            {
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

            // Reaching the array length means no entry matched, a null name included, so the
            // result reverts to INIT_INT after logging.
            if (ModeEnums.Length == retInt)
            {
                // 該当なし
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", retInt, LogEnum.ERROR);
                retInt = GlobalVarDefine.INIT_INT;
            }

            return (ModeEnum)retInt;
        }
    }
}
