using System;
using System.IO;
using System.Xml.Linq;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// Moves the XML of a print schema DOM document (an XmlNode of the print system, called late
    /// bound through its xml property and loadXML method) to and from a stream. As a stream it is
    /// the write stream: when it is closed, what was written replaces the document's XML and the
    /// owner is told through xmlChanged.
    /// </summary>
    internal sealed class PrintSchemaXmlStream : MemoryStream
    {
        #region Methods

        /// <summary>
        /// A new stream of the document's current XML, at position 0. Parsing the xml string and
        /// saving it again gives bytes whose encoding agrees with their declaration.
        /// </summary>
        internal static Stream CreateReadStream(object xmlNode)
        {
            dynamic document = xmlNode;
            string xml = document.xml;
            MemoryStream stream = new MemoryStream();
            XDocument.Parse(xml).Save(stream);
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// On the first close the written XML, without its declaration, is loaded into the
        /// document; loadXML reports a failure with false, which is thrown here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _xmlNode != null)
            {
                dynamic document = _xmlNode;
                _xmlNode = null;
                string xml = XDocument.Load(new MemoryStream(ToArray())).ToString(SaveOptions.DisableFormatting);
                if (!(bool)document.loadXML(xml))
                {
                    throw new InvalidDataException("loadXML failed.");
                }
                _xmlChanged();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Constructors

        internal PrintSchemaXmlStream(object xmlNode, Action xmlChanged)
        {
            _xmlNode = xmlNode;
            _xmlChanged = xmlChanged;
        }

        #endregion

        #region Fields

        private object _xmlNode;

        private Action _xmlChanged;

        #endregion
    }
}
