// Stand-in: replacement of the app framework's socket service contract.
using System;
using System.Threading.Tasks;
using Intersoft.Crosslight.Services.Connectivity.Peripheral;

namespace Intersoft.Crosslight.Services.Connectivity
{
    public interface ISocketService
    {
        Task<SocketServerResponse> StartAsync(int port, Func<SocketRequest, object> handler);

        Task<SocketServerResponse> StopAsync(int port);

        Task<object> SendAsync(PeripheralDevice device, object data, object tag = null);

        Task<bool> ConnectAsync(PeripheralDevice device);

        Task<bool> DisconnectAsync(PeripheralDevice device);
    }
}
