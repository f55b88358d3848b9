/*
 * Declares COM interop views of the print schema element interfaces. The base element exposes its
 * XML node, name and namespace URI, and the displayable element adds a display name. Every getter
 * is an InternalCall whose result is marshalled from COM, with strings as BSTR and the node as a
 * raw IUnknown. COM interop does not carry interface inheritance into the vtable, so the derived
 * interface redeclares the base members with new, in the same order and with the same DispIds,
 * ahead of its own.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// IPrintSchemaElement
    /// </summary>
    [Guid("724C1646-E64B-4BBF-8EB4-D45E4FD580DA")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrintSchemaElement
    {
        /// <summary>
        /// XmlNode
        /// </summary>
        [DispId(10001)]
        object XmlNode
        {
            // The node arrives as an untyped IUnknown object, and callers cast it to the DOM
            // interface they use.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        /// <summary>
        /// Name
        /// </summary>
        [DispId(10002)]
        string Name
        {
            // The BSTR result is marshalled into a managed string.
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
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// IPrintSchemaDisplayableElement
    /// </summary>
    [Guid("AF45AF49-D6AA-407D-BF87-3912236E9D94")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrintSchemaDisplayableElement : IPrintSchemaElement
    {
        /// <summary>
        /// XmlNode
        /// </summary>
        [DispId(10001)]
        new object XmlNode
        {
            // This redeclaration keeps the base members at the start of this interface's vtable.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        /// <summary>
        /// Name
        /// </summary>
        [DispId(10002)]
        new string Name
        {
            // This stays in second place, matching the base interface's order.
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
            // This stays in third place, matching the base interface's order.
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
            // DisplayName is the only member this interface adds, and it comes after the three
            // inherited slots.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
