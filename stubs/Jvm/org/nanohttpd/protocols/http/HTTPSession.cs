// Stand-in: Java side of NanoHTTPD's HTTPSession, reads one request, calls serve and sends the answer (C# replacement reached through the JNI stand-in).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using org.nanohttpd.protocols.http.content;
using org.nanohttpd.protocols.http.request;
using org.nanohttpd.protocols.http.response;
using org.nanohttpd.protocols.http.tempfiles;

namespace org.nanohttpd.protocols.http
{
    /// <summary>One request per connection: request line, headers, then serve; the body is read on demand.</summary>
    public class HTTPSession : IHTTPSession
    {
        private const int MaxHeaderBytes = 64 * 1024;
        private const int MaxSkippedBodyBytes = 1024 * 1024;
        private const string FormUrlEncoded = "application/x-www-form-urlencoded";

        private static readonly byte[] Crlf = { (byte)'\r', (byte)'\n' };
        private static readonly byte[] CrlfCrlf = { (byte)'\r', (byte)'\n', (byte)'\r', (byte)'\n' };

        private readonly NanoHTTPD httpd;
        private readonly ITempFileManager tempFileManager;
        private readonly BufferedStream inputStream;
        private readonly Stream outputStream;
        private readonly IPAddress remoteAddress;

        /// <summary>
        /// Only the address is kept; NanoHTTPD also puts it into this map under remote-addr and
        /// http-client-ip, which this stub never adds.
        /// </summary>
        private readonly Dictionary<string, string> headers = new Dictionary<string, string>();
        private readonly Dictionary<string, IList<string>> parameters = new Dictionary<string, IList<string>>();
        private Dictionary<string, string> postData;
        private Method method;
        private string uri;
        private string queryParameterString;
        private CookieHandler cookies;
        private int headerBytes;
        private bool bodyRead;
        private bool inputStreamHandedOut;

        public HTTPSession(NanoHTTPD httpd, ITempFileManager tempFileManager, Stream inputStream, Stream outputStream, IPAddress inetAddress)
        {
            this.httpd = httpd;
            this.tempFileManager = tempFileManager;
            this.inputStream = new BufferedStream(inputStream, 8192);
            this.outputStream = outputStream;
            remoteAddress = inetAddress ?? IPAddress.None;
        }

        /// <summary>Reads the request, lets the server answer it and sends the answer.</summary>
        public virtual void execute()
        {
            Response r;
            try
            {
                if (!ReadRequest())
                {
                    return;
                }
                r = CallServe();
            }
            catch (NanoHTTPD.ResponseException re)
            {
                // This answer then gets cookies and gzip applied below; NanoHTTPD sends it at once
                // as plain text and closes the output.
                r = Response.newFixedLengthResponse(re.getStatus(), NanoHTTPD.MIME_PLAINTEXT, re.Message);
            }
            // The protocol part of the request line is ignored and no keep-alive is set; NanoHTTPD
            // keeps HTTP/1.1 connections alive unless Connection: close.
            r.setRequestMethod(method);
            if (cookies != null)
            {
                cookies.unloadQueue(r);
            }
            string acceptEncoding;
            headers.TryGetValue("accept-encoding", out acceptEncoding);
            r.setUseGzip(httpd.useGzipWhenAccepted(r) && acceptEncoding != null && acceptEncoding.Contains("gzip"));
            r.send(outputStream);
            // NanoHTTPD closes the response and clears temp files at the end of each execute; this
            // method does neither, and temp files go only when ClientHandler ends the connection.
            SkipUnreadBody();
        }

        public virtual CookieHandler getCookies()
        {
            return cookies;
        }

        /// <summary>Request headers, names lower-cased.</summary>
        public virtual IDictionary<string, string> getHeaders()
        {
            return headers;
        }

        /// <summary>The connection's input, positioned at the body.</summary>
        public virtual Stream getInputStream()
        {
            inputStreamHandedOut = true;
            return inputStream;
        }

        public virtual Method getMethod()
        {
            return method;
        }

        /// <summary>All values of every parameter (the session's own map).</summary>
        public virtual IDictionary<string, IList<string>> getParameters()
        {
            return parameters;
        }

        /// <summary>A new map with the first value of every parameter.</summary>
        public virtual IDictionary<string, string> getParms()
        {
            Dictionary<string, string> parms = new Dictionary<string, string>();
            foreach (KeyValuePair<string, IList<string>> entry in parameters)
            {
                parms[entry.Key] = entry.Value.Count > 0 ? entry.Value[0] : "";
            }
            return parms;
        }

        /// <summary>The map parseBody() fills (made once, initially empty).</summary>
        public virtual IDictionary<string, string> getPostData()
        {
            if (postData == null)
            {
                postData = new Dictionary<string, string>();
            }
            return postData;
        }

        /// <summary>The raw query string, or null when the URI has none.</summary>
        public virtual string getQueryParameterString()
        {
            return queryParameterString;
        }

        public virtual string getRemoteHostName()
        {
            // NanoHTTPD also gives localhost for the any-local address, and otherwise a host name
            // from a reverse lookup rather than the IP text.
            return IPAddress.IsLoopback(remoteAddress) ? "localhost" : remoteAddress.ToString();
        }

