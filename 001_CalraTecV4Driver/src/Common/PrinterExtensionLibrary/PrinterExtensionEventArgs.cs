/*
 * Wraps one interop event-arguments object. The scalar properties read through to it on every
 * access, while queue, ticket and property bags come from a PrinterExtensionContext built once
 * from the same object in the constructor.
 */
using System;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// Event data for one driver event. The queue, ticket and property bags come from the same
    /// interop object, through a PrinterExtensionContext.
    /// </summary>
    public sealed class PrinterExtensionEventArgs : EventArgs, IPrinterExtensionEventArgs
    {
        #region Properties

        public string BidiNotification
        {
            get { return _eventArgs.BidiNotification; }
        }

        public Guid ReasonId
        {
            get { return _eventArgs.ReasonId; }
        }

        public IPrinterExtensionRequest Request
        {
            // Each access wraps the interop request in a new PrinterExtensionRequest, so two reads
            // return different wrappers over the same request.
            get { return new PrinterExtensionRequest(_eventArgs.Request); }
        }

        public string SourceApplication
        {
            get { return _eventArgs.SourceApplication; }
        }

        public Guid DetailedReasonId
        {
            get { return _eventArgs.DetailedReasonId; }
        }

        public bool WindowModal
        {
            // The interop value is an integer, and any nonzero value counts as modal.
            get { return _eventArgs.WindowModal != 0; }
        }

        public IntPtr WindowParent
        {
            get { return _eventArgs.WindowParent; }
        }

        public IPrinterQueue Queue
        {
            get { return _context.Queue; }
        }

        public IPrintSchemaTicket Ticket
        {
            get { return _context.Ticket; }
        }

        public IPrinterPropertyBag DriverProperties
        {
            get { return _context.DriverProperties; }
        }

        public IPrinterPropertyBag UserProperties
        {
            get { return _context.UserProperties; }
        }

        #endregion

        #region Constructors

        internal PrinterExtensionEventArgs(PrinterExtensionLib.IPrinterExtensionEventArgs eventArgs)
        {
            _eventArgs = eventArgs;
            // Creating the context here ties Queue, Ticket and both property bags to this event's
            // interop object for as long as these arguments live.
            _context = new PrinterExtensionContext(eventArgs);
        }

        #endregion

        #region Fields

        private PrinterExtensionLib.IPrinterExtensionEventArgs _eventArgs;

        private PrinterExtensionContext _context;

        #endregion
    }
}
