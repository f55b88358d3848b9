/*
 * Watermark transparency: NONE, two levels and overprinting. INIT is 0, the default value.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum PageWatermarkTransparencySN
    {
        INIT,
        NONE,
        TRANSPARENCY1,
        TRANSPARENCY2,
        OVER_PRINTING
    }
}
