/*
 * Names property bag entries: driver name and type, a seed, favorites and watermark storage with
 * their maximums and counts, watermark X, Y and angle ranges, and paper-size display order. INIT
 * is 0.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum PropertyBagSN
    {
        INIT,
        DRIVER_NAME,
        DRIVER_TYPE,
        SEED,
        FAVORITES_STRING_MAX_VALUE,
        FAVORITES_COUNT,
        FAVORITES_KEY,
        FAVORITES_VALUE,
        WATERMARK_FAVORITES_STRING_MAX_VALUE,
        WATERMARK_COUNT,
        WATERMARK_DATA,
        WATERMARK_DATA_TITLE,
        WATERMARK_X_RANGE,
        WATERMARK_Y_RANGE,
        WATERMARK_ANGLE_RANGE,
        PAPER_SIZE_DISPLAY_ORDER
    }
}
