/*
 * Job output color: AUTO, COLOR or MONOCHROME. INIT is 0, the default.
 */
#region


#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum JobSCOutputColorSN
    {
        INIT,
        AUTO,
        COLOR,
        MONOCHROME
    }
}
