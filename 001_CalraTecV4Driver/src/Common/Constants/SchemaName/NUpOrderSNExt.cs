/*
 * Translates NUpOrderSN values to schema names and to PresentationDirectionSN values, and
 * PresentationDirectionSNExt goes the other way; both use arrays indexed by each enum's numeric
 * value. The forward map folds several orders onto one direction, so GetNUpOrderSN needs the page
 * count and orientation to recover a two-page order. Public lists group the orders by kind.
 */
using CalraTec.V4Driver.Common.Managers;
using System;
using System.Collections.Generic;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class NUpOrderSNExt
    {
        /// <summary>
        /// Index i is the schema name for NUpOrderSN value i, so entries must stay in enum order.
        /// </summary>
        private static string[] NUpOrderSNs =
        {
            "",
            "LeftRight",
            "RightLeft",
            "TopBottom",
            "RightBottom",
            "BottomRight",
            "LeftBottom",
            "BottomLeft",
        };

        /// <summary>
        /// Holds the four orders that combine a horizontal and a vertical direction; LEFT_RIGHT,
        /// RIGHT_LEFT and TOP_BOTTOM are not in it.
        /// </summary>
        public static List<NUpOrderSN> NUP2 = new List<NUpOrderSN>()
        {
            NUpOrderSN.BOTTOM_LEFT,
            NUpOrderSN.BOTTOM_RIGHT,
            NUpOrderSN.LEFT_BOTTOM,
            NUpOrderSN.RIGHT_BOTTOM
        };

        public static List<NUpOrderSN> PORTRAIT = new List<NUpOrderSN>()
        {
            NUpOrderSN.TOP_BOTTOM
        };

        public static List<NUpOrderSN> LANDSCAPE = new List<NUpOrderSN>()
        {
            NUpOrderSN.LEFT_RIGHT,
            NUpOrderSN.RIGHT_LEFT
        };

        /// <summary>
        /// DEFAULT is LANDSCAPE's two single-axis orders plus PORTRAIT's TOP_BOTTOM; all four lists
        /// are public and mutable, so an edit by one caller is seen by all.
        /// </summary>
        public static List<NUpOrderSN> DEFAULT = new List<NUpOrderSN>()
        {
            NUpOrderSN.LEFT_RIGHT,
            NUpOrderSN.RIGHT_LEFT,
            NUpOrderSN.TOP_BOTTOM
        };

        public static string GetString(this NUpOrderSN nUpOrderSN)
        {
            string returnStr = NUpOrderSNs[0];

            try
            {
                returnStr = NUpOrderSNs[(int)nUpOrderSN];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return returnStr;
        }

        /// <summary>
        /// Exact match returns its index, e.g. "TopBottom" gives 3 (TOP_BOTTOM); a null or
        /// unmatched name is logged and gives INIT.
        /// </summary>
        public static NUpOrderSN GetEnum(string schemaName)
        {
            int i = 0;
            foreach (string name in NUpOrderSNs)
            {
                if (object.Equals(name, schemaName))
                {
                    break;
                }
                i++;
            }
            if (NUpOrderSNs.Length == i)
            {
                LogManager.Log(LogMessage.MSG128, 0);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", i, LogEnum.ERROR);
                i = 0;
            }

            return (NUpOrderSN)i;
        }

        /// <summary>
        /// Direction for each NUpOrderSN by index. LeftRight, TopBottom and RightBottom all map to
        /// RIGHT_BOTTOM, and RightLeft and LeftBottom both map to LEFT_BOTTOM, so this map cannot
        /// be inverted without more context.
        /// </summary>
        private static PresentationDirectionSN[] PresentationDirectionSNs =
        {
            PresentationDirectionSN.INIT, //なし
            PresentationDirectionSN.RIGHT_BOTTOM, //LeftRight
            PresentationDirectionSN.LEFT_BOTTOM, //RightLeft
            PresentationDirectionSN.RIGHT_BOTTOM, //TopBottom
            PresentationDirectionSN.RIGHT_BOTTOM, //RightBottom
            PresentationDirectionSN.BOTTOM_RIGHT, //BottomRight
            PresentationDirectionSN.LEFT_BOTTOM, //LeftBottom
            PresentationDirectionSN.BOTTOM_LEFT, //BottomLeft
        };

        /// <summary>
        /// Out-of-range values are logged and yield INIT.
        /// </summary>
        public static PresentationDirectionSN GetPresentationDirectionSN(this NUpOrderSN nUpOrderSN)
        {
            PresentationDirectionSN myEnum = PresentationDirectionSNs[0];

            try
            {
                myEnum = PresentationDirectionSNs[(int)nUpOrderSN];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return myEnum;
        }
    }

    internal static class PresentationDirectionSNExt
    {
        /// <summary>
        /// GetEnum casts the matched index straight to PresentationDirectionSN, so this order has
        /// to follow that enum's numbering.
        /// </summary>
        private static string[] PresentationDirectionSNs =
        {
            "",
            "RightBottom",
            "BottomRight",
            "LeftBottom",
            "BottomLeft"
        };

        public static string GetString(this PresentationDirectionSN presentationDirectionSN)
        {
            string returnStr = PresentationDirectionSNs[0];

            try
            {
                returnStr = PresentationDirectionSNs[(int)presentationDirectionSN];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return returnStr;
        }

        public static PresentationDirectionSN GetEnum(string schemaName)
        {
            int i = 0;
            foreach (string name in PresentationDirectionSNs)
            {
                if (object.Equals(name, schemaName))
                {
                    break;
                }
                i++;
            }
            if (PresentationDirectionSNs.Length == i)
            {
                LogManager.Log(LogMessage.MSG128, 0);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", i, LogEnum.ERROR);
                i = 0;
            }

            return (PresentationDirectionSN)i;
        }

        /// <summary>
        /// Inverse of GetPresentationDirectionSN. For NUP_2 the shared directions become
        /// single-axis orders: RIGHT_BOTTOM gives LEFT_RIGHT in PORTRAIT and TOP_BOTTOM otherwise,
        /// INIT included, and LEFT_BOTTOM gives RIGHT_LEFT in either orientation. Other counts keep
        /// the two-axis order, and an unlisted direction such as INIT gives TOP_BOTTOM.
        /// </summary>
        public static NUpOrderSN GetNUpOrderSN(this PresentationDirectionSN presentationDirectionSN, NUpSN nUpSN,OrientationSN orientationSN)
        {
            NUpOrderSN myEnum = NUpOrderSN.TOP_BOTTOM;
            switch (presentationDirectionSN)
            {
                case PresentationDirectionSN.RIGHT_BOTTOM:
                    myEnum = NUpOrderSN.RIGHT_BOTTOM;
                    // Trace: TOP_BOTTOM maps to RIGHT_BOTTOM, which comes back here as TOP_BOTTOM
                    // with NUP_2 and LANDSCAPE but as RIGHT_BOTTOM with NUP_4.
                    if (nUpSN == NUpSN.NUP_2)
                    {
                        if (orientationSN == OrientationSN.PORTRAIT)
                        {
                            myEnum = NUpOrderSN.LEFT_RIGHT;
                        }
                        else
                        {
                            myEnum = NUpOrderSN.TOP_BOTTOM;
                        }
                    }
                    break;
                case PresentationDirectionSN.BOTTOM_RIGHT:
                    myEnum = NUpOrderSN.BOTTOM_RIGHT;
                    break;
                case PresentationDirectionSN.LEFT_BOTTOM:
                    myEnum = NUpOrderSN.LEFT_BOTTOM;
                    if (nUpSN == NUpSN.NUP_2)
                    {
                        myEnum = NUpOrderSN.RIGHT_LEFT;
                    }
                    break;
                case PresentationDirectionSN.BOTTOM_LEFT:
                    myEnum = NUpOrderSN.BOTTOM_LEFT;
                    break;
                default: break;
            }

            return myEnum;
        }
    }
}
