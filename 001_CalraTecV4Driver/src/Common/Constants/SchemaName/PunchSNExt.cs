/*
 * Converts punch enum values to schema-name strings and back through one table indexed by the
 * enum's integer value. A failure is logged and falls back to entry 0, which is the empty string
 * or enum value 0.
 */
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class PunchSNExt
    {
        private static string[] PunchSNs = new string[]
        {
            string.Empty,
            "None",
            "TwoHoles",
            "ThreeHoles",
            "FourHoles",
            "FourHolesWide",
        };

        public static string GetString(this PunchSN punchSN)
        {
            var schemaName = PunchSNs[0];

            try
            {
                schemaName = PunchSNs[(int)punchSN];
            }
            catch (System.Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return schemaName;
        }

        public static PunchSN GetEnum(string schemaName)
        {
            // "ThreeHoles" stops at index 3. An unmatched or null name runs the index to 6, the
            // table length, so it is logged and reset to 0.
            var index = 0;

            foreach (var getSchemaName in PunchSNs)
            {
                if (getSchemaName.Equals(schemaName))
                {
                    break;
                }

                index++;
            }

            if (PunchSNs.Length == index)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", index, LogEnum.ERROR);

                index = 0;
            }

            return (PunchSN)index;
        }
    }
}
