/*
 * Exercises the release path's stream adapters with test doubles in place of the print system.
 * XmlDocumentDouble stands in for the DOM document through its xml field and loadXML.
 * MemoryIStream implements COM IStream over a MemoryStream and records Commit. The first test
 * reads a ticket through PrintSchemaXmlStream.CreateReadStream, adds a feature, and writes it back
 * through a PrintSchemaXmlStream. Disposing that stream hands the text to loadXML and runs the
 * callback, and a refused load throws. The second test drives ComStream through offset reads,
 * truncation, writes and Flush.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Xml.Linq;
using CalraTec.V4Driver.Common.PrinterExtensionLibrary;
using Xunit;

namespace CalraTec.V4Driver.Tests
{
    /// <summary>
    /// The release path's own stream logic that runs without the print system: the ticket's DOM
    /// document to and from a stream, and a property bag's IStream as a Stream.
    /// </summary>
    public class ReleaseStreamTests
    {
        /// <summary>The members of the print system's DOM document that the ticket calls.</summary>
        public class XmlDocumentDouble
        {
            /// <summary>
            /// The starting ticket has a single Feature A.
            /// </summary>
            public string xml = "<?xml version=\"1.0\" encoding=\"UTF-16\"?><PrintTicket><Feature name=\"A\" /></PrintTicket>";

            /// <summary>
            /// The text is stored even when refused; any text containing "Bad" returns false, which
            /// imitates a failed load.
            /// </summary>
            public bool loadXML(string text)
            {
                xml = text;
                return !text.Contains("Bad");
            }
        }

        /// <summary>An IStream over memory.</summary>
        private class MemoryIStream : IStream
        {
            public readonly MemoryStream Memory = new MemoryStream();
            public bool Committed;

            /// <summary>
            /// The count actually read is reported through the pcbRead pointer, as IStream.Read
            /// does.
            /// </summary>
            public void Read(byte[] pv, int cb, IntPtr pcbRead) { Marshal.WriteInt32(pcbRead, Memory.Read(pv, 0, cb)); }
            public void Write(byte[] pv, int cb, IntPtr pcbWritten) { Memory.Write(pv, 0, cb); }
            /// <summary>
            /// The cast works because IStream's seek origins 0, 1 and 2 match SeekOrigin Begin,
            /// Current and End.
            /// </summary>
            public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition) { Marshal.WriteInt64(plibNewPosition, Memory.Seek(dlibMove, (SeekOrigin)dwOrigin)); }
            public void SetSize(long libNewSize) { Memory.SetLength(libNewSize); }
            /// <summary>
            /// Only cbSize is filled; the other STATSTG fields keep their defaults.
            /// </summary>
            public void Stat(out STATSTG pstatstg, int grfStatFlag) { pstatstg = new STATSTG { cbSize = Memory.Length }; }
            /// <summary>
            /// Commit only records the call, which is checked at the end of the second test.
            /// </summary>
            public void Commit(int grfCommitFlags) { Committed = true; }
            public void Clone(out IStream ppstm) { throw new NotSupportedException(); }
            public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotSupportedException(); }
            public void LockRegion(long libOffset, long cb, int dwLockType) { throw new NotSupportedException(); }
            public void Revert() { throw new NotSupportedException(); }
            public void UnlockRegion(long libOffset, long cb, int dwLockType) { throw new NotSupportedException(); }
        }

        [Fact]
        public void TicketXmlIsReadAndReplacedThroughStreams()
        {
            XmlDocumentDouble document = new XmlDocumentDouble();
            XElement ticket;
            using (Stream stream = PrintSchemaXmlStream.CreateReadStream(document))
            {
                // The read stream carries the double's xml, so Load gets the one-feature ticket.
                ticket = XElement.Load(stream);
            }
            ticket.Add(new XElement("Feature", new XAttribute("name", "B")));

            bool notified = false;
            // On disposal, the saved text goes to loadXML and the callback runs, which sets
            // notified.
            using (Stream stream = new PrintSchemaXmlStream(document, () => notified = true))
            {
                ticket.Save(stream);
            }
            Assert.True(notified);
            // The stored text now holds both features and no XML declaration.
            Assert.Equal("<PrintTicket><Feature name=\"A\" /><Feature name=\"B\" /></PrintTicket>", document.xml);

            Stream refused = new PrintSchemaXmlStream(document, () => { });
            new XElement("Bad").Save(refused);
            // refused is not in a using block, so its only Dispose happens here, and the refused
            // load surfaces as InvalidDataException then, not during Save.
            Assert.Throws<InvalidDataException>(() => refused.Dispose());
        }

        [Fact]
        public void PropertyBagStreamIsRewrittenInPlace()
        {
            MemoryIStream com = new MemoryIStream();
            // The stream now holds 1..6 and its own position is 6, so ComStream has to seek.
            com.Memory.Write(new byte[] { 1, 2, 3, 4, 5, 6 });
            Stream stream = new ComStream(com);

            stream.Position = 2;
            byte[] buffer = new byte[4];
            // From position 2 the bytes 3, 4 and 5 are read into buffer[1..3], and buffer[0] stays
            // 0.
            Assert.Equal(3, stream.Read(buffer, 1, 3));
            Assert.Equal(new byte[] { 0, 3, 4, 5 }, buffer);

            // Truncating to zero and seeking back means the write starts on an empty stream.
            stream.SetLength(0);
            stream.Seek(0, SeekOrigin.Begin);
            // Offset 1 and count 2 write only 8 and 7, so the length becomes 2.
            stream.Write(new byte[] { 9, 8, 7 }, 1, 2);
            stream.Flush();
            Assert.Equal(2, stream.Length);
            Assert.Equal(new byte[] { 8, 7 }, com.Memory.ToArray());
            // Flush reached the COM stream's Commit.
            Assert.True(com.Committed);
        }
    }
}
