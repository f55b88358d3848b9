/*
 * Describes the COM interface for one option of a feature. It declares the element and displayable
 * members again in base order, then adds Selected, Constrained and GetPropertyValue.
 * IPrintSchemaNUpOption and IPrintSchemaPageMediaSizeOption extend this interface and repeat the
 * same sequence before their own members, so any change to the order here must be made in those
 * too. Selected is an int, not a bool, so test it against zero, and GetPropertyValue returns a
 * named property as an IUnknown object.
 */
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
        /// XmlNode
        /// </summary>
        [DispId(10001)]
        new object XmlNode
        {
            // The XML node is marshaled as IUnknown and reaches managed code as an untyped object.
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
            // Name and NamespaceUri identify the option in the same way
            // IPrintSchemaFeature.GetOption looks it up.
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
            // The namespace URI is a BSTR, like the other string getters.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// DisplayName
        /// </summary>
        [DispId(10101)]
        new string DisplayName
        {
            // This gives the user-facing text, as distinct from the schema Name.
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

        /// <summary>
        /// GetPropertyValue
        /// </summary>
        [DispId(10203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetPropertyValue([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.BStr)] string bstrNamespaceUri = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords");
    }

    /// <summary>
    /// tagPrintSchemaConstrainedSetting
    /// </summary>
    [TypeIdentifier("91ce54ee-c67c-4b46-a4ff-99416f27a8bf", "PrinterExtensionLib.tagPrintSchemaConstrainedSetting")]
    public enum tagPrintSchemaConstrainedSetting
    {
        /// <summary>
        /// Zero, the default for an unset field, means the option is not constrained.
        /// </summary>
        PrintSchemaConstrainedSetting_None = 0,
        /// <summary>
        /// These four values pass through COM as integers, so they must stay equal to the native
        /// constants.
        /// </summary>
        PrintSchemaConstrainedSetting_PrintTicket = 1,
        PrintSchemaConstrainedSetting_Admin = 2,
        PrintSchemaConstrainedSetting_Device = 3
    }
}
