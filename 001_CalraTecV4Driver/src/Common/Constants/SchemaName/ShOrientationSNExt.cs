/*
 * Converts the ShOrientationSN enum to and from schema names and relates it to the separate
 * OrientationSN and OrientationRotatedSN enums. GetEnum turns a name into a ShOrientationSN value.
 * GetOrientationValue then looks that value up in the Orientations table to get a base orientation
 * plus a rotated flag. GetOrientationKey goes the other way: it picks a ShOrientationSN value from
 * a base orientation while keeping the reverse state of a previous value. CheckChanged tells
 * whether a switch crosses between the portrait and landscape families.
 */
using System.Collections.Generic;
using CalraTec.V4Driver.Common.Managers;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class ShOrientationSNExt
    {
        private static string[] ShOrientationSNs = new string[]
        {
            string.Empty,
            "Portrait",
            "Landscape",
            "ReversePortrait",
            "ReverseLandscape",
        };

        public static string GetString(this ShOrientationSN shOrientationSN)
        {
            var schemaName = ShOrientationSNs[0];

            try
            {
                schemaName = ShOrientationSNs[(int)shOrientationSN];
            }
            catch (System.Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return schemaName;
        }

        public static ShOrientationSN GetEnum(string schemaName)
        {
            // "ReversePortrait" stops at index 3. An unknown name reaches 5, the table length, so
            // it is logged and reset to 0.
            var index = 0;

            foreach (var getSchemaName in ShOrientationSNs)
            {
                if (getSchemaName.Equals(schemaName))
                {
                    break;
                }

                index++;
            }

            if (ShOrientationSNs.Length == index)
            {
                LogManager.Log(LogMessage.MSG128);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", index, LogEnum.ERROR);

                index = 0;
            }

            return (ShOrientationSN)index;
        }

        public static bool CheckChanged(ShOrientationSN nowShOrientationSN, ShOrientationSN beforeShOrientationSN)
        {
            // True only when the two values lie in different families, portrait and reverse
            // portrait versus landscape and reverse landscape. For example REVERSE_PORTRAIT after
            // LANDSCAPE gives true, PORTRAIT after REVERSE_PORTRAIT gives false, and any value
            // outside these four on either side gives false.
            var check = false;

            switch (nowShOrientationSN)
            {
                case ShOrientationSN.PORTRAIT:
                case ShOrientationSN.REVERSE_PORTRAIT:
                    if (beforeShOrientationSN.Equals(ShOrientationSN.LANDSCAPE) ||
                        beforeShOrientationSN.Equals(ShOrientationSN.REVERSE_LANDSCAPE))
                    {
                        check = true;
                    }
                    break;
                case ShOrientationSN.LANDSCAPE:
                case ShOrientationSN.REVERSE_LANDSCAPE:
                    if (beforeShOrientationSN.Equals(ShOrientationSN.PORTRAIT) ||
                        beforeShOrientationSN.Equals(ShOrientationSN.REVERSE_PORTRAIT))
                    {
                        check = true;
                    }
                    break;
            }

            return check;
        }

        /// <summary>
        /// Pairs each of the four orientations with its base orientation and rotation flag. The
        /// reverse forms share the base orientation of their plain form and set the flag to ON.
        /// </summary>
        private static List<System.Tuple<ShOrientationSN, System.Tuple<OrientationSN, OrientationRotatedSN>>> Orientations =
            new List<System.Tuple<ShOrientationSN, System.Tuple<OrientationSN, OrientationRotatedSN>>>
        {
            new System.Tuple<ShOrientationSN, System.Tuple<OrientationSN, OrientationRotatedSN>>(ShOrientationSN.PORTRAIT,
                    new System.Tuple<OrientationSN, OrientationRotatedSN>(OrientationSN.PORTRAIT, OrientationRotatedSN.OFF)), 
            new System.Tuple<ShOrientationSN, System.Tuple<OrientationSN, OrientationRotatedSN>>(ShOrientationSN.REVERSE_PORTRAIT,
                    new System.Tuple<OrientationSN, OrientationRotatedSN>(OrientationSN.PORTRAIT, OrientationRotatedSN.ON)), 
            new System.Tuple<ShOrientationSN, System.Tuple<OrientationSN, OrientationRotatedSN>>(ShOrientationSN.LANDSCAPE,
                    new System.Tuple<OrientationSN, OrientationRotatedSN>(OrientationSN.LANDSCAPE, OrientationRotatedSN.OFF)), 
            new System.Tuple<ShOrientationSN, System.Tuple<OrientationSN, OrientationRotatedSN>>(ShOrientationSN.REVERSE_LANDSCAPE,
                    new System.Tuple<OrientationSN, OrientationRotatedSN>(OrientationSN.LANDSCAPE, OrientationRotatedSN.ON))
        };

        public static ShOrientationSN GetOrientationKey(OrientationSN orientationSN, ShOrientationSN shorientationSN)
        {
            // Stays INIT and is returned at once when orientationSN is neither PORTRAIT nor
            // LANDSCAPE.
            var orientation = ShOrientationSN.INIT;

            switch(orientationSN)
            {
                case OrientationSN.PORTRAIT:
                    orientation = ShOrientationSN.PORTRAIT;
                    break;
                case OrientationSN.LANDSCAPE:
                    orientation = ShOrientationSN.LANDSCAPE;
                    break;
                default:
                    return orientation;
            }

            // The previous value contributes only its reverse state. LANDSCAPE with a previous
            // REVERSE_PORTRAIT yields REVERSE_LANDSCAPE, while a previous value that is not a
            // reverse form leaves the plain result.
            if((shorientationSN == ShOrientationSN.REVERSE_PORTRAIT) ||
               (shorientationSN == ShOrientationSN.REVERSE_LANDSCAPE))
            {
                if (orientation == ShOrientationSN.PORTRAIT)
                {
                    orientation = ShOrientationSN.REVERSE_PORTRAIT;
                }
                else
                {
                    orientation = ShOrientationSN.REVERSE_LANDSCAPE;
                }
            }

            return orientation;
        }

        public static System.Tuple<OrientationSN, OrientationRotatedSN> GetOrientationValue(string orientationSchemaName)
        {
            var orientationSN = ShOrientationSNExt.GetEnum(orientationSchemaName);
            // This default is returned when the parsed value matches no table entry, such as an
            // unknown name that GetEnum maps to 0.
            var orientationValue = new System.Tuple<OrientationSN, OrientationRotatedSN>(OrientationSN.PORTRAIT, OrientationRotatedSN.OFF);

            // The loop does not stop at a match, but each value appears only once in the table, so
            // the single matching pair is returned. "ReverseLandscape" gives LANDSCAPE with
            // rotation ON.
            foreach (var orientation in ShOrientationSNExt.Orientations)
            {
                if(orientation.Item1 == orientationSN)
                {
                    orientationValue = orientation.Item2;
                }
            }

            return orientationValue;
        }
    }
}
