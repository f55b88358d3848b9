/*
 * Page output COLOR or MONOCHROME; INIT is 0, the default before either is set.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum PageOutputColorSN
    {
        INIT,
        COLOR,
        MONOCHROME
    }
}
