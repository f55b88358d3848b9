/*
 * Converts between JobOffsetSN values and their schema name strings through one array whose index
 * is the enum's numeric value. GetString indexes the array directly, and GetEnum searches it and
 * casts the matching index back, so the array order has to follow the enum's numbering.
 */
using CalraTec.V4Driver.Common.Managers;
using System;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class JobOffsetSNExt
    {
        private static string[] JobOffsetSNs =
        {
            "",
            "OffsetOn",
            "OffsetOff",
        };

        public static string GetString(this JobOffsetSN jobOffsetSN)
        {
            string returnStr = JobOffsetSNs[0];

            try
            {
                // An out-of-range value throws here; the catch logs it and the method returns the
                // entry at index 0.
                returnStr = JobOffsetSNs[(int)jobOffsetSN];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return returnStr;
        }

        public static JobOffsetSN GetEnum(string schemaName)
        {
            int i = 0;
            foreach (string name in JobOffsetSNs)
            {
                if (object.Equals(name, schemaName))
                {
                    break;
                }
                i++;
            }
            if (JobOffsetSNs.Length == i)
            {
                LogManager.Log(LogMessage.MSG128, 0);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", i, LogEnum.ERROR);
                i = 0;
            }

            return (JobOffsetSN)i;
        }
    }
}
