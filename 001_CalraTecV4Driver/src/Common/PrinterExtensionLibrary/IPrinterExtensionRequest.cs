/*
 * A request is ended either by Complete or by Cancel, which carries an HRESULT status and a log
 * message.
 */
using System;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    public interface IPrinterExtensionRequest
    {
        void Complete();

        void Cancel(
            Int32 statusHResult,
            string logMessage);
    }
}
