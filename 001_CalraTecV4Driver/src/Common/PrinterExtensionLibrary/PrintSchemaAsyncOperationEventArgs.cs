using System;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// The result of a validation or commit: the resulting ticket and the operation's HRESULT
    /// (S_PT_NO_CONFLICT 0x40001 for a valid ticket).
    /// </summary>
    public sealed class PrintSchemaAsyncOperationEventArgs : EventArgs
    {
        #region Properties

        public IPrintSchemaTicket Ticket
        {
            get { return _ticket; }
        }

        public int StatusHResult
        {
            get { return _statusHResult; }
        }

        #endregion

        #region Constructors

        internal PrintSchemaAsyncOperationEventArgs(IPrintSchemaTicket ticket, int statusHResult)
        {
            _ticket = ticket;
            _statusHResult = statusHResult;
        }

        #endregion

        #region Fields

        private IPrintSchemaTicket _ticket;

        private int _statusHResult;

        #endregion
    }
}
