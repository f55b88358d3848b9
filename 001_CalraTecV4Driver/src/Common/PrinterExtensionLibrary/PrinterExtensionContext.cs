namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// Wraps the queue, ticket and property bags of one interop context. Each property read makes
    /// a new wrapper over the object the print system returns.
    /// </summary>
    internal sealed class PrinterExtensionContext : IPrinterExtensionContext
    {
        #region Properties

        public IPrinterQueue Queue
        {
            get { return new PrinterQueue(_context.PrinterQueue); }
        }

        public IPrintSchemaTicket Ticket
        {
            get { return new PrintSchemaTicket(_context.PrintSchemaTicket); }
        }

        public IPrinterPropertyBag DriverProperties
        {
            get { return new PrinterPropertyBag(_context.DriverProperties); }
        }

        public IPrinterPropertyBag UserProperties
        {
            get { return new PrinterPropertyBag(_context.UserProperties); }
        }

        #endregion

        #region Constructors

        internal PrinterExtensionContext(PrinterExtensionLib.IPrinterExtensionContext context)
        {
            _context = context;
        }

        #endregion

        #region Fields

        private PrinterExtensionLib.IPrinterExtensionContext _context;

        #endregion
    }
}
