// Stand-in: replacement of the app framework's peripheral adapter base.
using System.Threading.Tasks;

namespace Intersoft.Crosslight.Services.Connectivity.Peripheral.Android
{
    public abstract class PeripheralAdapter : IPeripheralAdapter
    {
        protected abstract IPeripheralConnection CreateConnection(PeripheralDevice device);

        public abstract Task<bool> ConnectAsync(PeripheralDevice device);

        public virtual Task<bool> DisconnectAsync(PeripheralDevice device)
        {
            if (device == null || device.Connection == null)
            {
                return Task.FromResult(false);
            }

            return device.Connection.DisconnectAsync();
        }
    }
}
