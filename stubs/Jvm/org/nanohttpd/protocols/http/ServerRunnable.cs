// Stand-in: Java side of NanoHTTPD's ServerRunnable, binds the server socket and accepts connections (C# replacement reached through the JNI stand-in).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace org.nanohttpd.protocols.http
{
    /// <summary>Runs on the listener thread: binds, then accepts until the server socket is closed.</summary>
    public class ServerRunnable : java.lang.Runnable
    {
        private readonly NanoHTTPD httpd;
        private readonly int timeout;
        private volatile bool listening;
        private volatile Exception startFailure;

        public ServerRunnable(NanoHTTPD httpd, int timeout)
        {
            this.httpd = httpd;
            this.timeout = timeout;
        }

        /// <summary>True once the server socket is bound and listening.</summary>
        public virtual bool isListening()
        {
            return listening;
        }

        /// <summary>Why binding failed, or null.</summary>
        public virtual Exception getStartFailure()
        {
            return startFailure;
        }

        public virtual void run()
        {
            Socket serverSocket = httpd.getMyServerSocket();
            try
            {
                // Any bind failure, not only an I/O one, is stored here for start to rethrow;
                // NanoHTTPD names these getBindException and hasBinded.
                serverSocket.Bind(new IPEndPoint(ResolveHost(httpd.getHostname()), NanoHTTPD.PortOf(httpd)));
                serverSocket.Listen();
                listening = true;
            }
            catch (Exception e)
            {
                startFailure = e;
                return;
            }
            while (true)
            {
                Socket clientSocket;
                try
                {
                    clientSocket = serverSocket.Accept();
                }
                catch (Exception e)
                {
                    if (e is ObjectDisposedException || NanoHTTPD.IsClosed(serverSocket))
                    {
                        return;
                    }
                    NanoHTTPD.LOG.log("Accepting a connection failed", e);
                    Thread.Sleep(10);
                    continue;
                }
                try
                {
                    if (timeout > 0)
                    {
                        clientSocket.ReceiveTimeout = timeout;
                    }
                    Stream inputStream = new NetworkStream(clientSocket, true);
                    NanoHTTPD.AsyncRunnerOf(httpd).exec(NanoHTTPD.CreateClientHandlerOf(httpd, clientSocket, inputStream));
                }
                catch (Exception e)
                {
                    // Unlike NanoHTTPD, which only logs this, a connection that cannot be handed
                    // on is closed here.
                    NanoHTTPD.LOG.log("An accepted connection could not be handed on", e);
                    clientSocket.Close();
                }
            }
        }

        private static IPAddress ResolveHost(string hostname)
        {
            if (hostname == null)
            {
                return IPAddress.Any;
            }
            IPAddress address;
            if (IPAddress.TryParse(hostname, out address))
            {
                return address;
            }
            IPAddress[] addresses = Dns.GetHostAddresses(hostname);
            return addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses.First();
        }
    }
}
