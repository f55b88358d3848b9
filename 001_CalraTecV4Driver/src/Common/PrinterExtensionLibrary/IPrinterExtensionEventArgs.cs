/*
 * Adds event data to the context: the request to complete or cancel, reason and detailed reason
 * GUIDs, the source application, bidi notification text, and the parent window handle with a
 * modality flag.
 */
using System;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    public interface IPrinterExtensionEventArgs : IPrinterExtensionContext
    {
        string BidiNotification { get; }

        Guid ReasonId { get; }

        IPrinterExtensionRequest Request { get; }

        string SourceApplication { get; }

        Guid DetailedReasonId { get; }

        bool WindowModal { get; }

        IntPtr WindowParent { get; }
    }
}
