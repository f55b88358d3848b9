/*
 * Names parameter definitions for scaling, offsets, passcode and user strings, odd and even page
 * positions, margin shifts, watermark text settings, a devmode snapshot, copies and media size
 * dimensions. INIT is 0, the default. Members are numbered in declaration order, so inserting one
 * renumbers every later member.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    public enum ParameterDefSN
    {
        INIT,
        PAGE_SCALING_SCALE,
        PAGE_SCALING_OFFSET_HEIGHT,
        PAGE_SCALING_OFFSET_WIDTH,
        JOB_PASSCODE_STRING,
        JOB_NAME_STRING,
        JOB_USER_NAME_STRING,
        JOB_USER_NUMBER_STRING,
        JOB_LOGIN_NAME_PASSWORD_STRING,
        JOB_LOGIN_NAME_STRING,
        PAGE_EVEN_YVALUE,
        PAGE_EVEN_XVALUE,
        PAGE_ODD_YVALUE,
        PAGE_ODD_XVALUE,
        /// <summary>
        /// The margin-shift names count down from 30 to 00 while their values rise by one each.
        /// </summary>
        PAGE_MARGIN_SHIFT30,
        PAGE_MARGIN_SHIFT20,
        PAGE_MARGIN_SHIFT10,
        PAGE_MARGIN_SHIFT00,
        PAGE_WATERMARK_TEXT_TEXT,
        PAGE_WATERMARK_ORIGIN_WIDTH,
        PAGE_WATERMARK_ORIGIN_HEIGHT,
        PAGE_WATERMARK_TEXT_ANGLE,
        PAGE_WATERMARK_TEXT_COLOR,
        PAGE_WATERMARK_TEXT_FONT_SIZE,
        PAGE_WATERMARK_TEXT_FONT_NAME,
        PAGE_DEVMODE_SNAPSHOT,
        JOB_COPIES_ALL_DOCUMENTS,
        PAGE_MEDIA_SIZE_MEDIA_SIZE_WIDTH,
        PAGE_MEDIA_SIZE_MEDIA_SIZE_HEIGHT,
        PAGE_SH_MEDIA_SIZE_MEDIA_SIZE_WIDTH,
        PAGE_SH_MEDIA_SIZE_MEDIA_SIZE_HEIGHT,
    }
}
