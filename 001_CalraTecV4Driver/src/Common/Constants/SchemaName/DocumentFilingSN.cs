/*
 * Document filing modes, from NONE through holding and sample printing; INIT is 0, the default.
 */
#region

using System.Windows;

#endregion
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    enum DocumentFilingSN
    {
        INIT,
        NONE,
        HOLD_ONLY,
        PRINT_AFTER_HOLD,
        SAMPLE_PRINT
    }
}
