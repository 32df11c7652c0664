// Stand-in: Java side of NanoHTTPD's NanoHTTPD server base class (C# replacement reached through the JNI stand-in).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading;
using java.util.logging;
using org.nanohttpd.protocols.http.request;
using org.nanohttpd.protocols.http.response;
using org.nanohttpd.protocols.http.tempfiles;
using org.nanohttpd.protocols.http.threading;
using org.nanohttpd.util;

namespace org.nanohttpd.protocols.http
{
    /// <summary>
    /// A small HTTP server: subclasses override serve. One request per connection, answered with Connection: close.
    /// </summary>
    public abstract class NanoHTTPD
    {
        public const int SOCKET_READ_TIMEOUT = 5000;
        public const string MIME_PLAINTEXT = "text/plain";
        public const string MIME_HTML = "text/html";
        public const string CONTENT_DISPOSITION_REGEX = "([ |\t]*Content-Disposition[ |\t]*:)(.*)";
        public const string CONTENT_DISPOSITION_ATTRIBUTE_REGEX = "[ |\t]*([a-zA-Z]*)[ |\t]*=[ |\t]*['|\"]([^\"^']*)['|\"]";
        public const string CONTENT_TYPE_REGEX = "([ |\t]*content-type[ |\t]*:)(.*)";

        public static readonly Regex CONTENT_DISPOSITION_PATTERN = new Regex(CONTENT_DISPOSITION_REGEX, RegexOptions.IgnoreCase);
        public static readonly Regex CONTENT_DISPOSITION_ATTRIBUTE_PATTERN = new Regex(CONTENT_DISPOSITION_ATTRIBUTE_REGEX);
        public static readonly Regex CONTENT_TYPE_PATTERN = new Regex(CONTENT_TYPE_REGEX, RegexOptions.IgnoreCase);

        public static readonly Logger LOG = Logger.getLogger(typeof(NanoHTTPD).FullName);

        /// <summary>
        /// This stub's table is fixed in code with eleven extensions, unlike NanoHTTPD, which fills
        /// its table from mimetype properties files on the classpath.
        /// </summary>
        private static readonly Dictionary<string, string> MimeTypes = new Dictionary<string, string>
        {
            { "html", "text/html" },
            { "htm", "text/html" },
            { "txt", "text/plain" },
            { "css", "text/css" },
            { "js", "application/javascript" },
            { "json", "application/json" },
            { "xml", "text/xml" },
            { "png", "image/png" },
            { "jpg", "image/jpeg" },
            { "jpeg", "image/jpeg" },
            { "gif", "image/gif" },
        };

        protected int myPort;
        protected IAsyncRunner asyncRunner;

        private readonly string hostname;
        private volatile Socket myServerSocket;
        private volatile Thread listenerThread;
        private IFactoryThrowing serverSocketFactory;
        private IFactory tempFileManagerFactory;

        public NanoHTTPD(int port)
            : this(null, port)
        {
        }

        public NanoHTTPD(string hostname, int port)
        {
            this.hostname = hostname;
            myPort = port;
            asyncRunner = new DefaultAsyncRunner();
            serverSocketFactory = new DefaultServerSocketFactory();
            tempFileManagerFactory = new DefaultTempFileManagerFactory();
        }

        /// <summary>File extension → mime type, a small built-in table.</summary>
        public static IDictionary<string, string> mimeTypes()
        {
            return MimeTypes;
        }

        public virtual string getHostname()
        {
            return hostname;
        }

        /// <summary>Started, server socket open and the listener thread running.</summary>
        public virtual bool isAlive()
        {
            return wasStarted() && !IsClosed(myServerSocket) && listenerThread.IsAlive;
        }

        /// <summary>-1 before start, the bound port after.</summary>
        public virtual int getListeningPort()
        {
            Socket socket = myServerSocket;
            if (socket == null)
            {
                return -1;
            }
            try
            {
                System.Net.IPEndPoint endPoint = socket.LocalEndPoint as System.Net.IPEndPoint;
                return endPoint == null ? -1 : endPoint.Port;
            }
            catch (ObjectDisposedException)
            {
                return -1;
            }
        }

