// Stand-in: Java side of NanoHTTPD's NanoHTTPDRunner, client handlers run by an ExecutorService (C# replacement reached through the JNI stand-in).
using java.util.concurrent;
using org.nanohttpd.protocols.http.threading;

namespace org.nanohttpd.protocols.http
{
    /// <summary>Keeps the running handlers as DefaultAsyncRunner does, but runs them on the executor.</summary>
    public class NanoHTTPDRunner : DefaultAsyncRunner
    {
        private readonly ExecutorService executorService;

        public NanoHTTPDRunner(ExecutorService executorService)
        {
            this.executorService = executorService;
        }

        public override void exec(ClientHandler clientHandler)
        {
            lock (getRunning())
            {
                getRunning().Add(clientHandler);
            }
            executorService.submit(clientHandler);
        }
    }
}
