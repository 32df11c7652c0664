// Example host: starts the socket service, talks to a peer device, or runs the binding's own echo server.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Intersoft.Crosslight;
using Intersoft.Crosslight.Services.Connectivity;
using Intersoft.Crosslight.Services.Connectivity.Peripheral;
using Intersoft.Crosslight.Services.Connectivity.Peripheral.NanoHttpd.Android;
using Org.Nanohttpd.Protocols.Http;
using Org.Nanohttpd.Protocols.Http.Response;

/// <summary>
/// Picks a mode from the first argument and turns the outcome into an exit code: 0 on success, 2
/// for bad usage, 1 for any exception.
/// </summary>
static class Program
{
    static async Task<int> Main(string[] args)
    {
        try
        {
            // With no arguments FirstOrDefault gives null, so no case matches; a known word with
            // the wrong count, such as "serve 80 x", also falls through to the usage line.
            switch (args.FirstOrDefault())
            {
                case "serve" when args.Length == 2:
                    // int.Parse throws on a port that is not a number, and the catch below turns
                    // that into exit code 1.
                    return await Serve(int.Parse(args[1]));
                case "send" when args.Length >= 4:
                    return await Send(args[1], int.Parse(args[2]), args.Skip(3).ToArray());
                case "echo" when args.Length == 2:
                    return Echo(int.Parse(args[1]));
            }
            Console.Error.WriteLine("usage: serve PORT | send HOST PORT MESSAGE... | echo PORT");
            return 2;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("error: " + e.Message);
            return 1;
        }
    }

    static ISocketService SocketService()
    {
        // Services are initialized before the socket service is resolved from the provider.
        new ServiceInitializer().InitializeServices(null);
        return ServiceProvider.GetService<ISocketService>();
    }

    static async Task<int> Serve(int port)
    {
        var service = SocketService();
        var started = await service.StartAsync(port, request =>
        {
            Console.WriteLine($"received {request.Data} from {request.Sender}");
            // The handler returns the received data, so each sender gets back what it sent.
            return request.Data;
        });
        if (!started.Success)
            throw started.Exception ?? new InvalidOperationException($"port {port} already has a server");
        Console.WriteLine($"listening on port {port}; Ctrl-C stops");
        WaitForCtrlC();
        await service.StopAsync(port);
        return 0;
    }

    static async Task<int> Send(string host, int port, string[] messages)
    {
        var service = SocketService();
        var device = new PeripheralDevice { IpAddress = host, Port = port, ConnectionType = ConnectionType.Socket };
        await service.ConnectAsync(device);
        foreach (var message in messages)
            Console.WriteLine(await service.SendAsync(device, message));
        await service.DisconnectAsync(device);
        return 0;
    }

    static int Echo(int port)
    {
        var server = new EchoServer(port);
        server.Start();
        Console.WriteLine($"echo server on port {server.ListeningPort}; Ctrl-C stops");
        WaitForCtrlC();
        server.Stop();
        return 0;
    }

    static void WaitForCtrlC()
    {
        var stop = new ManualResetEventSlim();
        // Setting Cancel keeps the process running after Ctrl-C, so the code after the wait can
        // stop the server.
        Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
        stop.Wait();
    }

    /// <summary>
    /// The binding's short example: answers each request with its method, uri, parameters and cookies.
    /// </summary>
    class EchoServer : NanoHTTPD
    {
        public EchoServer(int port) : base(port)
        {
        }

        public override Response Serve(IHTTPSession session)
        {
            var text = $"{session.Method} {session.Uri}\n";
            foreach (var parameter in session.Parameters)
                text += $"parameter {parameter.Key} = {string.Join(", ", parameter.Value)}\n";
            // The iterator yields Java objects, so each name is taken with ToString before its
            // value is read.
            for (var names = session.Cookies.Iterator(); names.HasNext();)
            {
                var name = names.Next().ToString();
                text += $"cookie {name} = {session.Cookies.Read(name)}\n";
            }
            // Sends the text as a plain-text response with a fixed length.
            return Response.NewFixedLengthResponse(Status.Ok, NanoHTTPD.MimePlaintext, text);
        }
    }
}
