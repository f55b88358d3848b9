/*
 * Booklet choices, including NONE; INIT is 0, so an unset field reads as INIT.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum BookletSN
    {
        INIT,
        NONE,
        BOOKLET_STANDARD,
        FULL_IMAGE
    }
}
