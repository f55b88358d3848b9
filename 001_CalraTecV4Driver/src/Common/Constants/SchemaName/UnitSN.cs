/*
 * Units MM, INCH and PERCENT; INIT is 0, so an unset unit is none of these.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum UnitSN
    {
        INIT,
        MM,
        INCH,
        PERCENT
    }
}
