/*
 * Shares one HttpClient across the tests and finds a free loopback port by binding to port 0,
 * reading the port the OS chose and then releasing it.
 */
using System.Net;
using System.Net.Http;
using System.Net.Sockets;

namespace BackEnd.Tests
{
    static class Support
    {
        public static readonly HttpClient Http = new HttpClient();

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
