/*
 * Forwards completion or cancellation of a driver event's request to the interop request object.
 */
using System;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// The request behind a driver event.
    /// </summary>
    internal sealed class PrinterExtensionRequest : IPrinterExtensionRequest
    {
        #region Methods

        public void Complete()
        {
            _request.Complete();
        }

        public void Cancel(Int32 statusHResult, string logMessage)
        {
            // Passes the HRESULT status and the log message through unchanged; neither is checked
            // here.
            _request.Cancel(statusHResult, logMessage);
        }

        #endregion

        #region Constructors

        internal PrinterExtensionRequest(PrinterExtensionLib.IPrinterExtensionRequest request)
        {
            _request = request;
        }

        #endregion

        #region Fields

        private PrinterExtensionLib.IPrinterExtensionRequest _request;

        #endregion
    }
}
