/*
 * Scale offset alignment, CENTER or TOPLEFT; INIT is 0, the default before either is set.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum ScaleOffsetAlignmentSN
    {
        INIT,
        CENTER,
        TOPLEFT
    }
}
