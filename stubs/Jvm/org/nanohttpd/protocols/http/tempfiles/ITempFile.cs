// Stand-in: Java side of NanoHTTPD's ITempFile interface (C# replacement reached through the JNI stand-in).
using System.IO;

namespace org.nanohttpd.protocols.http.tempfiles
{
    public interface ITempFile
    {
        void delete();

        string getName();

        Stream open();
    }
}
