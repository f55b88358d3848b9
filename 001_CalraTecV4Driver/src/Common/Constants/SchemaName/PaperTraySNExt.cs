/*
 * Maps paper-tray enum values to schema-name strings and back through one table whose order must
 * match the enum's integer values. It also tells whether a value is one of the four numbered
 * trays. A failed lookup is logged and falls back to entry 0, which is the empty string or enum
 * value 0.
 */
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class PaperTraySNExt
    {
        private static string[] PaperTraySNs = new string[]
        {
            string.Empty,
            "AutoSelect",
            "SCAutoSelect",
            "Bypass",
            "Tray1",
            "Tray2",
            "Tray3",
            "Tray4",
        };

        public static string GetString(this PaperTraySN paperTraySN)
        {
            var schemaName = PaperTraySNs[0];

            try
            {
                schemaName = PaperTraySNs[(int)paperTraySN];
            }
            catch (System.Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return schemaName;
        }

        public static PaperTraySN GetEnum(string schemaName)
        {
            // Example: "Bypass" breaks at index 3. An unmatched name such as "Tray9" leaves the
            // index at 8, the table length, so it is logged and enum value 0 is returned.
            var index = 0;

            foreach (var getSchemaName in PaperTraySNs)
            {
                if (getSchemaName.Equals(schemaName))
                {
                    break;
                }

                index++;
            }

            if (PaperTraySNs.Length == index)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", index, LogEnum.ERROR);

                index = 0;
            }

            return (PaperTraySN)index;
        }

        public static bool IsTrayN(this PaperTraySN paperTraySN)
        {
            // AutoSelect, SCAutoSelect, Bypass and every value other than the four trays return
            // false.
            var check = false;

            switch (paperTraySN)
            {
                case PaperTraySN.TRAY_1:
                case PaperTraySN.TRAY_2:
                case PaperTraySN.TRAY_3:
                case PaperTraySN.TRAY_4:
                    check = true;
                    break;
            }

            return check;
        }
    }
}
