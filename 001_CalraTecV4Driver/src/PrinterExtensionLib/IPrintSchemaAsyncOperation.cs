using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// IPrintSchemaAsyncOperation
    /// </summary>
    [Guid("143C8DCB-D37F-47F7-88E8-6B1D21F2C5F7")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrintSchemaAsyncOperation
    {
        /// <summary>
        /// Start method
        /// </summary>
        [DispId(10901)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start();

        /// <summary>
        /// Cancel method
        /// </summary>
        [DispId(10902)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
    }

    /// <summary>
    /// IPrintSchemaAsyncOperationEvent (source interface of PrintSchemaAsyncOperation)
    /// </summary>
    [Guid("23ADBB16-0133-4906-B29A-1DCE1D026379")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrintSchemaAsyncOperationEvent
    {
        /// <summary>
        /// Completed method
        /// </summary>
        [DispId(11101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Completed([In][MarshalAs(UnmanagedType.Interface)] IPrintSchemaTicket pTicket, [In][MarshalAs(UnmanagedType.Error)] int hrOperation);
    }

    /// <summary>
    /// IPrintSchemaAsyncOperationEvent_Event. There is no event provider class: subscribe with
    /// ComAwareEventInfo, which advises a sink on the connection point of
    /// IPrintSchemaAsyncOperationEvent.
    /// </summary>
    [ComEventInterface(typeof(IPrintSchemaAsyncOperationEvent), typeof(IPrintSchemaAsyncOperationEvent))]
    [TypeIdentifier("91ce54ee-c67c-4b46-a4ff-99416f27a8bf", "PrinterExtensionLib.IPrintSchemaAsyncOperationEvent_Event")]
    [ComVisible(false)]
    public interface IPrintSchemaAsyncOperationEvent_Event
    {
        /// <summary>
        /// Completed
        /// </summary>
        event IPrintSchemaAsyncOperationEvent_CompletedEventHandler Completed;
    }

    /// <summary>
    /// PrintSchemaAsyncOperation (noncreatable coclass; its default interface is
    /// IPrintSchemaAsyncOperation)
    /// </summary>
    [Guid("143C8DCB-D37F-47F7-88E8-6B1D21F2C5F7")]
    [ComImport]
    [TypeIdentifier]
    public interface PrintSchemaAsyncOperation : IPrintSchemaAsyncOperation, IPrintSchemaAsyncOperationEvent_Event
    {
    }

    /// <summary>
    /// IPrintSchemaAsyncOperationEvent_CompletedEventHandler
    /// </summary>
    [TypeIdentifier("91ce54ee-c67c-4b46-a4ff-99416f27a8bf", "PrinterExtensionLib.IPrintSchemaAsyncOperationEvent_CompletedEventHandler")]
    public delegate void IPrintSchemaAsyncOperationEvent_CompletedEventHandler([In][MarshalAs(UnmanagedType.Interface)] IPrintSchemaTicket pTicket, [In][MarshalAs(UnmanagedType.Error)] int hrOperation);
}
