// Stand-in: replacement of the app framework's peripheral adapter/connection contracts and enums.
using System.Threading.Tasks;

namespace Intersoft.Crosslight.Services.Connectivity.Peripheral
{
    public enum ConnectionType
    {
        Socket
    }

    public enum ConnectionState
    {
        Closed,
        Connecting,
        Connected
    }

    public interface IPeripheralAdapter
    {
        Task<bool> ConnectAsync(PeripheralDevice device);

        Task<bool> DisconnectAsync(PeripheralDevice device);
    }

    public interface IPeripheralConnection
    {
        ConnectionState State { get; }

        Task<bool> ConnectAsync();

        Task<bool> DisconnectAsync();
    }
}
