/*
 * Reduction methods: STANDARD, STYLE_1, OBJECT_UNIT and PAGE_UNIT. INIT is 0, the default.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum ReductionMethodSN
    {
        INIT,
        STANDARD,
        STYLE_1,
        OBJECT_UNIT,
        PAGE_UNIT
    }
}
