/*
 * Exercises the registered socket service over loopback HTTP. SocketRequest objects posted as JSON
 * get JSON SocketResponse replies, while GETs and bodies that are not requests get an HTML
 * greeting page. The tests also check how StartAsync and StopAsync report repeated calls and a
 * port that is already held.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Intersoft.Crosslight;
using Intersoft.Crosslight.Services.Connectivity;
using Intersoft.Crosslight.Services.Connectivity.Android;
using Intersoft.Crosslight.Services.Connectivity.Peripheral.NanoHttpd.Android;
using Xunit;
using static BackEnd.Tests.Support;

namespace BackEnd.Tests
{
    public class SocketServerTests
    {
        /// <summary>
        /// Runs initialization before each lookup, so no test depends on another having registered
        /// the service first.
        /// </summary>
        static ISocketService Service()
        {
            new ServiceInitializer().InitializeServices(null);
            return ServiceProvider.GetService<ISocketService>();
        }

        /// <summary>
        /// Serializes the request to JSON, posts it to the server root and deserializes the reply
        /// body.
        /// </summary>
        static async Task<SocketResponse> Post(int port, SocketRequest request)
        {
            var content = new StringContent(SimpleJson.SerializeObject(request), Encoding.UTF8, "application/json");
            var response = await Http.PostAsync($"http://127.0.0.1:{port}/", content);
            return SimpleJson.DeserializeObject<SocketResponse>(await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task ServerAnswersPeersUntilStopped()
        {
            var service = Service();
            int port = FreePort();
            // Echoes the data with a prefix, and throws for the data "fail" to exercise the error
            // path.
            var started = await service.StartAsync(port, request =>
            {
                if ((string)request.Data == "fail")
                    throw new InvalidOperationException("handler failed");
                return "echo:" + request.Data;
            });
            Assert.True(started.Success);

            // A CONNECT-tagged request with no data is answered with an OK status.
            Assert.Equal("OK", (await Post(port, new SocketRequest { Tag = "CONNECT" })).Status);
            var answer = await Post(port, new SocketRequest { Data = "hi", Tag = "t" });
            Assert.Equal("OK", answer.Status);
            Assert.Equal("echo:hi", answer.Data);
            // The handler's exception comes back with status ERROR, its message carried in the
            // response's Exception field.
            var failed = await Post(port, new SocketRequest { Data = "fail" });
            Assert.Equal("ERROR", failed.Status);
            Assert.Equal("handler failed", failed.Exception.Message);
            var page = await Http.GetStringAsync($"http://127.0.0.1:{port}/");
            Assert.Contains("<h1>Hello Server</h1>", page);
            Assert.Contains($"<h2>{NetworkUtility.GetLanIpAddress()}:{port}</h2>", page);
            // A plain-text body that does not parse as a request falls back to the greeting page.
            var notARequest = await Http.PostAsync($"http://127.0.0.1:{port}/", new StringContent("plain words"));
            Assert.Contains("Hello Server", await notARequest.Content.ReadAsStringAsync());
            var unreadable = new StringContent("x");
            // A multipart content type without a boundary makes body parsing fail, and that
            // failure comes back as a JSON ERROR response carrying the parser's message.
            unreadable.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("multipart/form-data");
            var bodyError = await (await Http.PostAsync($"http://127.0.0.1:{port}/", unreadable)).Content.ReadAsStringAsync();
            Assert.Contains("\"Status\":\"ERROR\"", bodyError);
            Assert.Contains("has no boundary", bodyError);

            // Starting a port this service already runs reports failure with no exception, unlike
            // the port-in-use case in the next test.
            var again = await service.StartAsync(port, request => null);
            Assert.False(again.Success);
            Assert.Null(again.Exception);

            Assert.True((await service.StopAsync(port)).Success);
            await Assert.ThrowsAsync<HttpRequestException>(() => Http.GetAsync($"http://127.0.0.1:{port}/"));
            // Stopping a port with no running server also reports failure without an exception.
            var stopAgain = await service.StopAsync(port);
            Assert.False(stopAgain.Success);
            Assert.Null(stopAgain.Exception);
        }

        [Fact]
        public async Task StartOnAPortThatAnotherListenerHoldsGivesTheError()
        {
            // Port 0 lets the OS pick a free port, which the listener holds on all interfaces
            // while the service tries to start there.
            var listener = new TcpListener(IPAddress.Any, 0);
            listener.Start();
            try
            {
                var started = await Service().StartAsync(((IPEndPoint)listener.LocalEndpoint).Port, request => null);
                Assert.False(started.Success);
                Assert.IsType<SocketException>(started.Exception);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
