/*
 * Duplex choices: one-sided, long-edge or short-edge two-sided. INIT is 0, the default.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum JobDuplexAllDocumentsContiguouslySN
    {
        INIT,
        ONESIDED,
        TWOSIDEDLONGEDGE,
        TWOSIDEDSHORTEDGE
    }
}
