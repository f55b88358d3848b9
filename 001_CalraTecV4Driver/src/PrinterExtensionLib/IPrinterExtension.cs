/*
 * Declares the COM contracts a printer extension receives. A context bundles the printer queue,
 * the print ticket and two property bags, one for the driver and one for the user. A context
 * collection gives access by a uint index from 0 to Count minus 1, and its _NewEnum getter carries
 * the standard COM enumerator dispatch id, which supports foreach. The event args repeat the four
 * context members first and then add bidi text, reason GUIDs, the source application and
 * parent-window data. The driver-event delegate hands these args to a handler, which reports the
 * outcome through Request's Complete or Cancel.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// IPrinterExtensionContext
    /// </summary>
    [Guid("39843BF2-C4D2-41FD-B4B2-AEDBEE5E1900")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrinterExtensionContext
    {
        /// <summary>
        /// PrinterQueue
        /// </summary>
        [DispId(11801)]
        PrinterQueue PrinterQueue
        {
            // This returns the PrinterQueue interface for the queue the event concerns, marshaled
            // as an interface pointer.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// PrintSchemaTicket
        /// </summary>
        [DispId(11802)]
        IPrintSchemaTicket PrintSchemaTicket
        {
            // This is the ticket for this context. From it, GetCapabilities and the feature
            // lookups in IPrintSchemaTicket lead to the rest of the Print Schema objects.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DriverProperties
        /// </summary>
        [DispId(11803)]
        IPrinterPropertyBag DriverProperties
        {
            // The driver-level property bag comes back as an IPrinterPropertyBag interface
            // pointer.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// UserProperties
        /// </summary>
        [DispId(11804)]
        IPrinterPropertyBag UserProperties
        {
            // The user-level bag is a separate object from DriverProperties, though it has the
            // same interface type.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// IPrinterExtensionContextCollection
    /// </summary>
    [Guid("FB476970-9BAB-4861-811E-3E98B0C5ADDF")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrinterExtensionContextCollection : IEnumerable
    {
        /// <summary>
        /// Count
        /// </summary>
        [DispId(12101)]
        uint Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// GetAt
        /// </summary>
        /// <returns>IPrinterExtensionContext</returns>
        [DispId(12102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrinterExtensionContext GetAt([In] uint ulIndex);

        /// <summary>
        /// _NewEnum
        /// </summary>
        [DispId(-4)]
        object _NewEnum { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    /// <summary>
    /// IPrinterExtensionEventArgs
    /// </summary>
    [Guid("39843BF4-C4D2-41FD-B4B2-AEDBEE5E1900")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrinterExtensionEventArgs : IPrinterExtensionContext
    {
        /// <summary>
        /// PrinterQueue
        /// </summary>
        [DispId(11801)]
        new PrinterQueue PrinterQueue { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// PrintSchemaTicket
        /// </summary>
        [DispId(11802)]
        new IPrintSchemaTicket PrintSchemaTicket { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// DriverProperties
        /// </summary>
        [DispId(11803)]
        new IPrinterPropertyBag DriverProperties { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// UserProperties
        /// </summary>
        [DispId(11804)]
        new IPrinterPropertyBag UserProperties { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// BidiNotification
        /// </summary>
        [DispId(12001)]
        string BidiNotification
        {
            // The bidi notification text is a BSTR returned as a managed string. It sits after the
            // four redeclared context members so the slot order stays intact.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// ReasonId
        /// </summary>
        [DispId(12002)]
        Guid ReasonId { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Request
        /// </summary>
        [DispId(12003)]
        IPrinterExtensionRequest Request
        {
            // This returns the request object for the event. Its Cancel takes an HRESULT,
            // marshaled with UnmanagedType.Error, and a log message, while Complete takes no
            // arguments.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// SourceApplication
        /// </summary>
        [DispId(12004)]
        string SourceApplication
        {
            // The name of the application that raised the event is returned as a BSTR.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// DetailedReasonId
        /// </summary>
        [DispId(12005)]
        Guid DetailedReasonId { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// WindowModal
        /// </summary>
        [DispId(12006)]
        int WindowModal { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// WindowParent
        /// </summary>
        [DispId(12007)]
        IntPtr WindowParent { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// IPrinterExtensionRequest
    /// </summary>
    [Guid("39843BF3-C4D2-41FD-B4B2-AEDBEE5E1900")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrinterExtensionRequest
    {
        /// <summary>
        /// Cancel method
        /// </summary>
        [DispId(11901)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel([In][MarshalAs(UnmanagedType.Error)] int hrStatus, [In][MarshalAs(UnmanagedType.BStr)] string bstrLogMessage);

        /// <summary>
        /// Complete method
        /// </summary>
        [DispId(11902)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Complete();
    }

    /// <summary>
    /// IPrinterExtensionEvent_OnDriverEventEventHandler
    /// </summary>
    [TypeIdentifier("91ce54ee-c67c-4b46-a4ff-99416f27a8bf", "PrinterExtensionLib.IPrinterExtensionEvent_OnDriverEventEventHandler")]
    public delegate void IPrinterExtensionEvent_OnDriverEventEventHandler([In][MarshalAs(UnmanagedType.Interface)] IPrinterExtensionEventArgs pEventArgs);
}
