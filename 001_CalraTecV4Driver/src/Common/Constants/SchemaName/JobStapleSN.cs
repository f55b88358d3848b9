/*
 * Staple positions, saddle stitch and NONE. INIT is 0, so an unset value is distinct from NONE.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum JobStapleSN
    {
        INIT,
        NONE,
        STAPLE_TOP_LEFT,
        STAPLE_TOP_RIGHT,
        STAPLE_DUAL_LEFT,
        STAPLE_DUAL_RIGHT,
        STAPLE_DUAL_TOP,
        SADDLE_STITCH
    }
}
