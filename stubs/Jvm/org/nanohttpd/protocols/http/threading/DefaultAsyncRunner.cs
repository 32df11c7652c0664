// Stand-in: Java side of NanoHTTPD's DefaultAsyncRunner, one background thread per request (C# replacement reached through the JNI stand-in).
using System.Collections.Generic;
using System.Threading;

namespace org.nanohttpd.protocols.http.threading
{
    public class DefaultAsyncRunner : IAsyncRunner
    {
        protected long requestCount;

        private readonly List<ClientHandler> running = new List<ClientHandler>();

        public DefaultAsyncRunner()
        {
        }

        /// <summary>The live list of running handlers (lock on it while reading).</summary>
        public virtual IList<ClientHandler> getRunning()
        {
            return running;
        }

        /// <summary>Closes every running handler.</summary>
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
                ++requestCount;
                running.Add(clientHandler);
            }
            createThread(clientHandler).Start();
        }

        /// <summary>A background thread that runs the handler.</summary>
        protected virtual Thread createThread(ClientHandler clientHandler)
        {
            Thread t = new Thread(clientHandler.run);
            t.IsBackground = true;
            t.Name = "HTTP request " + Interlocked.Read(ref requestCount);
            return t;
        }
    }
}
