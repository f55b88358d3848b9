/*
 * Maps paper-type enum values to schema-name strings and back through one ordered table, and adds
 * a prefixed form for the auto-select value. GetStringPreffix builds on GetString, so an
 * out-of-range value first yields the logged empty-string fallback, and the prefix is considered
 * only after that.
 */
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class PaperTypeSNExt
    {
        private static readonly string PREFFIX = "PaperType";

        private static string[] PaperTypeSNs = new string[]
        {
            string.Empty,
            "AutoSelect",
            "Plain",
            "LetterHead",
            "PrePrinted",
            "PrePunched",
            "Recycled",
            "PaperTypeColor",
            "Labels",
            "HeavyPaper1",
            "Transparency",
            "Envelope",
            "JapanesePostcard",
            "UsePaperTraySettings",
        };

        public static string GetStringPreffix(this PaperTypeSN paperTypeSN)
        {
            var schemaName = paperTypeSN.GetString();

            // Only AUTO_SELECT gets the prefix: if GetString yields "AutoSelect", the result is
            // "PaperTypeAutoSelect". Every other value passes through unchanged.
            if (paperTypeSN == PaperTypeSN.AUTO_SELECT)
            {
                schemaName = PREFFIX + schemaName;
            }

            return schemaName;
        }

        public static string GetString(this PaperTypeSN paperTypeSN)
        {
            var schemaName = PaperTypeSNs[0];

            try
            {
                schemaName = PaperTypeSNs[(int)paperTypeSN];
            }
            catch (System.Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return schemaName;
        }

        public static PaperTypeSN GetEnum(string schemaName)
        {
            // Case-sensitive linear search. "Plain" stops at index 2, while a name absent from the
            // 14 entries leaves the index at 14, which is logged and mapped to enum value 0.
            var index = 0;

            foreach (var getSchemaName in PaperTypeSNs)
            {
                if (getSchemaName.Equals(schemaName))
                {
                    break;
                }

                index++;
            }

            if(PaperTypeSNs.Length == index)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", index, LogEnum.ERROR);

                index = 0;
            }

            return (PaperTypeSN)index;
        }
    }
}
