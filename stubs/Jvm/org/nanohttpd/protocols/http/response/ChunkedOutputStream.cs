// Stand-in: Java side of NanoHTTPD's ChunkedOutputStream, HTTP/1.1 chunked transfer coding (C# replacement reached through the JNI stand-in).
using System;
using System.IO;
using System.Text;

namespace org.nanohttpd.protocols.http.response
{
    /// <summary>Writes every Write call as one chunk; finish() writes the closing chunk.</summary>
    public class ChunkedOutputStream : Stream
    {
        private static readonly byte[] crlf = { (byte)'\r', (byte)'\n' };

        private readonly Stream output;

        public ChunkedOutputStream(Stream @out)
        {
            // A null stream throws here at once, not on the first write as in NanoHTTPD.
            output = @out ?? throw new ArgumentNullException(nameof(@out));
        }

        public override bool CanRead => false;

        public override bool CanSeek => false;

        public override bool CanWrite => true;

        public override long Length => throw new NotSupportedException();

        public override long Position
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            ValidateBufferArguments(buffer, offset, count);
            if (count == 0)
            {
                return;
            }
            byte[] size = Encoding.ASCII.GetBytes(count.ToString("x") + "\r\n");
            output.Write(size, 0, size.Length);
            output.Write(buffer, offset, count);
            output.Write(crlf, 0, crlf.Length);
        }

        /// <summary>Writes the last chunk, "0\r\n\r\n".</summary>
        public virtual void finish()
        {
            // NanoHTTPD's finish only writes this chunk, while this one also flushes.
            byte[] last = Encoding.ASCII.GetBytes("0\r\n\r\n");
            output.Write(last, 0, last.Length);
            output.Flush();
        }

        public override void Flush()
        {
            output.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }
    }
}
