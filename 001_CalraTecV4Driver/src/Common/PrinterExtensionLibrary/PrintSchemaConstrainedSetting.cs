/*
 * The type of IPrintSchemaOption.Constrained; None is 0, so it is the default.
 */
namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    public enum PrintSchemaConstrainedSetting
    {
        None,

        PrintTicket,

        Admin,

        Device
    }
}
