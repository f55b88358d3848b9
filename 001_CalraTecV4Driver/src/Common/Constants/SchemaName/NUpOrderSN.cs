/*
 * Page orders whose numeric values index the string and direction arrays of NUpOrderSNExt.
 */
#region


#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum NUpOrderSN
    {
        INIT,
        LEFT_RIGHT,
        RIGHT_LEFT,
        TOP_BOTTOM,
        RIGHT_BOTTOM,
        BOTTOM_RIGHT,
        LEFT_BOTTOM,
        BOTTOM_LEFT
    }
}
