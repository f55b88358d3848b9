/*
 * Two independent converters between enum values and schema names: OrientationSNExt for
 * OrientationSN and OrientationRotatedSNExt for OrientationRotatedSN. Each keeps an array whose
 * index is the enum's numeric value. GetString indexes that array, and GetEnum searches it with
 * exact, case-sensitive matching and returns 0, after logging, when a name is not found.
 */
using CalraTec.V4Driver.Common.Managers;
using System;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class OrientationSNExt
    {
        /// <summary>
        /// "Portrait" at 1 and "Landscape" at 2 line up with PORTRAIT and LANDSCAPE in
        /// OrientationSN.
        /// </summary>
        private static string[] OrientationSNs =
        {
            "",
            "Portrait",
            "Landscape",
        };

        public static string GetString(this OrientationSN orientationSN)
        {
            string returnStr = OrientationSNs[0];

            try
            {
                // Out-of-range values are caught and logged, and the index-0 entry is returned.
                returnStr = OrientationSNs[(int)orientationSN];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return returnStr;
        }

        public static OrientationSN GetEnum(string schemaName)
        {
            int i = 0;
            foreach (string name in OrientationSNs)
            {
                if (object.Equals(name, schemaName))
                {
                    break;
                }
                i++;
            }
            if (OrientationSNs.Length == i)
            {
                LogManager.Log(LogMessage.MSG128, 0);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", i, LogEnum.ERROR);
                i = 0;
            }

            return (OrientationSN)i;
        }
    }

    internal static class OrientationRotatedSNExt
    {
        /// <summary>
        /// GetEnum casts the matched index straight to OrientationRotatedSN, so "On" yields the
        /// value 1 and "Off" the value 2.
        /// </summary>
        private static string[] OrientationRotatedSNs =
        {
            "",
            "On",
            "Off",
        };

        public static string GetString(this OrientationRotatedSN orientationRotatedSN)
        {
            string returnStr = OrientationRotatedSNs[0];

            try
            {
                returnStr = OrientationRotatedSNs[(int)orientationRotatedSN];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return returnStr;
        }

        public static OrientationRotatedSN GetEnum(string schemaName)
        {
            int i = 0;
            foreach (string name in OrientationRotatedSNs)
            {
                if (object.Equals(name, schemaName))
                {
                    break;
                }
                i++;
            }
            // Unmatched or null names log the name and count and give 0.
            if (OrientationRotatedSNs.Length == i)
            {
                LogManager.Log(LogMessage.MSG128, 0);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", i, LogEnum.ERROR);
                i = 0;
            }

            return (OrientationRotatedSN)i;
        }
    }
}
