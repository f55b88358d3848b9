using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// IPrintSchemaPageMediaSizeOption
    /// </summary>
    [Guid("68746729-F493-4830-A10F-69028774605D")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrintSchemaPageMediaSizeOption : IPrintSchemaOption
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
        new string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// NamespaceUri
        /// </summary>
        [DispId(10003)]
        new string NamespaceUri { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// DisplayName
        /// </summary>
        [DispId(10101)]
        new string DisplayName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Selected
        /// </summary>
        [DispId(10201)]
        new int Selected { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Constrained
        /// </summary>
        [DispId(10202)]
        new tagPrintSchemaConstrainedSetting Constrained { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// GetPropertyValue
        /// </summary>
        [DispId(10203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        new object GetPropertyValue([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.BStr)] string bstrNamespaceUri = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords");

        /// <summary>
        /// WidthInMicrons
        /// </summary>
        [DispId(10301)]
        uint WidthInMicrons { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// HeightInMicrons
        /// </summary>
        [DispId(10302)]
        uint HeightInMicrons { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
