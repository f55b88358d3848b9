/*
 * Describes the COM interface for a print ticket. It is reached through
 * IPrinterExtensionContext.PrintSchemaTicket and also arrives in the Completed callback of an
 * async operation. Features are looked up as they are on capabilities, and GetCapabilities returns
 * the matching capabilities object. ValidateAsync and CommitAsync do not return a result directly:
 * each hands back a PrintSchemaAsyncOperation through an out parameter. The caller attaches a
 * Completed handler, which receives a ticket and an HRESULT, and calls Start on the operation.
 * CommitAsync takes the ticket to commit as its first argument.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// IPrintSchemaTicket
    /// </summary>
    [Guid("E480B861-4708-4E6D-A5B4-A2B4EEB9BAA4")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrintSchemaTicket : IPrintSchemaElement
    {
        /// <summary>
        /// XmlNode
        /// </summary>
        [DispId(10001)]
        new object XmlNode
        {
            // The three element members are declared again here in base order so the vtable
            // matches IPrintSchemaElement.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        /// <summary>
        /// Name
        /// </summary>
        [DispId(10002)]
        new string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// NamespaceUri
        /// </summary>
        [DispId(10003)]
        new string NamespaceUri { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// GetFeatureByKeyName
        /// </summary>
        /// <returns>IPrintSchemaFeature</returns>
        [DispId(11001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaFeature GetFeatureByKeyName([In][MarshalAs(UnmanagedType.BStr)] string bstrKeyName);

        /// <summary>
        /// GetFeature
        /// </summary>
        /// <returns>IPrintSchemaFeature</returns>
        [DispId(11002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaFeature GetFeature([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.BStr)] string bstrNamespaceUri = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords");

        /// <summary>
        /// ValidateAsync
        /// </summary>
        [DispId(11003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ValidateAsync([MarshalAs(UnmanagedType.Interface)] out PrintSchemaAsyncOperation ppAsyncOperation);

        /// <summary>
        /// CommitAsync
        /// </summary>
        [DispId(11004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CommitAsync([In][MarshalAs(UnmanagedType.Interface)] IPrintSchemaTicket pPrintTicketCommit, [MarshalAs(UnmanagedType.Interface)] out PrintSchemaAsyncOperation ppAsyncOperation);

        /// <summary>
        /// NotifyXmlChanged
        /// </summary>
        [DispId(11005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NotifyXmlChanged();

        /// <summary>
        /// GetCapabilities
        /// </summary>
        [DispId(11006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaCapabilities GetCapabilities();

        /// <summary>
        /// JobCopiesAllDocuments
        /// </summary>
        [DispId(11007)]
        uint JobCopiesAllDocuments
        {
            // The getter returns the job-wide copy count as a uint.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter writes the count straight into the ticket. The range allowed for it is
            // given by JobCopiesAllDocumentsMinValue and JobCopiesAllDocumentsMaxValue on the
            // object returned by GetCapabilities.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
}