        public virtual string getRemoteIpAddress()
        {
            return remoteAddress.ToString();
        }

        public virtual string getUri()
        {
            return uri;
        }

        public virtual void parseBody()
        {
            parseBody(getPostData());
        }

        /// <summary>
        /// Reads the body (Content-Length bytes) and decodes it: multipart parts go to the parameters and temp files,
        /// form-encoded bodies to the parameters, anything else to files["postData"].
        /// </summary>
        public virtual void parseBody(IDictionary<string, string> files)
        {
            // Bodies of every method are decoded alike and held in memory; NanoHTTPD decodes only
            // POST this way, saves a PUT body to a temp file named in files["content"], and keeps
            // bodies over 1024 bytes in a temp file.
            byte[] body = ReadBody();
            string contentTypeHeader;
            headers.TryGetValue("content-type", out contentTypeHeader);
            ContentType contentType = new ContentType(contentTypeHeader);
            // An unknown charset falls back to UTF-8 here; NanoHTTPD's Charset.forName throws
            // instead.
            Encoding encoding = EncodingFor(contentType.getEncoding());
            if (contentType.isMultipart())
            {
                if (contentType.getBoundary() == null)
                {
                    throw new NanoHTTPD.ResponseException(Status.BAD_REQUEST, "Bad request: the multipart body has no boundary.");
                }
                DecodeMultipartFormData(contentType.getBoundary(), body, encoding, files);
            }
            else if (FormUrlEncoded.Equals(contentType.getContentType(), StringComparison.OrdinalIgnoreCase))
            {
                DecodeParms(encoding.GetString(body).Trim(), parameters);
            }
            else if (body.Length != 0)
            {
                files["postData"] = encoding.GetString(body);
            }
        }

