/*
 * Four right, left and bottom orderings for presentation direction; INIT is 0, the default.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum PresentationDirectionSN
    {
        INIT,
        RIGHT_BOTTOM,
        BOTTOM_RIGHT,
        LEFT_BOTTOM,
        BOTTOM_LEFT
    }
}
