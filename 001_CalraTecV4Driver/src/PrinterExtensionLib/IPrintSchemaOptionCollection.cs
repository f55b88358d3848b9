using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// IPrintSchemaOptionCollection
    /// </summary>
    [Guid("BAECB0BD-A946-4771-BC30-E8B24F8D45C1")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrintSchemaOptionCollection : IEnumerable
    {
        /// <summary>
        /// Count
        /// </summary>
        [DispId(10501)]
        uint Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// GetAt
        /// </summary>
        /// <returns>IPrintSchemaOption</returns>
        [DispId(10502)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPrintSchemaOption GetAt([In] uint ulIndex);

        /// <summary>
        /// _NewEnum
        /// </summary>
        [DispId(-4)]
        object _NewEnum { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }
}
