/*
 * Describes the COM interface for a print capabilities document. It inherits IPrintSchemaElement
 * but declares XmlNode, Name and NamespaceUri again with new, in the base order, because a COM
 * import interface gets its vtable only from its own declarations; reordering or dropping a member
 * would send every later call to the wrong slot. A feature is found either by key name or by name
 * plus namespace, where the namespace defaults to the Print Schema keywords namespace. For that
 * feature, GetOptions gives the option collection and GetSelectedOptionInPrintTicket gives the
 * option the ticket has chosen.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// IPrintSchemaCapabilities
    /// </summary>
    [Guid("5A577640-501D-4927-BCD0-5EF57A7ED175")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrintSchemaCapabilities : IPrintSchemaElement
    {
        /// <summary>
        /// XmlNode
        /// </summary>
        [DispId(10001)]
        new object XmlNode
        {
            // The node comes back marshaled as IUnknown, so callers get a plain object and must
            // cast it to the node interface they expect before using it.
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
        [DispId(10801)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaFeature GetFeatureByKeyName([In][MarshalAs(UnmanagedType.BStr)] string bstrKeyName);

        /// <summary>
        /// GetFeature
        /// </summary>
        [DispId(10802)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaFeature GetFeature([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.BStr)] string bstrNamespaceUri = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords");

        /// <summary>
        /// PageImageableSize
        /// </summary>
        [DispId(10803)]
        IPrintSchemaPageImageableSize PageImageableSize
        {
            // The returned object carries six uint values in microns. The two copy-count
            // properties below give the bounds for IPrintSchemaTicket.JobCopiesAllDocuments on the
            // ticket that produced these capabilities through GetCapabilities.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// JobCopiesAllDocumentsMinValue
        /// </summary>
        [DispId(10804)]
        uint JobCopiesAllDocumentsMinValue { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// JobCopiesAllDocumentsMaxValue
        /// </summary>
        [DispId(10805)]
        uint JobCopiesAllDocumentsMaxValue { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// GetSelectedOptionInPrintTicket
        /// </summary>
        /// <returns>IPrintSchemaOption</returns>
        [DispId(10806)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaOption GetSelectedOptionInPrintTicket([In][MarshalAs(UnmanagedType.Interface)] IPrintSchemaFeature pFeature);

        /// <summary>
        /// GetOptions
        /// </summary>
        /// <returns>IPrintSchemaOptionCollection</returns>
        [DispId(10807)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaOptionCollection GetOptions([In][MarshalAs(UnmanagedType.Interface)] IPrintSchemaFeature pFeature);
    }
}