        public virtual Socket getMyServerSocket()
        {
            return myServerSocket;
        }

        public virtual IFactoryThrowing getServerSocketFactory()
        {
            return serverSocketFactory;
        }

        public virtual void setServerSocketFactory(IFactoryThrowing serverSocketFactory)
        {
            this.serverSocketFactory = serverSocketFactory;
        }

        public virtual IFactory getTempFileManagerFactory()
        {
            return tempFileManagerFactory;
        }

        public virtual void setTempFileManagerFactory(IFactory tempFileManagerFactory)
        {
            this.tempFileManagerFactory = tempFileManagerFactory;
        }

        public virtual void setAsyncRunner(IAsyncRunner asyncRunner)
        {
            this.asyncRunner = asyncRunner;
        }

        /// <summary>Closes every open client connection.</summary>
        public virtual void closeAllConnections()
        {
            asyncRunner.closeAll();
        }

        /// <summary>Records the factory; HTTPS cannot be served here, so start() will fail with an IOException.</summary>
        public virtual void makeSecure(javax.net.ssl.SSLServerSocketFactory factory, string[] sslProtocols)
        {
            // The sslProtocols argument is ignored here, whereas NanoHTTPD passes it to the
            // factory that makes the SSL server socket.
            serverSocketFactory = new SecureServerSocketFactory(factory);
        }

        /// <summary>
        /// Parses the body of POST and PUT requests, then calls the five-argument serve with the
        /// parameters and the files.
        /// </summary>
        public virtual Response serve(IHTTPSession session)
        {
            Dictionary<string, string> files = new Dictionary<string, string>();
            Method method = session.getMethod();
            if (method == Method.PUT || method == Method.POST)
            {
                // Only ResponseException is caught here; NanoHTTPD also turns an IOException from
                // parseBody into a 500 answer, and it adds the query string to parms under its own
                // key before calling the five-argument serve.
                try
                {
                    session.parseBody(files);
                }
                catch (ResponseException re)
                {
                    return Response.newFixedLengthResponse(re.getStatus(), MIME_PLAINTEXT, re.Message);
                }
            }
            return serve(session.getUri(), method, session.getHeaders(), session.getParms(), files);
        }

        /// <summary>Answers 404 Not Found unless overridden.</summary>
        public virtual Response serve(string uri, Method method, IDictionary<string, string> headers, IDictionary<string, string> parms, IDictionary<string, string> files)
        {
            return Response.newFixedLengthResponse(Status.NOT_FOUND, MIME_PLAINTEXT, "Not Found");
        }

        public virtual void start()
        {
            start(SOCKET_READ_TIMEOUT);
        }

        public virtual void start(int timeout)
        {
            start(timeout, true);
        }

        /// <summary>Binds and starts the listener thread; throws what binding threw (e.g. port in use).</summary>
        public virtual void start(int timeout, bool daemon)
        {
            // The socket is not set to reuse its address here, unlike NanoHTTPD's start, which
            // does so before binding.
            myServerSocket = (Socket)getServerSocketFactory().create();
            ServerRunnable serverRunnable = createServerRunnable(timeout);
            Thread thread = new Thread(serverRunnable.run);
            thread.IsBackground = daemon;
            thread.Name = "HTTP listener";
            listenerThread = thread;
            thread.Start();
            // This loop also ends when the listener thread dies, and the IOException below covers
            // that case; NanoHTTPD waits only for a bind or a bind failure.
            while (!serverRunnable.isListening() && serverRunnable.getStartFailure() == null && thread.IsAlive)
            {
                Thread.Sleep(10);
            }
            if (serverRunnable.getStartFailure() != null)
            {
                ExceptionDispatchInfo.Capture(serverRunnable.getStartFailure()).Throw();
            }
            if (!serverRunnable.isListening())
            {
                throw new IOException("The server socket could not be bound.");
            }
        }

