/*
 * Paper sources: auto-select variants, bypass and trays 1 to 4. INIT is 0.
 */
namespace CalraTec.V4Driver.Common.Constants.SchemaName
{
    internal enum PaperTraySN
    {
        INIT,
        AUTO_SELECT,
        SC_AUTO_SELECT,
        BYPASS,
        TRAY_1,
        TRAY_2,
        TRAY_3,
        TRAY_4
    }
}
