/*
 * Converts scale-offset alignment enum values to schema-name strings and back through a
 * three-entry table indexed by the enum's integer value. A failed lookup is logged and returns
 * entry 0, which is the empty string or enum value 0.
 */
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class ScaleOffsetAlignmentSNExt
    {
        private static string[] ScaleOffsetAlignmentSNs = new string[]
        {
            string.Empty,
            "Center",
            "TopLeft",
        };

        public static string GetString(this ScaleOffsetAlignmentSN scaleOffsetAlignmentSN)
        {
            var schemaName = ScaleOffsetAlignmentSNs[0];

            try
            {
                schemaName = ScaleOffsetAlignmentSNs[(int)scaleOffsetAlignmentSN];
            }
            catch (System.Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return schemaName;
        }

        public static ScaleOffsetAlignmentSN GetEnum(string schemaName)
        {
            // "TopLeft" stops at index 2. "center" in lower case matches nothing and reaches 3,
            // the table length, so it is logged and reset to 0.
            var index = 0;

            foreach (var getSchemaName in ScaleOffsetAlignmentSNs)
            {
                if (getSchemaName.Equals(schemaName))
                {
                    break;
                }

                index++;
            }

            if (ScaleOffsetAlignmentSNs.Length == index)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", index, LogEnum.ERROR);

                index = 0;
            }

            return (ScaleOffsetAlignmentSN)index;
        }
    }
}
