using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace PrinterExtensionLib
{
    /// <summary>
    /// IPrinterPropertyBag
    /// </summary>
    [Guid("FEA77364-DF95-4A23-A905-019B79A8E481")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrinterPropertyBag
    {
        /// <summary>
        /// GetBool
        /// </summary>
        [DispId(11401)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetBool([In][MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// SetBool
        /// </summary>
        [DispId(11402)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBool([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int bValue);

        /// <summary>
        /// GetInt32
        /// </summary>
        [DispId(11403)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetInt32([In][MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// SetInt32
        /// </summary>
        [DispId(11404)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetInt32([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int nValue);

        /// <summary>
        /// GetString
        /// </summary>
        [DispId(11405)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetString([In][MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// SetString
        /// </summary>
        [DispId(11406)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetString([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.BStr)] string bstrValue);

        /// <summary>
        /// GetBytes
        /// </summary>
        [DispId(11407)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetBytes([In][MarshalAs(UnmanagedType.BStr)] string bstrName, out uint pcbValue, out IntPtr ppValue);

        /// <summary>
        /// SetBytes
        /// </summary>
        [DispId(11408)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetBytes([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In] uint cbValue, [In] ref byte pValue);

        /// <summary>
        /// GetReadStream
        /// </summary>
        [DispId(11409)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStream GetReadStream([In][MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// GetWriteStream
        /// </summary>
        [DispId(11410)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStream GetWriteStream([In][MarshalAs(UnmanagedType.BStr)] string bstrName);
    }
}
