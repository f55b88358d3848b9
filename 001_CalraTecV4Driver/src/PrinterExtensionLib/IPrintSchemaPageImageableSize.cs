/*
 * Describes the COM interface for a page imageable-size element, read from
 * IPrintSchemaCapabilities.PageImageableSize. After the three element members it declares again in
 * base order, it exposes six uint measurements in microns: the imageable size, an origin and an
 * extent, each as width and height. A micron is a thousandth of a millimetre, so a value of 210000
 * means 210 mm. The values are unsigned and cannot be negative.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// IPrintSchemaPageImageableSize
    /// </summary>
    [Guid("7C85BF5E-DC7C-4F61-839B-4107E1C9B68E")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrintSchemaPageImageableSize : IPrintSchemaElement
    {
        /// <summary>
        /// XmlNode
        /// </summary>
        [DispId(10001)]
        new object XmlNode { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        /// <summary>
        /// Name
        /// </summary>
        [DispId(10002)]
        new string Name
        {
            // The name is a BSTR returned as a managed string, and it sits in the same slot as in
            // IPrintSchemaElement.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// NamespaceUri
        /// </summary>
        [DispId(10003)]
        new string NamespaceUri
        {
            // The namespace follows Name so that the slot order matches the base interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// ImageableSizeWidthInMicrons
        /// </summary>
        [DispId(10701)]
        uint ImageableSizeWidthInMicrons { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// ImageableSizeHeightInMicrons
        /// </summary>
        [DispId(10702)]
        uint ImageableSizeHeightInMicrons { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// OriginWidthInMicrons
        /// </summary>
        [DispId(10703)]
        uint OriginWidthInMicrons { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// OriginHeightInMicrons
        /// </summary>
        [DispId(10704)]
        uint OriginHeightInMicrons { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// ExtentWidthInMicrons
        /// </summary>
        [DispId(10705)]
        uint ExtentWidthInMicrons { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// ExtentHeightInMicrons
        /// </summary>
        [DispId(10706)]
        uint ExtentHeightInMicrons { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
