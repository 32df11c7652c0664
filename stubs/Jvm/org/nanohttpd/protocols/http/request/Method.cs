// Stand-in: Java side of NanoHTTPD's request Method enum (C# replacement reached through the JNI stand-in).
using System;

namespace org.nanohttpd.protocols.http.request
{
    /// <summary>HTTP request methods, shaped like a Java enum.</summary>
    public sealed class Method
    {
        public static readonly Method CONNECT = new Method("CONNECT", 0);
        public static readonly Method COPY = new Method("COPY", 1);
        public static readonly Method DELETE = new Method("DELETE", 2);
        public static readonly Method GET = new Method("GET", 3);
        public static readonly Method HEAD = new Method("HEAD", 4);
        public static readonly Method LOCK = new Method("LOCK", 5);
        public static readonly Method MKCOL = new Method("MKCOL", 6);
        public static readonly Method MOVE = new Method("MOVE", 7);
        public static readonly Method OPTIONS = new Method("OPTIONS", 8);
        public static readonly Method PATCH = new Method("PATCH", 9);
        public static readonly Method POST = new Method("POST", 10);
        public static readonly Method PROPFIND = new Method("PROPFIND", 11);
        public static readonly Method PROPPATCH = new Method("PROPPATCH", 12);
        public static readonly Method PUT = new Method("PUT", 13);
        public static readonly Method TRACE = new Method("TRACE", 14);
        public static readonly Method UNLOCK = new Method("UNLOCK", 15);

        private static readonly Method[] all =
        {
            CONNECT, COPY, DELETE, GET, HEAD, LOCK, MKCOL, MOVE,
            OPTIONS, PATCH, POST, PROPFIND, PROPPATCH, PUT, TRACE, UNLOCK,
        };

        private readonly string constantName;
        private readonly int position;

        private Method(string name, int ordinal)
        {
            constantName = name;
            position = ordinal;
        }

        /// <summary>All constants in declaration order (a new array each call).</summary>
        public static Method[] values()
        {
            return (Method[])all.Clone();
        }

        /// <summary>The constant with exactly this name; throws ArgumentException when there is none.</summary>
        public static Method valueOf(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name), "Name is null");
            }
            foreach (Method m in all)
            {
                if (m.constantName == name)
                {
                    return m;
                }
            }
            throw new ArgumentException("No enum constant " + typeof(Method).FullName + "." + name);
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

        public string name()
        {
            return constantName;
        }

        public int ordinal()
        {
            return position;
        }

        public override string ToString()
        {
            return constantName;
        }
    }
}
