// Stand-in: Java side of NanoHTTPD's DefaultTempFileManagerFactory (C# replacement reached through the JNI stand-in).
using org.nanohttpd.util;

namespace org.nanohttpd.protocols.http.tempfiles
{
    public class DefaultTempFileManagerFactory : IFactory
    {
        public DefaultTempFileManagerFactory()
        {
        }

        /// <summary>A new DefaultTempFileManager.</summary>
        public virtual object create()
        {
            return new DefaultTempFileManager();
        }
    }
}
