/*
 * Margin shift choices 1 to 3 and NONE; INIT is 0, the default.
 */
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum MarginShiftSN
    {
        INIT,
        NONE,
        MARGIN_SHIFT1,
        MARGIN_SHIFT2,
        MARGIN_SHIFT3
    }
}
