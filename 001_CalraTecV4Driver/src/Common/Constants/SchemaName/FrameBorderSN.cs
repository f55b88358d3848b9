/*
 * Frame border states ON and OFF; INIT is 0, the default before either is set.
 */
#region


#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum FrameBorderSN
    {
        INIT,
        ON,
        OFF
    }
}
