/*
 * Stamp choice, NONE or WATERMARK; INIT is 0, so an unset value is distinct from NONE.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum StampSN
    {
        INIT,
        NONE,
        WATERMARK
    }
}
