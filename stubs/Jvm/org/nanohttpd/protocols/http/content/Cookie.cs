// Stand-in: Java side of NanoHTTPD's Cookie, one Set-Cookie value (C# replacement reached through the JNI stand-in).
using System;

namespace org.nanohttpd.protocols.http.content
{
    public class Cookie
    {
        private readonly string n;
        private readonly string v;
        private readonly string e;

        /// <summary>A cookie valid for 30 days.</summary>
        public Cookie(string name, string value)
            : this(name, value, 30)
        {
        }

        public Cookie(string name, string value, int numDays)
        {
            n = name;
            v = value;
            e = getHTTPTime(numDays);
        }

        public Cookie(string name, string value, string expires)
        {
            n = name;
            v = value;
            e = expires;
        }

        /// <summary>RFC 1123 GMT date of now plus the given number of days.</summary>
        public static string getHTTPTime(int days)
        {
            return DateTime.UtcNow.AddDays(days).ToString("r");
        }

        /// <summary>"name=value; expires=date", the value of a Set-Cookie header.</summary>
        public virtual string getHTTPHeader()
        {
            return n + "=" + v + "; expires=" + e;
        }
    }
}
