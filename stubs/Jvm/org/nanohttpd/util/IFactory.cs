// Stand-in: Java side of NanoHTTPD's org.nanohttpd.util.IFactory and IFactoryThrowing (C# replacement reached through the JNI stand-in).
namespace org.nanohttpd.util
{
    public interface IFactory
    {
        object create();
    }

    /// <summary>Like IFactory, but create() may throw.</summary>
    public interface IFactoryThrowing
    {
        object create();
    }
}