        private bool ReadRequest()
        {
            string requestLine = ReadLine();
            while (requestLine != null && requestLine.Length == 0)
            {
                requestLine = ReadLine();
            }
            if (requestLine == null)
            {
                return false;
            }
            string[] parts = requestLine.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2)
            {
                throw new NanoHTTPD.ResponseException(Status.BAD_REQUEST, "Bad request: the request line needs a method and a target.");
            }
            string line;
            while ((line = ReadLine()) != null && line.Length > 0)
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    headers[line.Substring(0, colon).Trim().ToLowerInvariant()] = line.Substring(colon + 1).Trim();
                }
            }
            method = Method.lookup(parts[0]);
            if (method == null)
            {
                throw new NanoHTTPD.ResponseException(Status.BAD_REQUEST, "Bad request: the method " + parts[0] + " is not supported.");
            }
            string target = parts[1];
            int question = target.IndexOf('?');
            if (question >= 0)
            {
                queryParameterString = target.Substring(question + 1);
                DecodeParms(queryParameterString, parameters);
                target = target.Substring(0, question);
            }
            uri = Decode(target);
            cookies = new CookieHandler(headers);
            return true;
        }

        private Response CallServe()
        {
            Response r;
            try
            {
                r = httpd.serve(this);
            }
            catch (NanoHTTPD.ResponseException)
            {
                throw;
            }
            catch (Exception e)
            {
                // Any other exception from serve becomes a 500 here; in NanoHTTPD such runtime
                // exceptions leave execute and reach the client handler.
                return Response.newFixedLengthResponse(Status.INTERNAL_ERROR, NanoHTTPD.MIME_PLAINTEXT, "Internal error: " + e.Message);
            }
            if (r == null)
            {
                return Response.newFixedLengthResponse(Status.INTERNAL_ERROR, NanoHTTPD.MIME_PLAINTEXT, "Internal error: serve gave no response.");
            }
            return r;
        }

        /// <summary>One header line without its line break; null at end of stream.</summary>
        private string ReadLine()
        {
            MemoryStream line = new MemoryStream();
            while (true)
            {
                int b = inputStream.ReadByte();
                if (b < 0)
                {
                    if (line.Length == 0)
                    {
                        return null;
                    }
                    break;
                }
                if (++headerBytes > MaxHeaderBytes)
                {
                    throw new NanoHTTPD.ResponseException(Status.BAD_REQUEST, "Bad request: the request head is too large.");
                }
                if (b == '\n')
                {
                    break;
                }
                line.WriteByte((byte)b);
            }
            byte[] bytes = line.ToArray();
            int length = bytes.Length > 0 && bytes[bytes.Length - 1] == '\r' ? bytes.Length - 1 : bytes.Length;
            return Encoding.UTF8.GetString(bytes, 0, length);
        }

        private long BodySize()
        {
            string value;
            long size;
            // Only Content-Length counts and bad text gives 0; NanoHTTPD's Long.parseLong throws
            // on it, and without the header it takes the bytes buffered past the head.
            if (headers.TryGetValue("content-length", out value) && long.TryParse(value, out size) && size > 0)
            {
                return size;
            }
            return 0;
        }

        /// <summary>Exactly Content-Length bytes of body (empty when already read or absent).</summary>
        private byte[] ReadBody()
        {
            if (bodyRead)
            {
                return new byte[0];
            }
            bodyRead = true;
            long size = BodySize();
            if (size > int.MaxValue)
            {
                throw new NanoHTTPD.ResponseException(Status.PAYLOAD_TOO_LARGE, "Payload too large: the request body does not fit in memory.");
            }
            byte[] body = new byte[size];
            int read = 0;
            while (read < body.Length)
            {
                int n = inputStream.Read(body, read, body.Length - read);
                if (n <= 0)
                {
                    throw new IOException("The connection closed before the whole request body was read.");
                }
                read += n;
            }
            return body;
        }

        /// <summary>
        /// Reads a small body nobody asked for, so that closing the connection does not reset it
        /// before the client has read the answer.
        /// </summary>
        private void SkipUnreadBody()
        {
            if (bodyRead || inputStreamHandedOut)
            {
                return;
            }
            long size = BodySize();
            if (size == 0 || size > MaxSkippedBodyBytes)
            {
                return;
            }
            try
            {
                ReadBody();
            }
            catch (IOException)
            {
                // the client stopped sending; the connection is closed anyway
            }
        }

        private void DecodeMultipartFormData(string boundary, byte[] body, Encoding encoding, IDictionary<string, string> files)
        {
            byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            byte[] nextDelimiter = Encoding.ASCII.GetBytes("\r\n--" + boundary);
            int position = IndexOf(body, delimiter, 0);
            while (position >= 0)
            {
                int afterDelimiter = position + delimiter.Length;
                if (afterDelimiter + 1 < body.Length && body[afterDelimiter] == '-' && body[afterDelimiter + 1] == '-')
                {
                    break;
                }
                int lineEnd = IndexOf(body, Crlf, afterDelimiter);
                int partEnd = lineEnd < 0 ? -1 : IndexOf(body, nextDelimiter, lineEnd);
                int headersEnd = lineEnd < 0 ? -1 : IndexOf(body, CrlfCrlf, lineEnd);
                if (partEnd < 0 || headersEnd < 0 || headersEnd > partEnd)
                {
                    throw new NanoHTTPD.ResponseException(Status.BAD_REQUEST, "Bad request: a part of the multipart body does not end at its boundary.");
                }
                int headersStart = lineEnd + 2;
                string partHeaders = encoding.GetString(body, headersStart, Math.Max(0, headersEnd - headersStart));
                int dataStart = Math.Min(headersEnd + 4, partEnd);
                DecodePart(partHeaders, body, dataStart, partEnd - dataStart, encoding, files);
                position = partEnd + 2;
            }
        }

        private void DecodePart(string partHeaders, byte[] body, int offset, int count, Encoding encoding, IDictionary<string, string> files)
        {
            string name = null;
            string filename = null;
            foreach (string line in partHeaders.Split("\r\n"))
            {
                Match disposition = NanoHTTPD.CONTENT_DISPOSITION_PATTERN.Match(line);
                if (!disposition.Success)
                {
                    continue;
                }
                foreach (Match attribute in NanoHTTPD.CONTENT_DISPOSITION_ATTRIBUTE_PATTERN.Matches(disposition.Groups[2].Value))
                {
                    string key = attribute.Groups[1].Value;
                    if (key.Equals("name", StringComparison.OrdinalIgnoreCase))
                    {
                        name = attribute.Groups[2].Value;
                    }
                    else if (key.Equals("filename", StringComparison.OrdinalIgnoreCase))
                    {
                        filename = attribute.Groups[2].Value;
                    }
                }
            }
            if (name == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(filename))
            {
                ITempFile tempFile = tempFileManager.createTempFile(filename);
                using (Stream file = tempFile.open())
                {
                    file.Write(body, offset, count);
                }
                string key = name;
                for (int n = 2; files.ContainsKey(key); n++)
                {
                    key = name + n;
                }
                files[key] = tempFile.getName();
                AddParameter(parameters, name, filename);
            }
            else
            {
                AddParameter(parameters, name, encoding.GetString(body, offset, count));
            }
        }

        /// <summary>Decodes "a=1&amp;a=2&amp;b" into the map (b gets ""), keeping every value.</summary>
        private static void DecodeParms(string query, IDictionary<string, IList<string>> into)
        {
            foreach (string pair in query.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string key = Decode(eq >= 0 ? pair.Substring(0, eq) : pair).Trim();
                string value = eq >= 0 ? Decode(pair.Substring(eq + 1)) : "";
                AddParameter(into, key, value);
            }
        }

        private static void AddParameter(IDictionary<string, IList<string>> into, string name, string value)
        {
            IList<string> values;
            if (!into.TryGetValue(name, out values))
            {
                values = new List<string>();
                into[name] = values;
            }
            values.Add(value);
        }

        /// <summary>URL decoding: '+' is a space, %XX sequences are UTF-8.</summary>
        private static string Decode(string s)
        {
            return WebUtility.UrlDecode(s);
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

        private static int IndexOf(byte[] data, byte[] pattern, int start)
        {
            if (start > data.Length)
            {
                return -1;
            }
            int index = data.AsSpan(start).IndexOf(pattern);
            return index < 0 ? -1 : index + start;
        }
    }
}
