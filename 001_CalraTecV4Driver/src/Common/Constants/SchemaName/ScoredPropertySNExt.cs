/*
 * Converts scored-property enum values to the media-size width and height schema names and back,
 * through a three-entry table indexed by the enum's integer value. A failure is logged and falls
 * back to entry 0.
 */
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class ScoredPropertySNExt
    {
        private static string[] ScoredPropertySNs = new string[]
        {
            string.Empty,
            "MediaSizeWidth",
            "MediaSizeHeight",
        };

        public static string GetString(this ScoredPropertySN scoredPropertySN)
        {
            var schemaName = ScoredPropertySNs[0];

            try
            {
                schemaName = ScoredPropertySNs[(int)scoredPropertySN];
            }
            catch (System.Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return schemaName;
        }

        public static ScoredPropertySN GetEnum(string schemaName)
        {
            // "MediaSizeHeight" stops at index 2. An unknown name leaves the index at 3, equal to
            // the length, so it is logged and mapped to enum value 0.
            var index = 0;

            foreach (var getSchemaName in ScoredPropertySNs)
            {
                if (getSchemaName.Equals(schemaName))
                {
                    break;
                }

                index++;
            }

            if(ScoredPropertySNs.Length == index)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", index, LogEnum.ERROR);

                index = 0;
            }

            return (ScoredPropertySN)index;
        }
    }
}
