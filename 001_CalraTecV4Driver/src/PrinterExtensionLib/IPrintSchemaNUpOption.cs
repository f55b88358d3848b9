using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PrinterExtensionLib
{
    /// <summary>
    /// IPrintSchemaNUpOption
    /// </summary>
    [Guid("1F6342F2-D848-42E3-8995-C10A9EF9A3BA")]
    [ComImport]
    [TypeIdentifier]
    public interface IPrintSchemaNUpOption : IPrintSchemaOption
    {
        /// <summary>
        /// PagesPerSheet
        /// </summary>
        [DispId(10401)]
        uint PagesPerSheet { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
