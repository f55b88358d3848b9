/*
 * Describes the COM interface for one Print Schema feature, such as an entry in a ticket or
 * capabilities document. The four inherited element and displayable members are declared again
 * first, in base order, so the vtable slots line up. SelectedOption reads or replaces the chosen
 * option, and GetOption looks up a single option by name and namespace. SelectionType says whether
 * one or several options may be picked, and DisplayUI is an int flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// IPrintSchemaFeature
    /// </summary>
    [Guid("EF189461-5D62-4626-8E57-FF83583C4826")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrintSchemaFeature : IPrintSchemaDisplayableElement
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
            // Name and NamespaceUri together identify the feature. They are the same pair that
            // GetFeature on a ticket or capabilities object takes.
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
            // This returns a BSTR, so it arrives as a managed string.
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
            // This is the display text for the feature, taken from the displayable base interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// SelectedOption
        /// </summary>
        [DispId(10601)]
        IPrintSchemaOption SelectedOption
        {
            // The getter returns the option object currently chosen for this feature.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // The setter sends an IPrintSchemaOption across COM as an interface pointer. Pass one
            // of this feature's own options, such as one from GetOption.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// SelectionType
        /// </summary>
        [DispId(10602)]
        tagPrintSchemaSelectionType SelectionType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// GetOption
        /// </summary>
        [DispId(10603)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaOption GetOption([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.BStr)] string bstrNamespaceUri = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords");

        /// <summary>
        /// DisplayUI
        /// </summary>
        [DispId(10604)]
        int DisplayUI { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// tagPrintSchemaSelectionType
    /// </summary>
    [TypeIdentifier("91ce54ee-c67c-4b46-a4ff-99416f27a8bf", "PrinterExtensionLib.tagPrintSchemaSelectionType")]
    public enum tagPrintSchemaSelectionType
    {
        /// <summary>
        /// PickOne is 0, so a default value of this enum means a single choice.
        /// </summary>
        PrintSchemaSelectionType_PickOne = 0,
        /// <summary>
        /// PickMany is 1. The values cross COM as raw integers and have to match the native enum.
        /// </summary>
        PrintSchemaSelectionType_PickMany = 1
    }
}
