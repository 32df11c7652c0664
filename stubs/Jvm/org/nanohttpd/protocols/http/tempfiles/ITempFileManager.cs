// Stand-in: Java side of NanoHTTPD's ITempFileManager interface (C# replacement reached through the JNI stand-in).
namespace org.nanohttpd.protocols.http.tempfiles
{
    public interface ITempFileManager
    {
        void clear();

        ITempFile createTempFile(string filename_hint);
    }
}
