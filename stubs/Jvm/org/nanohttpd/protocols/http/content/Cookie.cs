// Stand-in: Java side of NanoHTTPD's Cookie, one Set-Cookie value (C# replacement reached through the JNI stand-in).
using System;

namespace org.nanohttpd.protocols.http.content
{
    public class Cookie
    {
        private readonly string name;
        private readonly string value;
        private readonly string expires;

        /// <summary>A cookie valid for 30 days.</summary>
        public Cookie(string name, string value)
            : this(name, value, 30)
        {
        }

        public Cookie(string name, string value, int numDays)
        {
            this.name = name;
            this.value = value;
            expires = getHTTPTime(numDays);
        }

        public Cookie(string name, string value, string expires)
        {
            this.name = name;
            this.value = value;
            this.expires = expires;
        }

        /// <summary>RFC 1123 GMT date of now plus the given number of days.</summary>
        public static string getHTTPTime(int days)
        {
            return DateTime.UtcNow.AddDays(days).ToString("r");
        }

        /// <summary>"name=value; expires=date", the value of a Set-Cookie header.</summary>
        public virtual string getHTTPHeader()
        {
            return name + "=" + value + "; expires=" + expires;
        }
    }
}
