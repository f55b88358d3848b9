using System.IO;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// The print ticket of a driver event. GetReadStream gives the ticket's current XML;
    /// GetWriteStream replaces the ticket's XML with what is written once the stream is closed.
    /// </summary>
    public interface IPrintSchemaTicket
    {
        IPrintSchemaCapabilities GetCapabilities();

        Stream GetReadStream();

        Stream GetWriteStream();

        IPrintSchemaAsyncOperation ValidateAsync();

        IPrintSchemaAsyncOperation CommitAsync(IPrintSchemaTicket printTicketCommit);
    }
}
