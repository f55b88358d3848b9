/*
 * Maps NUpSN values to keys made of a fixed prefix plus a page count, and to the bare count used
 * as the schema name. GetEnum adds the prefix back before searching. CheckChanged decides whether
 * a switch between two counts is a change.
 */
using CalraTec.V4Driver.Common.Managers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class NUpSNExt
    {
        private static string preffix = "StrResNUP";

        /// <summary>
        /// Index i belongs to NUpSN value i; the entry at index 3 gives "4" from GetString and the
        /// full prefixed string from GetStringPreffix.
        /// </summary>
        private static string[] NUpSNs =
        {
            "",
            preffix + "1",
            preffix + "2",
            preffix + "4",
            preffix + "6",
            preffix + "8",
            preffix + "9",
            preffix + "16"
        };

        public static string GetStringPreffix(this NUpSN nUpSN)
        {
            string returnStr = NUpSNs[0];

            try
            {
                returnStr = NUpSNs[(int)nUpSN];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return returnStr;
        }

        public static string GetString(this NUpSN nUpSN)
        {
            string returnStr = NUpSNs[0];

            try
            {
                returnStr = NUpSNs[(int)nUpSN];
                returnStr = returnStr.Replace(preffix, "");
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return returnStr;
        }

        private static List<NUpSN> SameTreatList = new List<NUpSN>()
        {
            NUpSN.NUP_4,
            NUpSN.NUP_6,
            NUpSN.NUP_8,
            NUpSN.NUP_9,
            NUpSN.NUP_16
        };

        public static NUpSN GetEnum(string schemaName)
        {
            // Prefixing first turns "4" into "StrResNUP4", which matches index 3; null becomes the
            // bare prefix, matches nothing, and yields 0 after the prefixed name is logged.
            schemaName = preffix + schemaName ;
            int i = 0;
            foreach (string name in NUpSNs)
            {
                if (object.Equals(name, schemaName))
                {
                    break;
                }
                i++;
            }
            if (NUpSNs.Length == i)
            {
                LogManager.Log(LogMessage.MSG128, 0);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", i, LogEnum.ERROR);
                i = 0;
            }

            return (NUpSN)i;
        }

        /// <summary>
        /// True only when the values differ, neither is 0, and they are not both in SameTreatList:
        /// NUP_4 to NUP_9 is false, a nonzero NUP_2 to NUP_4 is true, and any change from or to 0
        /// is false.
        /// </summary>
        public static bool CheckChanged(NUpSN nowNUpSN,NUpSN beforeNUpSN) 
        {
            bool ret = false;

            if (!object.Equals(nowNUpSN, beforeNUpSN))
            {
                if ((int)nowNUpSN != 0 && (int)beforeNUpSN != 0)
                {
                    if (!SameTreatList.Contains(nowNUpSN) ||
                        !SameTreatList.Contains(beforeNUpSN))
                    {
                        ret = true;
                    }
                }
            }

            return ret;
        }
    }
}
