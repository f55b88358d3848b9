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
