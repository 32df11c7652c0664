// Stand-in: Java side of NanoHTTPD's request Method enum (C# replacement reached through the JNI stand-in).
using System;

namespace org.nanohttpd.protocols.http.request
{
    /// <summary>HTTP request methods, shaped like a Java enum.</summary>
    public sealed class Method
    {
        public static readonly Method CONNECT = new Method("CONNECT");
        public static readonly Method COPY = new Method("COPY");
        public static readonly Method DELETE = new Method("DELETE");
        public static readonly Method GET = new Method("GET");
        public static readonly Method HEAD = new Method("HEAD");
        public static readonly Method LOCK = new Method("LOCK");
        public static readonly Method MKCOL = new Method("MKCOL");
        public static readonly Method MOVE = new Method("MOVE");
        public static readonly Method OPTIONS = new Method("OPTIONS");
        public static readonly Method PATCH = new Method("PATCH");
        public static readonly Method POST = new Method("POST");
        public static readonly Method PROPFIND = new Method("PROPFIND");
        public static readonly Method PROPPATCH = new Method("PROPPATCH");
        public static readonly Method PUT = new Method("PUT");
        public static readonly Method TRACE = new Method("TRACE");
        public static readonly Method UNLOCK = new Method("UNLOCK");

        private static readonly Method[] all =
        {
            CONNECT, COPY, DELETE, GET, HEAD, LOCK, MKCOL, MOVE,
            OPTIONS, PATCH, POST, PROPFIND, PROPPATCH, PUT, TRACE, UNLOCK,
        };

        private readonly string constantName;
        private Method(string name)
        {
            constantName = name;
        }

        /// <summary>All constants in declaration order (a new array each call).</summary>
        public static Method[] values()
        {
            return (Method[])all.Clone();
        }

        /// <summary>The constant with exactly this name; throws ArgumentException when there is none.</summary>
        public static Method valueOf(string name)
        {
            return lookup(name) ?? throw new ArgumentException("No enum constant " + typeof(Method).FullName + "." + name);
        }

        /// <summary>The constant for a request-line method, or null for null or unknown methods.</summary>
        public static Method lookup(string method)
        {
            if (method == null)
            {
                return null;
            }
            foreach (Method m in all)
            {
                if (m.constantName == method)
                {
                    return m;
                }
            }
            return null;
        }

        public override string ToString()
        {
            return constantName;
        }
    }
}
