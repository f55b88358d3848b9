/*
 * Paper types, from AUTO_SELECT through kinds such as labels and envelopes to
 * USE_PAPER_TRAY_SETTINGS. INIT is 0, so an unset field reads as INIT.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum PaperTypeSN
    {
        INIT,
        AUTO_SELECT,
        PLAIN,
        LETTER_HEAD,
        PRE_PRINTED,
        PRE_PUNCHED,
        RECYCLED,
        PAPER_TYPE_COLOR,
        LABELS,
        HEAVY_PAPER_1,
        TRANSPARENCY,
        ENVELOPE,
        JAPANESE_POSTCARD,
        USE_PAPER_TRAY_SETTINGS
    }
}
