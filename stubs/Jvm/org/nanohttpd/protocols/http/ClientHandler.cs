// Stand-in: Java side of NanoHTTPD's ClientHandler, serves one accepted connection (C# replacement reached through the JNI stand-in).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using org.nanohttpd.protocols.http.tempfiles;

namespace org.nanohttpd.protocols.http
{
    public class ClientHandler : java.lang.Runnable
    {
        private readonly NanoHTTPD httpd;
        private readonly Stream inputStream;
        private readonly Socket socket;

        public ClientHandler(NanoHTTPD httpd, Stream inputStream, Socket socket)
        {
            this.httpd = httpd;
            this.inputStream = inputStream;
            this.socket = socket;
        }

        /// <summary>Closes input stream and socket quietly and tells the server's async runner.</summary>
        public virtual void close()
        {
            CloseQuietly(inputStream);
            try
            {
                socket?.Close();
            }
            catch (Exception)
            {
                // closing quietly
            }
            NanoHTTPD.AsyncRunnerOf(httpd)?.closed(this);
        }

        /// <summary>Reads one request, answers it, then closes the connection.</summary>
        public virtual void run()
        {
            Stream outputStream = null;
            ITempFileManager tempFileManager = null;
            try
            {
                outputStream = new NetworkStream(socket, FileAccess.Write, false);
                tempFileManager = (ITempFileManager)httpd.getTempFileManagerFactory().create();
                HTTPSession session = new HTTPSession(httpd, tempFileManager, inputStream, outputStream, RemoteAddress());
                // The session runs once and the connection then closes, whereas NanoHTTPD's
                // ClientHandler keeps calling execute until the socket closes, serving keep-alive
                // requests.
                session.execute();
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
            {
                // the client went away or timed out: nothing to answer
            }
            catch (Exception e)
            {
                // Above, every I/O, socket or disposed-stream failure is dropped silently;
                // NanoHTTPD logs I/O failures other than its shutdown signal and socket timeouts.
                NanoHTTPD.LOG.log("Serving a request failed", e);
            }
            finally
            {
                CloseQuietly(outputStream);
                try
                {
                    tempFileManager?.clear();
                }
                catch (Exception e)
                {
                    NanoHTTPD.LOG.log("Clearing the temporary files failed", e);
                }
                close();
            }
        }

        private IPAddress RemoteAddress()
        {
            IPEndPoint endPoint = socket.RemoteEndPoint as IPEndPoint;
            if (endPoint == null)
            {
                return IPAddress.None;
            }
            return endPoint.Address.IsIPv4MappedToIPv6 ? endPoint.Address.MapToIPv4() : endPoint.Address;
        }

        private static void CloseQuietly(Stream stream)
        {
            try
            {
                stream?.Dispose();
            }
            catch (Exception)
            {
                // closing quietly
            }
        }
    }
}
