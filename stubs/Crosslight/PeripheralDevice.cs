// Stand-in: replacement of the app framework's peripheral device description.
using System.Collections.Generic;

namespace Intersoft.Crosslight.Services.Connectivity.Peripheral
{
    public class PeripheralDevice
    {
        public string IpAddress { get; set; }

        public int Port { get; set; }

        public ConnectionType ConnectionType { get; set; }

        public IPeripheralConnection Connection { get; set; }

        public Queue<SendData> QueueData { get; set; } = new Queue<SendData>();

        public bool IsSendingData { get; set; }
    }
}
