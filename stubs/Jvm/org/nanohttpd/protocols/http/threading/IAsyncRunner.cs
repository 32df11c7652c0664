// Stand-in: Java side of NanoHTTPD's IAsyncRunner interface (C# replacement reached through the JNI stand-in).
namespace org.nanohttpd.protocols.http.threading
{
    /// <summary>Runs client handlers and keeps track of the open ones.</summary>
    public interface IAsyncRunner
    {
        void closeAll();

        void closed(ClientHandler clientHandler);

        void exec(ClientHandler code);
    }
}
