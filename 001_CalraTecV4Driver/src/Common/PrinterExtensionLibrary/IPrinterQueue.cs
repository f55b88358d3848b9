/*
 * Exposes a queue's native handle and name, its property bag, a way to send bidi query strings,
 * and an event for received bidi responses.
 */
using System;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    public interface IPrinterQueue
    {
        IntPtr Handle { get; }

        string Name { get; }

        void SendBidiQuery(string bidiQuery);

        IPrinterPropertyBag GetProperties();

        event EventHandler<PrinterQueueEventArgs> OnBidiResponseReceived;
    }
}
