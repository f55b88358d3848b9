/*
 * Media size choices numbered 0 to 22; each numeric value is the index into MediaSizeSNExt's name
 * array and its units array.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum MediaSizeSN
    {
        INIT,
        SAOS,
        ISO_A3,
        ISO_A4,
        ISO_A5,
        JIS_B4,
        JIS_B5,
        NORTH_AMERICA_TABLOID,
        NORTH_AMERICA_LETTER,
        NORTH_AMERICA_LEGAL,
        NORTH_AMERICA_EXECUTIVE,
        ISO_DL_ENVELOPE,
        ISO_C5_ENVELOPE,
        NORTH_AMERICA_NUMBER10_ENVELOPE,
        NORTH_AMERICA_MONARCH_ENVELOPE,
        JAPAN_KAKU2_ENVELOPE,
        JAPAN_KAKU3_ENVELOPE,
        JAPAN_CHOU3_ENVELOPE,
        JAPAN_CHOU4_ENVELOPE,
        JAPAN_YOU2_ENVELOPE,
        JAPAN_YOU4_ENVELOPE,
        JAPAN_HAGAKI_POSTCARD,
        /// <summary>
        /// The only member for which AddMediaSizes converts units with GetUnitCustomEnums.
        /// </summary>
        CUSTOM_MEDIA_SIZE
    }
}
