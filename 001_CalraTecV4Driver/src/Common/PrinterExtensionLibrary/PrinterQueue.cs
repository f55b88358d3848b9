using System;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// A printer queue of the print system.
    /// </summary>
    internal sealed class PrinterQueue : IPrinterQueue
    {
        #region Properties

        public IntPtr Handle
        {
            get { return _queue.Handle; }
        }

        public string Name
        {
            get { return _queue.Name; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Never raised: bidi responses come through the queue's own event interface, which this
        /// program does not subscribe, as it sends no bidi query.
        /// </summary>
        public event EventHandler<PrinterQueueEventArgs> OnBidiResponseReceived
        {
            add { }
            remove { }
        }

        #endregion

        #region Methods

        public void SendBidiQuery(string bidiQuery)
        {
            _queue.SendBidiQuery(bidiQuery);
        }

        public IPrinterPropertyBag GetProperties()
        {
            return new PrinterPropertyBag(_queue.GetProperties());
        }

        #endregion

        #region Constructors

        internal PrinterQueue(PrinterExtensionLib.IPrinterQueue queue)
        {
            _queue = queue;
        }

        #endregion

        #region Fields

        private PrinterExtensionLib.IPrinterQueue _queue;

        #endregion
    }
}
