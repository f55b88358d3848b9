/*
 * Adapts a COM IStream to a .NET Stream: reads, writes and seeks pass straight to the interop
 * stream, with unmanaged buffers receiving the counts and positions that COM writes back. Flush
 * commits pending changes. Dispose releases the COM object once and clears the reference, so the
 * stream must not be used afterwards.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CalraTec.V4Driver.Common.PrinterExtensionLibrary
{
    /// <summary>
    /// A Stream over a COM IStream. Flush commits the IStream; Dispose releases it, so that a
    /// property bag stream is written back when the caller's using block ends.
    /// </summary>
    internal sealed class ComStream : Stream
    {
        #region Properties

        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanSeek
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override long Length
        {
            get
            {
                // STATFLAG_NONAME tells Stat not to return the element name, so no name string
                // needs freeing; only cbSize is used.
                STATSTG statstg;
                _stream.Stat(out statstg, STATFLAG_NONAME);
                return statstg.cbSize;
            }
        }

        public override long Position
        {
            get { return Seek(0, SeekOrigin.Current); }
            set { Seek(value, SeekOrigin.Begin); }
        }

        #endregion

        #region Methods

        public override int Read(byte[] buffer, int offset, int count)
        {
            // IStream.Read always fills its array from index 0. A nonzero offset therefore reads
            // into a temporary array of count bytes, which is then copied into buffer at offset.
            byte[] data = offset == 0 ? buffer : new byte[count];
            IntPtr bytesRead = Marshal.AllocCoTaskMem(sizeof(int));
            try
            {
                _stream.Read(data, count, bytesRead);
                // COM stores the byte count in the unmanaged int. Fewer than count bytes may come
                // back, and 0 at the end of the stream.
                int length = Marshal.ReadInt32(bytesRead);
                if (data != buffer)
                {
                    Array.Copy(data, 0, buffer, offset, length);
                }
                return length;
            }
            finally
            {
                Marshal.FreeCoTaskMem(bytesRead);
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            byte[] data = buffer;
            // IStream.Write also takes bytes from index 0, so a slice at a nonzero offset is
            // copied into a new array first.
            if (offset != 0)
            {
                data = new byte[count];
                Array.Copy(buffer, offset, data, 0, count);
            }
            // IntPtr.Zero tells COM not to report the number of bytes written.
            _stream.Write(data, count, IntPtr.Zero);
        }

        /// <summary>
        /// SeekOrigin Begin, Current and End have the values of STREAM_SEEK_SET, CUR and END.
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin)
        {
            // An 8-byte unmanaged slot receives the new absolute position, which the Position
            // getter also relies on.
            IntPtr newPosition = Marshal.AllocCoTaskMem(sizeof(long));
            try
            {
                _stream.Seek(offset, (int)origin, newPosition);
                return Marshal.ReadInt64(newPosition);
            }
            finally
            {
                Marshal.FreeCoTaskMem(newPosition);
            }
        }

        public override void SetLength(long value)
        {
            _stream.SetSize(value);
        }

        public override void Flush()
        {
            _stream.Commit(STGC_DEFAULT);
        }

        protected override void Dispose(bool disposing)
        {
            // StreamWriter and the caller's using block may both dispose the stream.
            if (disposing && _stream != null && Marshal.IsComObject(_stream))
            {
                Marshal.ReleaseComObject(_stream);
            }
            _stream = null;
            base.Dispose(disposing);
        }

        #endregion

        #region Constructors

        internal ComStream(IStream stream)
        {
            _stream = stream;
        }

        #endregion

        #region Fields

        private const int STATFLAG_NONAME = 1;

        private const int STGC_DEFAULT = 0;

        private IStream _stream;

        #endregion
    }
}
