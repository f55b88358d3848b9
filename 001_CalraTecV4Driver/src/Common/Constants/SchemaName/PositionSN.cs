/*
 * Binding positions: left, right or top. INIT is 0, the default.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum PositionSN
    {
        INIT,
        BIND_LEFT,
        BIND_RIGHT,
        BIND_TOP
    }
}