        public virtual void startPool(int nThreads)
        {
            startPool(nThreads, SOCKET_READ_TIMEOUT);
        }

        public virtual void startPool(int nThreads, int timeout)
        {
            startPool(nThreads, timeout, true);
        }

        /// <summary>Like start, but requests run on a fixed pool of nThreads.</summary>
        public virtual void startPool(int nThreads, int timeout, bool daemon)
        {
            setAsyncRunner(new NanoHTTPDRunner(java.util.concurrent.Executors.newFixedThreadPool(nThreads)));
            start(timeout, daemon);
        }

        /// <summary>Closes the server socket and all connections and waits for the listener thread.</summary>
        public virtual void stop()
        {
            try
            {
                Socket socket = myServerSocket;
                if (socket != null)
                {
                    socket.Close();
                }
                closeAllConnections();
                Thread thread = listenerThread;
                // Join is skipped on the listener thread itself, where it would block forever;
                // NanoHTTPD joins whenever the thread exists.
                if (thread != null && thread != Thread.CurrentThread)
                {
                    thread.Join();
                }
            }
            catch (Exception e)
            {
                LOG.log("Stopping the server failed", e);
            }
        }

        /// <summary>Gzip for text and JSON answers (when the client accepts it).</summary>
        public virtual bool useGzipWhenAccepted(Response r)
        {
            string mimeType = r.getMimeType();
            // Matching here is case-sensitive, so "Text/HTML" is not gzipped; NanoHTTPD lowercases
            // the mime type first.
            return mimeType != null && (mimeType.Contains("text/") || mimeType.Contains("/json"));
        }

        public virtual bool wasStarted()
        {
            return myServerSocket != null && listenerThread != null;
        }

        protected virtual ClientHandler createClientHandler(Socket clientSocket, Stream inputStream)
        {
            return new ClientHandler(this, inputStream, clientSocket);
        }

        protected virtual ServerRunnable createServerRunnable(int timeout)
        {
            return new ServerRunnable(this, timeout);
        }

        // Bridges for the other classes of this package, which Java lets read protected members.
        internal static IAsyncRunner AsyncRunnerOf(NanoHTTPD httpd)
        {
            return httpd.asyncRunner;
        }

        internal static int PortOf(NanoHTTPD httpd)
        {
            return httpd.myPort;
        }

        internal static ClientHandler CreateClientHandlerOf(NanoHTTPD httpd, Socket clientSocket, Stream inputStream)
        {
            return httpd.createClientHandler(clientSocket, inputStream);
        }

        internal static bool IsClosed(Socket socket)
        {
            try
            {
                return socket.LocalEndPoint == null;
            }
            catch (ObjectDisposedException)
            {
                return true;
            }
        }

        /// <summary>Java's NanoHTTPD$ResponseException: an error answered with the given status and message.</summary>
        public sealed class ResponseException : Exception
        {
            private readonly Status status;

            public ResponseException(Status status, string message)
                : base(message)
            {
                this.status = status;
            }

            public ResponseException(Status status, string message, Exception e)
                : base(message, e)
            {
                this.status = status;
            }

            public Status getStatus()
            {
                return status;
            }
        }

        private sealed class DefaultServerSocketFactory : IFactoryThrowing
        {
            public object create()
            {
                // This socket is IPv4 only, so an IPv6 hostname fails to bind, unlike Java's
                // ServerSocket.
                return new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            }
        }

        private sealed class SecureServerSocketFactory : IFactoryThrowing
        {
            private readonly javax.net.ssl.SSLServerSocketFactory factory;

            public SecureServerSocketFactory(javax.net.ssl.SSLServerSocketFactory factory)
            {
                this.factory = factory;
            }

            public object create()
            {
                string what = factory == null ? "no SSL server socket factory" : factory.GetType().FullName;
                throw new IOException("HTTPS is not available here (" + what + " was given to makeSecure).");
            }
        }
    }
}
