using System.IO;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// The print capabilities built from a print ticket.
    /// </summary>
    public interface IPrintSchemaCapabilities
    {
        Stream GetReadStream();
    }
}
