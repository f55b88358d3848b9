/*
 * Maps MediaSizeSN values to schema names and default units through arrays indexed by the enum's
 * numeric value, and sorts sizes into envelopes and the postcard. It also keeps MEDIA_SIZES, a
 * static dictionary of height, width and unit per size. The AddMediaSizes and UpdateMediaSizes
 * overloads build or take a MediaInfo and store it, replacing any earlier entry. GetMediaInfo and
 * ReadMediaSizes read entries back, so a read before any store gets a blank MediaInfo or false.
 */
using System;
using System.Collections.Generic;
using CalraTec.V4Driver.Common.Managers;
using CalraTec.V4Driver.Common.Models;

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal static class MediaSizeSNExt
  {
        /// <summary>
        /// Index i holds the schema name for the MediaSizeSN with numeric value i, so entries must
        /// stay in enum order; GetEnum("ISOA4") returns index 3, ISO_A4.
        /// </summary>
        private static string[] MediaSizeSNs =
        {
            "",
            "SAOS",
            "ISOA3",
            "ISOA4",
            "ISOA5",
            "JISB4",
            "JISB5",
            "NorthAmericaTabloid",
            "NorthAmericaLetter",
            "NorthAmericaLegal",
            "NorthAmericaExecutive",
            "ISODLEnvelope",
            "ISOC5Envelope",
            "NorthAmericaNumber10Envelope",
            "NorthAmericaMonarchEnvelope",
            "JapanKaku2Envelope",
            "JapanKaku3Envelope",
            "JapanChou3Envelope",
            "JapanChou4Envelope",
            "JapanYou2Envelope",
            "JapanYou4Envelope",
            "JapanHagakiPostcard",
            "CustomMediaSize",
        };

        public static string GetString(this MediaSizeSN mediaSizeSN)
        {
            string returnStr = MediaSizeSNs[0];

            try
            {
                returnStr = MediaSizeSNs[(int)mediaSizeSN];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return returnStr;
        }

        public static MediaSizeSN GetEnum(string schemaName)
        {
            int i = 0;
            // Linear search with ordinal, case-sensitive string equality; a null or unknown name
            // runs off the end, leaving i equal to the array length.
            foreach (string name in MediaSizeSNs)
            {
                if (object.Equals(name, schemaName))
                {
                    break;
                }
                i++;
            }
            // No match: log the name and count, then return 0 (INIT) rather than an out-of-range
            // value.
            if (MediaSizeSNs.Length == i)
            {
                LogManager.Log(LogMessage.MSG128, 0);
                LogManager.Log("Schema", schemaName, LogEnum.ERROR);
                LogManager.Log("Count", i, LogEnum.ERROR);
                i = 0;
            }

            return (MediaSizeSN)i;
        }

        /// <summary>
        /// True for the ten envelope members only; JAPAN_HAGAKI_POSTCARD and the sheet sizes return
        /// false.
        /// </summary>
        public static bool IsEnvelope(this MediaSizeSN mediaSizeSN)
        {
            bool flag = false;
            switch (mediaSizeSN)
            {
                case MediaSizeSN.ISO_DL_ENVELOPE:
                case MediaSizeSN.ISO_C5_ENVELOPE:
                case MediaSizeSN.NORTH_AMERICA_NUMBER10_ENVELOPE:
                case MediaSizeSN.NORTH_AMERICA_MONARCH_ENVELOPE:
                case MediaSizeSN.JAPAN_KAKU2_ENVELOPE:
                case MediaSizeSN.JAPAN_KAKU3_ENVELOPE:
                case MediaSizeSN.JAPAN_CHOU3_ENVELOPE:
                case MediaSizeSN.JAPAN_CHOU4_ENVELOPE:
                case MediaSizeSN.JAPAN_YOU2_ENVELOPE:
                case MediaSizeSN.JAPAN_YOU4_ENVELOPE:
                    flag = true;
                    break;
                default:
                    flag = false;
                    break;
            }

            return flag;
        }

        public static bool IsJapanesePostcard(this MediaSizeSN mediaSizeSN)
        {
            bool flag = false;
            if(mediaSizeSN == MediaSizeSN.JAPAN_HAGAKI_POSTCARD)
            {
                flag = true;
            }
            return flag;
        }
        /// <summary>
        /// Returns the stored MediaInfo, or a new one with zero height and width and
        /// default(UnitEnum) when the size has no entry; ReadMediaSizes is the way to tell the two
        /// cases apart.
        /// </summary>
        public static MediaInfo GetMediaInfo(this MediaSizeSN mediaSizeSN)
        {
            MediaInfo temp = null;
            try
            {
                MEDIA_SIZES.TryGetValue(mediaSizeSN, out temp);
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            if (object.Equals(temp, null))
            {
                temp = new MediaInfo();
            }
            return temp;
        }

        /// <summary>
        /// Add-or-replace: an existing entry is removed first so Dictionary.Add does not throw on a
        /// duplicate key. The MediaInfo is stored by reference, so later changes to it show through
        /// MEDIA_SIZES.
        /// </summary>
        public static bool AddMediaSizes(this MediaSizeSN mediaSizeSN, MediaInfo mediaInfo)
        {
            if (MEDIA_SIZES.ContainsKey(mediaSizeSN))
            {
                MEDIA_SIZES.Remove(mediaSizeSN);
            }

            MEDIA_SIZES.Add(mediaSizeSN, mediaInfo);
            return true;
        }

        /// <summary>
        /// The unit comes from the incoming UnitSN, not from the units table: CUSTOM_MEDIA_SIZE
        /// uses GetUnitCustomEnums, every other size GetUnitEnums.
        /// </summary>
        public static bool AddMediaSizes(this MediaSizeSN mediaSizeSN, int height, int width, UnitSN unitSN)
        {
            MediaInfo mediaInfo = new MediaInfo();
            mediaInfo.Height = height;
            mediaInfo.Width = width;
            if (mediaSizeSN == MediaSizeSN.CUSTOM_MEDIA_SIZE)
            {
                mediaInfo.Unit = UnitSNExt.GetUnitCustomEnums(unitSN);
            }
            else
            {
                mediaInfo.Unit = UnitSNExt.GetUnitEnums(unitSN);
            }

            return AddMediaSizes(mediaSizeSN, mediaInfo);
        }

        /// <summary>
        /// Both strings go through LayoutBaseExt.Int with 0 as its second argument before the int
        /// overload stores them; the parameter order is height, then width.
        /// </summary>
        public static bool AddMediaSizes(this MediaSizeSN mediaSizeSN, string height, string width, UnitSN unitSN)
        {
            int intHeight = LayoutBaseExt.Int(height, 0);
            int intWidth = LayoutBaseExt.Int(width, 0);
            return AddMediaSizes(mediaSizeSN, intHeight, intWidth, unitSN);
        }

        /// <summary>
        /// Same end result as AddMediaSizes: any present entry is removed, then the new one is
        /// stored.
        /// </summary>
        public static bool UpdateMediaSizes(this MediaSizeSN mediaSizeSN, MediaInfo mediaInfo)
        {
            if (MEDIA_SIZES.ContainsKey(mediaSizeSN))
            {
                MEDIA_SIZES.Remove(mediaSizeSN);
            }

            return AddMediaSizes(mediaSizeSN, mediaInfo);
        }
        public static bool UpdateMediaSizes(this MediaSizeSN mediaSizeSN, string height, string width, UnitSN unitSN)
        {
            if (MEDIA_SIZES.ContainsKey(mediaSizeSN))
            {
                MEDIA_SIZES.Remove(mediaSizeSN);
            }
            return AddMediaSizes(mediaSizeSN, height, width, unitSN);
        }
        /// <summary>
        /// Unlike GetMediaInfo, reports a missing entry as false with mediaInfo set to null instead
        /// of creating a blank one.
        /// </summary>
        public static bool ReadMediaSizes(this MediaSizeSN mediaSizeSN, out MediaInfo mediaInfo)
        {
            bool bRet = false;
            mediaInfo = null;
            if (MEDIA_SIZES.ContainsKey(mediaSizeSN))
            {
                mediaInfo = MEDIA_SIZES[mediaSizeSN];
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// Public and static, so it is shared by every caller and can be changed from outside these
        /// methods; starts empty.
        /// </summary>
        public static Dictionary<MediaSizeSN, MediaInfo> MEDIA_SIZES = new Dictionary<MediaSizeSN, MediaInfo>();
        /// <summary>
        /// Default unit per size, indexed like MediaSizeSNs; index 0, SAOS and CustomMediaSize have
        /// UnitEnum.NONE.
        /// </summary>
        private static UnitEnum[] units = new UnitEnum[]
        {
            UnitEnum.NONE, //なし
            UnitEnum.NONE, //SAOS
            UnitEnum.MILLI, //ISOA3
            UnitEnum.MILLI, //ISOA4
            UnitEnum.MILLI, //ISOA5
            UnitEnum.MILLI, //JISB4
            UnitEnum.MILLI, //JISB5
            UnitEnum.INCH, //NorthAmericaTabloid
            UnitEnum.INCH, //NorthAmericaLetter
            UnitEnum.INCH, //NorthAmericaLegal
            UnitEnum.INCH, //NorthAmericaExecutive
            UnitEnum.MILLI, //ISODLEnvelope
            UnitEnum.MILLI, //ISOC5Envelope
            UnitEnum.INCH, //NorthAmericaNumber10Envelope
            UnitEnum.INCH, //NorthAmericaMonarchEnvelope
            UnitEnum.MILLI, //JapanKaku2Envelope
            UnitEnum.MILLI, //JapanKaku3Envelope
            UnitEnum.MILLI, //JapanChou3Envelope
            UnitEnum.MILLI, //JapanChou4Envelope
            UnitEnum.MILLI, //JapanYou2Envelope
            UnitEnum.MILLI, //JapanYou4Envelope
            UnitEnum.MILLI, //JapanHagakiPostcard
            UnitEnum.NONE //CustomMediaSize
        };

        /// <summary>
        /// Reads the fixed units table, not MEDIA_SIZES: NORTH_AMERICA_LETTER (8) gives INCH and
        /// ISO_A4 (3) gives MILLI, and out-of-range values are logged and give NONE.
        /// </summary>
        public static UnitEnum GetMediaUnit(this MediaSizeSN mediaSizeSN)
        {
            UnitEnum myEnum = units[0];

            try
            {
                myEnum = units[(int)mediaSizeSN];
            }
            catch (Exception e)
            {
                LogManager.Log(e, LogEnum.ERROR);
            }

            return myEnum;
        }
    }
    /// <summary>
    /// Mutable holder for one stored size: whole-number Height and Width in whatever unit Unit
    /// names.
    /// </summary>
    public class MediaInfo
    {
        private int _Height;
        private int _Width;
        private UnitEnum _Unit;

        public int Height
        {
            set
            {
                _Height = value;
            }
            get
            {
                return _Height;
            }
        }

        public int Width
        {
            set
            {
                _Width = value;
            }
            get
            {
                return _Width;
            }
        }
        public UnitEnum Unit
        {
            set
            {
                _Unit = value;
            }
            get
            {
                return _Unit;
            }
        }
        public MediaInfo()
        {

        }
    }

}
