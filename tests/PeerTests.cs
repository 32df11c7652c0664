/*
 * Tests the socket service on one machine. A peer is started with StartAsync on a free port with a
 * request handler, and the same service connects, sends and disconnects through a PeripheralDevice
 * aimed at that port. Device subscribes to the connecting, connected and disconnected events and
 * records only those for its own device, so each test can assert their exact order. The last test
 * puts a counting runner into a NanoHttpdServer to check that every accepted connection is run and
 * that each finished request is reported closed. Tests that start a peer stop it in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Intersoft.Crosslight;
using Intersoft.Crosslight.Services.Connectivity;
using Intersoft.Crosslight.Services.Connectivity.Android;
using Intersoft.Crosslight.Services.Connectivity.Peripheral;
using Intersoft.Crosslight.Services.Connectivity.Peripheral.NanoHttpd.Android;
using Java.Util.Concurrent;
using Org.Nanohttpd.Protocols.Http;
using Org.Nanohttpd.Protocols.Http.Threading;
using Xunit;
using static BackEnd.Tests.Support;

namespace BackEnd.Tests
{
    /// <summary>
    /// Exec and Closed hide the base methods with new. Because the class lists IAsyncRunner again,
    /// calls made through that interface reach these counting versions, while calls through a
    /// NanoHttpdRunner reference would skip them.
    /// </summary>
    class TrackingRunner : NanoHttpdRunner, IAsyncRunner
    {
        /// <summary>
        /// Updated with Interlocked and read with Volatile because Exec and Closed run on server
        /// and pool threads, not the test thread.
        /// </summary>
        public int Executed, Finished;

        public TrackingRunner(IExecutorService executorService) : base(executorService)
        {
        }

        public new void Exec(ClientHandler p0)
        {
            Interlocked.Increment(ref Executed);
            base.Exec(p0);
        }

        public new void Closed(ClientHandler p0)
        {
            Interlocked.Increment(ref Finished);
            base.Closed(p0);
        }
    }

    public class PeerTests
    {
        readonly ISocketService service;
        /// <summary>
        /// Filled from event handlers that may run on other threads, hence the lock in Device.
        /// </summary>
        readonly List<string> events = new List<string>();

        public PeerTests()
        {
            // xUnit builds a new instance for each test, so services are initialized before every
            // test fetches ISocketService.
            new ServiceInitializer().InitializeServices(null);
            service = ServiceProvider.GetService<ISocketService>();
        }

        PeripheralDevice Device(int port)
        {
            var device = new PeripheralDevice { IpAddress = "127.0.0.1", Port = port, ConnectionType = ConnectionType.Socket };
            // EventAggregator.Default is shared and subscriptions are never removed, so handlers
            // from earlier devices stay live; comparing against this device keeps their events out
            // of this test's list.
            void Log(string name, PeripheralDevice d) { if (d == device) lock (events) events.Add(name); }
            EventAggregator.Default.Subscribe<PeripheralConnectingEvent, PeripheralConnectingEventArgs>(a => Log("Connecting", a.Device));
            EventAggregator.Default.Subscribe<PeripheralConnectedEvent, PeripheralConnectedEventArgs>(a => Log("Connected", a.Device));
            EventAggregator.Default.Subscribe<PeripheralDisconnectedEvent, PeripheralDisconnectedEventArgs>(a => Log("Disconnected", a.Device));
            return device;
        }

        async Task<PeripheralDevice> ServingPeer(Func<SocketRequest, object> handler)
        {
            int port = FreePort();
            // StartAsync reports through Success rather than throwing, so the test asserts on it
            // before building the device.
            Assert.True((await service.StartAsync(port, handler)).Success);
            return Device(port);
        }

        [Fact]
        public async Task ConnectingToAPeerPublishesConnectingThenConnected()
        {
            var device = await ServingPeer(request => null);
            try
            {
                Assert.True(await service.ConnectAsync(device));
                Assert.Equal(ConnectionState.Connected, device.Connection.State);
                // The exact list shows that a successful connect publishes no Disconnected.
                Assert.Equal(new[] { "Connecting", "Connected" }, events);
            }
            finally
            {
                await service.StopAsync(device.Port);
            }
        }

        [Fact]
        public async Task ConnectingWhereNoPeerListensEndsClosedWithTheError()
        {
            // No peer is started, so the free port refuses the connection. ConnectAsync throws
            // HttpRequestException, leaves the state Closed and publishes Disconnected after
            // Connecting.
            var device = Device(FreePort());
            await Assert.ThrowsAsync<HttpRequestException>(() => service.ConnectAsync(device));
            Assert.Equal(ConnectionState.Closed, device.Connection.State);
            Assert.Equal(new[] { "Connecting", "Disconnected" }, events);
        }

        [Fact]
        public async Task SendsReachThePeerHandlerInOrder()
        {
            var received = new List<string>();
            var device = await ServingPeer(request =>
            {
                // The handler throws for "fail"; the assertion below expects the same message,
                // "peer failed", to surface from SendAsync on the sending side.
                if ((string)request.Data == "fail")
                    throw new InvalidOperationException("peer failed");
                lock (received)
                    received.Add($"{request.Data}/{request.Tag}/{request.Sender}");
                return "got " + request.Data;
            });
            try
            {
                await service.ConnectAsync(device);
                // Each send is awaited before the next, so the peer sees m1, m2, m3 in order, each
                // with its tag, and each reply is "got " plus the data.
                for (int i = 1; i <= 3; i++)
                    Assert.Equal("got m" + i, await service.SendAsync(device, "m" + i, "t" + i));
                string sender = NetworkUtility.GetLanIpAddress();
                Assert.Equal(new[] { $"m1/t1/{sender}", $"m2/t2/{sender}", $"m3/t3/{sender}" }, received);

                var error = await Assert.ThrowsAnyAsync<Exception>(() => service.SendAsync(device, "fail"));
                Assert.Equal("peer failed", error.Message);
            }
            finally
            {
                await service.StopAsync(device.Port);
            }
        }

        [Fact]
        public async Task DisconnectingClosesAndPublishesDisconnected()
        {
            var device = await ServingPeer(request => null);
            try
            {
                await service.ConnectAsync(device);
                // Disconnect returns true, sets the state to Closed and adds Disconnected as the
                // third event.
                Assert.True(await service.DisconnectAsync(device));
                Assert.Equal(ConnectionState.Closed, device.Connection.State);
                Assert.Equal(new[] { "Connecting", "Connected", "Disconnected" }, events);
            }
            finally
            {
                await service.StopAsync(device.Port);
            }
        }

        [Fact]
        public async Task NanoHttpdRunnerRunsTheServersRequests()
        {
            var runner = new TrackingRunner(Executors.NewFixedThreadPool(2));
            // Port 0 lets the system pick a port; the handler answers "ran " plus the request
            // data, e.g. Data 0 gives "ran 0".
            var server = new NanoHttpdServer("127.0.0.1", 0, request => "ran " + request.Data);
            server.SetAsyncRunner(runner);
            server.Start();
            TcpClient[] idle = null;
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    // The body is a JSON SocketRequest, and the reply is read back as a JSON
                    // SocketResponse.
                    var content = new StringContent(SimpleJson.SerializeObject(new SocketRequest { Data = i }), Encoding.UTF8, "application/json");
                    var response = await Http.PostAsync($"http://127.0.0.1:{server.ListeningPort}/", content);
                    Assert.Equal("ran " + i, SimpleJson.DeserializeObject<SocketResponse>(await response.Content.ReadAsStringAsync()).Data);
                }
                // Exec ran before each handler, so the count is exactly 2 once both responses
                // arrived. Closed can come after the response is sent, so Finished is polled for
                // up to 5 seconds.
                Assert.Equal(2, runner.Executed);
                Assert.True(SpinWait.SpinUntil(() => Volatile.Read(ref runner.Finished) >= 2, 5000));

                // Two connections that send nothing still go to Exec, raising Executed from 2 to
                // 4; they stay open for the stop check below.
                idle = new[] { new TcpClient("127.0.0.1", server.ListeningPort), new TcpClient("127.0.0.1", server.ListeningPort) };
                Assert.True(SpinWait.SpinUntil(() => Volatile.Read(ref runner.Executed) == 4, 5000));
            }
            finally
            {
                server.Stop();
            }
            // Stopping closes the connections still open: each idle peer reads the end of its stream.
            foreach (var client in idle)
            {
                // Without a timeout, a connection left open would block Read forever; with a 5
                // second limit the read fails instead, while a stream ended by Stop gives 0 bytes.
                client.Client.ReceiveTimeout = 5000;
                Assert.Equal(0, client.GetStream().Read(new byte[1], 0, 1));
            }
        }
    }
}
