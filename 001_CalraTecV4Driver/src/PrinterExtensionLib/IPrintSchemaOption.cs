using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// IPrintSchemaOption
    /// </summary>
    [Guid("66BB2F51-5844-4997-8D70-4B7CC221CF92")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrintSchemaOption : IPrintSchemaDisplayableElement
    {
        /// <summary>
        /// Name
        /// </summary>
        [DispId(10002)]
        string Name
        {
            // Name and NamespaceUri form the key used to match this option against capabilities
            // and tickets.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// NamespaceUri
        /// </summary>
        [DispId(10003)]
        string NamespaceUri
        {
            // Options defined by the driver may live outside the print schema keywords namespace.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// DisplayName
        /// </summary>
        [DispId(10101)]
        string DisplayName
        {
            // DisplayName is the localized text shown to the user.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Selected
        /// </summary>
        [DispId(10201)]
        int Selected { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Constrained
        /// </summary>
        [DispId(10202)]
        tagPrintSchemaConstrainedSetting Constrained { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
