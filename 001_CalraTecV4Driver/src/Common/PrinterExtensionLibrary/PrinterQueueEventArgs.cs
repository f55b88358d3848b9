using System;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// Event data of IPrinterQueue.OnBidiResponseReceived.
    /// </summary>
    public sealed class PrinterQueueEventArgs : EventArgs
    {
    }
}
