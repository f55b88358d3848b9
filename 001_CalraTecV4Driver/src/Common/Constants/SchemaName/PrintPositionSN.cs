/*
 * Print position mode, MARGIN_SHIFT or CUSTOM; INIT is 0, the default before either is set.
 */
#region


#endregion

namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum PrintPositionSN
    {
        INIT,
        MARGIN_SHIFT,
        CUSTOM
    }
}
