/*
 * Forwards string reads and writes to the interop property bag and wraps its named streams in
 * ComStream, whose Flush commits and whose Dispose releases the underlying COM stream.
 */
using System.IO;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// A property bag of the print system; its streams are COM IStreams behind a ComStream.
    /// </summary>
    internal sealed class PrinterPropertyBag : IPrinterPropertyBag
    {
        #region Methods

        public string GetString(string name)
        {
            return _bag.GetString(name);
        }

        public void SetString(string name, string value)
        {
            _bag.SetString(name, value);
        }

        public Stream GetReadStream(string name)
        {
            return new ComStream(_bag.GetReadStream(name));
        }

        public Stream GetWriteStream(string name)
        {
            // Each call wraps a fresh COM stream. Disposing the returned stream, for example in a
            // using block, releases it.
            return new ComStream(_bag.GetWriteStream(name));
        }

        #endregion

        #region Constructors

        internal PrinterPropertyBag(PrinterExtensionLib.IPrinterPropertyBag bag)
        {
            _bag = bag;
        }

        #endregion

        #region Fields

        private PrinterExtensionLib.IPrinterPropertyBag _bag;

        #endregion
    }
}
