using System.IO;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// The print ticket of the print system. Its XML is read from and written to the ticket's DOM
    /// document (XmlNode); after a write the ticket is told with NotifyXmlChanged.
    /// </summary>
    internal sealed class PrintSchemaTicket : IPrintSchemaTicket
    {
        #region Methods

        public IPrintSchemaCapabilities GetCapabilities()
        {
            return new PrintSchemaCapabilities(_ticket.GetCapabilities());
        }

        public Stream GetReadStream()
        {
            return PrintSchemaXmlStream.CreateReadStream(_ticket.XmlNode);
        }

        public Stream GetWriteStream()
        {
            return new PrintSchemaXmlStream(_ticket.XmlNode, _ticket.NotifyXmlChanged);
        }

        public IPrintSchemaAsyncOperation ValidateAsync()
        {
            PrinterExtensionLib.PrintSchemaAsyncOperation operation;
            _ticket.ValidateAsync(out operation);
            return new PrintSchemaAsyncOperation(operation);
        }

        /// <summary>
        /// The ticket to commit is a ticket of this library, e.g. the one a validation completed
        /// with.
        /// </summary>
        public IPrintSchemaAsyncOperation CommitAsync(IPrintSchemaTicket printTicketCommit)
        {
            PrinterExtensionLib.PrintSchemaAsyncOperation operation;
            _ticket.CommitAsync(((PrintSchemaTicket)printTicketCommit)._ticket, out operation);
            return new PrintSchemaAsyncOperation(operation);
        }

        #endregion

        #region Constructors

        internal PrintSchemaTicket(PrinterExtensionLib.IPrintSchemaTicket ticket)
        {
            _ticket = ticket;
        }

        #endregion

        #region Fields

        private PrinterExtensionLib.IPrintSchemaTicket _ticket;

        #endregion
    }
}
