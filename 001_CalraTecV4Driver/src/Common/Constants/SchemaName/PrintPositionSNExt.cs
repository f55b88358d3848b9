/*
 * Converts print-position enum values to schema-name strings and back through a three-entry table
 * indexed by the enum's integer value. A failed lookup is logged and falls back to entry 0, which
 * is the empty string or enum value 0.
 */
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class PrintPositionSNExt
    {
        private static string[] PrintPositionSNs = new string[]
        {
            string.Empty,
            "MarginShift",
            "Custom",
        };

        public static string GetString(this PrintPositionSN printPositionSN)
        {
            var schemaName = PrintPositionSNs[0];

            try
            {
                schemaName = PrintPositionSNs[(int)printPositionSN];
            }
            catch (System.Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return schemaName;
        }

        public static PrintPositionSN GetEnum(string schemaName)
        {
            // "Custom" stops at index 2. A name not in the table leaves the index at 3, equal to
            // the length, so it is logged and reset to 0.
            var index = 0;

            foreach (var getSchemaName in PrintPositionSNs)
            {
                if (getSchemaName.Equals(schemaName))
                {
                    break;
                }

                index++;
            }

            if (PrintPositionSNs.Length == index)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", index, LogEnum.ERROR);

                index = 0;
            }

            return (PrintPositionSN)index;
        }
    }
}
