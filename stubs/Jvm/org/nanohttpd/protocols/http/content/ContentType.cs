// Stand-in: Java side of NanoHTTPD's ContentType, a parsed Content-Type header (C# replacement reached through the JNI stand-in).
using System;

namespace org.nanohttpd.protocols.http.content
{
    /// <summary>Splits a Content-Type header into mime type, charset and boundary.</summary>
    public class ContentType
    {
        private const string MultipartFormData = "multipart/form-data";

        private readonly string contentTypeHeader;
        private readonly string contentType;
        private readonly string encoding;
        private readonly string boundary;

        public ContentType(string contentTypeHeader)
        {
            this.contentTypeHeader = contentTypeHeader;
            contentType = "";
            if (contentTypeHeader == null)
            {
                return;
            }
            string[] parts = contentTypeHeader.Split(';');
            contentType = parts[0].Trim();
            for (int i = 1; i < parts.Length; i++)
            {
                int eq = parts[i].IndexOf('=');
                if (eq < 0)
                {
                    continue;
                }
                string key = parts[i].Substring(0, eq).Trim();
                string value = Unquote(parts[i].Substring(eq + 1).Trim());
                if (key.Equals("charset", StringComparison.OrdinalIgnoreCase))
                {
                    encoding = value;
                }
                else if (key.Equals("boundary", StringComparison.OrdinalIgnoreCase))
                {
                    boundary = value;
                }
            }
        }

        /// <summary>The header as given.</summary>
        public virtual string getContentTypeHeader()
        {
            return contentTypeHeader;
        }

        /// <summary>The mime part, trimmed ("" when there is no header).</summary>
        public virtual string getContentType()
        {
            return contentType;
        }

        /// <summary>The charset parameter, or "UTF-8" when there is none.</summary>
        public virtual string getEncoding()
        {
            return encoding ?? "UTF-8";
        }

        /// <summary>The boundary parameter without quotes, or null.</summary>
        public virtual string getBoundary()
        {
            return boundary;
        }

        public virtual bool isMultipart()
        {
            return MultipartFormData.Equals(contentType, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>This, or a ContentType with "; charset=UTF-8" appended when there is no charset.</summary>
        public virtual ContentType tryUTF8()
        {
            if (encoding == null)
            {
                return new ContentType(contentTypeHeader + "; charset=UTF-8");
            }
            return this;
        }

        private static string Unquote(string value)
        {
            if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
            {
                return value.Substring(1, value.Length - 2);
            }
            return value;
        }
    }
}
