// Stand-in: Java side of NanoHTTPD's Response, a fixed-length HTTP response (C# replacement reached through the JNI stand-in).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using org.nanohttpd.protocols.http.content;
using org.nanohttpd.protocols.http.request;

namespace org.nanohttpd.protocols.http.response
{
    /// <summary>An HTTP response held in memory; send() writes it (one response per connection).</summary>
    public class Response
    {
        private IStatus status;
        private string mimeType;
        private byte[] data;
        private readonly List<string> cookieHeaders = new List<string>();
        private bool useGzip;
        private Method requestMethod;

        public Response(IStatus status, string mimeType, byte[] data)
        {
            this.status = status;
            this.mimeType = mimeType;
            this.data = data ?? new byte[0];
        }

        /// <summary>A response whose body is txt, encoded with the charset of the mime type (UTF-8 added when it has none).</summary>
        public static Response newFixedLengthResponse(IStatus status, string mimeType, string txt)
        {
            Encoding encoding = Encoding.UTF8;
            if (mimeType != null)
            {
                ContentType contentType = new ContentType(mimeType).tryUTF8();
                mimeType = contentType.getContentTypeHeader();
                encoding = EncodingFor(contentType.getEncoding());
            }
            byte[] bytes = txt == null ? new byte[0] : encoding.GetBytes(txt);
            return new Response(status, mimeType, bytes);
        }

        /// <summary>200 OK, text/html.</summary>
        public static Response newFixedLengthResponse(string msg)
        {
            return newFixedLengthResponse(Status.OK, "text/html", msg);
        }

        public virtual IStatus getStatus()
        {
            return status;
        }

        public virtual string getMimeType()
        {
            return mimeType;
        }

        /// <summary>Adds the value of one Set-Cookie header.</summary>
        public virtual void addCookieHeader(string cookieHeader)
        {
            cookieHeaders.Add(cookieHeader);
        }

        public virtual void setUseGzip(bool useGzip)
        {
            this.useGzip = useGzip;
        }

        public virtual void setRequestMethod(Method requestMethod)
        {
            this.requestMethod = requestMethod;
        }

        /// <summary>Writes status line, headers and body to outputStream (Connection: close).</summary>
        public virtual void send(Stream outputStream)
        {
            if (status == null)
            {
                throw new InvalidOperationException("A response needs a status before it is sent.");
            }
            StringBuilder head = new StringBuilder();
            // The status line takes the code and the phrase from the two getters, because
            // getDescription here gives the phrase alone; NanoHTTPD builds its line from
            // getDescription, which there already reads like "404 Not Found".
            head.Append("HTTP/1.1 ").Append(status.getRequestStatus()).Append(' ').Append(status.getDescription()).Append("\r\n");
            if (mimeType != null)
            {
                head.Append("Content-Type: ").Append(mimeType).Append("\r\n");
            }
            head.Append("Date: ").Append(DateTime.UtcNow.ToString("r")).Append("\r\n");
            foreach (string cookie in cookieHeaders)
            {
                head.Append("Set-Cookie: ").Append(cookie).Append("\r\n");
            }
            // Every response closes the connection in this stub, unlike NanoHTTPD, which sends
            // Connection: keep-alive unless the response was marked to close.
            head.Append("Connection: close\r\n");
            bool withBody = requestMethod != Method.HEAD;
            if (useGzip)
            {
                head.Append("Content-Encoding: gzip\r\n");
                head.Append("Transfer-Encoding: chunked\r\n");
            }
            else
            {
                head.Append("Content-Length: ").Append(data.Length).Append("\r\n");
            }
            head.Append("\r\n");

            BufferedStream buffered = new BufferedStream(outputStream, 16 * 1024);
            byte[] headBytes = Encoding.UTF8.GetBytes(head.ToString());
            buffered.Write(headBytes, 0, headBytes.Length);
            if (withBody)
            {
                if (useGzip)
                {
                    ChunkedOutputStream chunked = new ChunkedOutputStream(buffered);
                    using (GZipStream gzip = new GZipStream(chunked, CompressionMode.Compress, true))
                    {
                        gzip.Write(data, 0, data.Length);
                    }
                    chunked.finish();
                }
                else
                {
                    buffered.Write(data, 0, data.Length);
                }
            }
            // Write errors leave send as exceptions in this stub, whereas NanoHTTPD catches an
            // IOException while sending and only logs it.
            buffered.Flush();
        }

        private static Encoding EncodingFor(string charset)
        {
            try
            {
                return Encoding.GetEncoding(charset);
            }
            catch (ArgumentException)
            {
                return Encoding.UTF8;
            }
        }
    }
}
