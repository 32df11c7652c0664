// Stand-in: Java side of NanoHTTPD's NanoHTTPDRunner, client handlers run by an ExecutorService (C# replacement reached through the JNI stand-in).
using System.Collections.Generic;
using java.util.concurrent;
using org.nanohttpd.protocols.http.threading;

namespace org.nanohttpd.protocols.http
{
    public class NanoHTTPDRunner : IAsyncRunner
    {
        private readonly ExecutorService executorService;
        private readonly List<ClientHandler> running = new List<ClientHandler>();

        public NanoHTTPDRunner(ExecutorService executorService)
        {
            this.executorService = executorService;
        }

        public virtual void closeAll()
        {
            List<ClientHandler> copy;
            lock (running)
            {
                copy = new List<ClientHandler>(running);
            }
            foreach (ClientHandler clientHandler in copy)
            {
                clientHandler.close();
            }
        }

        public virtual void closed(ClientHandler clientHandler)
        {
            lock (running)
            {
                running.Remove(clientHandler);
            }
        }

        public virtual void exec(ClientHandler clientHandler)
        {
            lock (running)
            {
                running.Add(clientHandler);
            }
            executorService.submit(clientHandler);
        }
    }
}
