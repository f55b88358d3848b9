/*
 * Pages-per-sheet choices from 2 to 16, and NONE. INIT, value 0, is the default.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum NUpSN
    {
        INIT,
        NONE,
        NUP_2,
        NUP_4,
        NUP_6,
        NUP_8,
        NUP_9,
        NUP_16
    }
}
