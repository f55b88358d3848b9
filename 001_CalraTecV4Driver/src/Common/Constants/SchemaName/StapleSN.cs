/*
 * Staple kinds, whose integer values index the schema name table in StapleSNExt.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum StapleSN
    {
        INIT,
        NONE,
        ONE_STAPLE,
        TWO_STAPLES,
        SADDLE_STITCH
    }
}
