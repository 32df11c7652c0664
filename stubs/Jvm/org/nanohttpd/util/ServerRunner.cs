// Stand-in: Java side of NanoHTTPD's org.nanohttpd.util.ServerRunner (C# replacement reached through the JNI stand-in).
namespace org.nanohttpd.util
{
    public class ServerRunner
    {
        public ServerRunner()
        {
        }
    }
}
