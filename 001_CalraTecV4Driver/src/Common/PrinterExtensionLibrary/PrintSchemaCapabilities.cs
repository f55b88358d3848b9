/*
 * Wraps the interop print capabilities object and exposes it as a readable stream. Each
 * GetReadStream call hands the capabilities' XmlNode to PrintSchemaXmlStream.CreateReadStream.
 */
using System.IO;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// The print capabilities of the print system.
    /// </summary>
    internal sealed class PrintSchemaCapabilities : IPrintSchemaCapabilities
    {
        #region Methods

        public Stream GetReadStream()
        {
            return PrintSchemaXmlStream.CreateReadStream(_capabilities.XmlNode);
        }

        #endregion

        #region Constructors

        internal PrintSchemaCapabilities(PrinterExtensionLib.IPrintSchemaCapabilities capabilities)
        {
            _capabilities = capabilities;
        }

        #endregion

        #region Fields

        private PrinterExtensionLib.IPrintSchemaCapabilities _capabilities;

        #endregion
    }
}
