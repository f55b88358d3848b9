/*
 * Offset on or off; INIT is 0, so an unset value is neither.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum JobOffsetSN
    {
        INIT,
        OFFSET_ON,
        OFFSET_OFF
    }
}
