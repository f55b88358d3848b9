using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// IPrinterQueue
    /// </summary>
    [Guid("3580A828-07FE-4B94-AC1A-757D9D2D3056")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrinterQueue
    {
        /// <summary>
        /// Handle
        /// </summary>
        [DispId(11601)]
        IntPtr Handle { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Name
        /// </summary>
        [DispId(11602)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// SendBidiQuery
        /// </summary>
        [DispId(11603)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendBidiQuery([In][MarshalAs(UnmanagedType.BStr)] string bstrBidiQuery);

        /// <summary>
        /// GetProperties
        /// </summary>
        /// <returns>IPrinterPropertyBag</returns>
        [DispId(11604)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrinterPropertyBag GetProperties();
    }

    /// <summary>
    /// PrinterQueue (noncreatable coclass; its default interface is IPrinterQueue)
    /// </summary>
    [Guid("3580A828-07FE-4B94-AC1A-757D9D2D3056")]
    [ComImport]
    [TypeIdentifier]
    public interface PrinterQueue : IPrinterQueue
    {
    }
}
