// Stand-in: Java side of NanoHTTPD's CookieHandler, request cookies and queued Set-Cookie values (C# replacement reached through the JNI stand-in).
using System.Collections.Generic;
using org.nanohttpd.protocols.http.response;

namespace org.nanohttpd.protocols.http.content
{
    public class CookieHandler
    {
        private readonly Dictionary<string, string> cookies = new Dictionary<string, string>();
        private readonly List<string> names = new List<string>();
        private readonly List<Cookie> queue = new List<Cookie>();

        /// <summary>Reads the request's "cookie" header ("a=b; c=d").</summary>
        public CookieHandler(IDictionary<string, string> httpHeaders)
        {
            string raw;
            if (httpHeaders == null || !httpHeaders.TryGetValue("cookie", out raw) || raw == null)
            {
                return;
            }
            foreach (string token in raw.Split(';'))
            {
                int eq = token.IndexOf('=');
                if (eq <= 0)
                {
                    continue;
                }
                string name = token.Substring(0, eq).Trim();
                if (name.Length == 0)
                {
                    continue;
                }
                if (!cookies.ContainsKey(name))
                {
                    names.Add(name);
                }
                cookies[name] = token.Substring(eq + 1).Trim();
            }
        }

        /// <summary>The request cookie's value, or null.</summary>
        public virtual string read(string name)
        {
            string value;
            return name != null && cookies.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>Queues a cookie valid for the given number of days.</summary>
        public virtual void set(string name, string value, int expires)
        {
            queue.Add(new Cookie(name, value, expires));
        }

        public virtual void set(Cookie cookie)
        {
            queue.Add(cookie);
        }

        /// <summary>Queues an already expired cookie so that the browser drops it.</summary>
        public virtual void delete(string name)
        {
            set(name, "", -30);
        }

        /// <summary>Iterates over the names of the request's cookies.</summary>
        public virtual java.util.Iterator iterator()
        {
            return new NameIterator(new List<string>(names));
        }

        /// <summary>Adds every queued cookie to the response as a Set-Cookie header value.</summary>
        public virtual void unloadQueue(Response response)
        {
            foreach (Cookie cookie in queue)
            {
                response.addCookieHeader(cookie.getHTTPHeader());
            }
        }

        private sealed class NameIterator : java.util.Iterator
        {
            private readonly List<string> items;
            private int index;

            public NameIterator(List<string> items)
            {
                this.items = items;
            }

            public bool hasNext()
            {
                return index < items.Count;
            }

            public object next()
            {
                if (index >= items.Count)
                {
                    throw new System.InvalidOperationException("No more cookie names.");
                }
                return items[index++];
            }
        }
    }
}
