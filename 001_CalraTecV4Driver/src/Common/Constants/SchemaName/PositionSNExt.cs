/*
 * Converts binding-position enum values to schema-name strings and back, using one table indexed
 * by the enum's integer value. When a lookup fails it is logged and falls back to entry 0, which
 * is the empty string or enum value 0.
 */
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class PositionSNExt
    {
        private static string[] PositionSNs = new string[]
        {
            string.Empty,
            "BindLeft",
            "BindRight",
            "BindTop",
        };

        public static string GetString(this PositionSN positionSN)
        {
            var schemaName = PositionSNs[0];

            try
            {
                schemaName = PositionSNs[(int)positionSN];
            }
            catch (System.Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return schemaName;
        }

        public static PositionSN GetEnum(string schemaName)
        {
            // "BindTop" stops at index 3. Any unmatched name, including differently cased text,
            // reaches 4, the table length, and becomes 0.
            var index = 0;

            foreach (var getSchemaName in PositionSNs)
            {
                if (getSchemaName.Equals(schemaName))
                {
                    break;
                }

                index++;
            }

            if (PositionSNs.Length == index)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", index, LogEnum.ERROR);

                index = 0;
            }

            return (PositionSN)index;
        }
    }
}
