/*
 * Groups read-only access to the printer queue, the print ticket, and two separate property bags,
 * one for driver properties and one for user properties.
 */
namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    public interface IPrinterExtensionContext
    {
        IPrinterQueue Queue { get; }

        IPrintSchemaTicket Ticket { get; }

        IPrinterPropertyBag DriverProperties { get; }

        IPrinterPropertyBag UserProperties { get; }
    }
}
