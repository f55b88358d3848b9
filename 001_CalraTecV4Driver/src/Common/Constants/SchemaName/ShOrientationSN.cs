/*
 * Orientations: portrait, landscape and their reverse forms. INIT is 0, the default.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum ShOrientationSN
    {
        INIT,
        PORTRAIT,
        LANDSCAPE,
        REVERSE_PORTRAIT,
        REVERSE_LANDSCAPE
    }
}
