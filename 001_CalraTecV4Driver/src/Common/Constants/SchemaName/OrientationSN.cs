/*
 * Values index OrientationSNExt's names; INIT (0) is GetEnum's fallback for unmatched names.
 */
#region


#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum OrientationSN
    {
        INIT,
        PORTRAIT,
        LANDSCAPE
    }
}
