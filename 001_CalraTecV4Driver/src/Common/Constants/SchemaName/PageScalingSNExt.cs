/*
 * Converts the page-scaling enum to and from its schema-name text, and to a per-value flag, using
 * two tables indexed by the enum's integer value. An out-of-range value is logged and falls back
 * to entry 0. An unknown name maps back to enum value 0.
 */
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class PageScalingSNExt
    {
        /// <summary>
        /// Indexed by the enum value, like PageScalingSNs below, so both tables must keep the same
        /// order; only the CustomSquare slot is true.
        /// </summary>
        private static bool[] IsCheckeds = new bool[]
        {
            false,
            false,//None,
            true,//CustomSquare,
            false,//FitApplicationMediaSizeToPageMediaSize            
        };

        public static bool GetBool(this PageScalingSN pageScalingSN)
        {
            var schemaName = IsCheckeds[0];

            try
            {
                // An enum value outside 0..3 throws IndexOutOfRangeException, which is logged, and
                // the default false is returned.
                schemaName = IsCheckeds[(int)pageScalingSN];
            }
            catch (System.Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return schemaName;
        }

        private static string[] PageScalingSNs = new string[]
        {
            string.Empty,
            "None",
            "CustomSquare",
            "FitApplicationMediaSizeToPageMediaSize",
        };

        public static string GetString(this PageScalingSN pageScalingSN)
        {
            var schemaName = PageScalingSNs[0];

            try
            {
                schemaName = PageScalingSNs[(int)pageScalingSN];
            }
            catch (System.Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return schemaName;
        }

        public static PageScalingSN GetEnum(string schemaName)
        {
            // Linear, case-sensitive search, and a null name matches nothing. For example
            // "CustomSquare" stops at index 2, while an unknown name runs the index to 4, equal to
            // the table length, so it is logged and reset to 0.
            var index = 0;

            foreach (var getSchemaName in PageScalingSNs)
            {
                if (getSchemaName.Equals(schemaName))
                {
                    break;
                }

                index++;
            }

            if (PageScalingSNs.Length == index)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", index, LogEnum.ERROR);

                index = 0;
            }

            return (PageScalingSN)index;
        }
    }
}
