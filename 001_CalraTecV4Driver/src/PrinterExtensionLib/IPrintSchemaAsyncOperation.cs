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
    /// IPrintSchemaAsyncOperationEvent_CompletedEventHandler
    /// </summary>
    [TypeIdentifier("91ce54ee-c67c-4b46-a4ff-99416f27a8bf", "PrinterExtensionLib.IPrintSchemaAsyncOperationEvent_CompletedEventHandler")]
    public delegate void IPrintSchemaAsyncOperationEvent_CompletedEventHandler([In][MarshalAs(UnmanagedType.Interface)] IPrintSchemaTicket pTicket, [In][MarshalAs(UnmanagedType.Error)] int hrOperation);
}
