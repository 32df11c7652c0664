// Stand-in: replacement of the app framework's peripheral connection events and their arguments.
namespace Intersoft.Crosslight.Services.Connectivity.Peripheral
{
    public class PeripheralConnectedEvent
    {
    }

    public class PeripheralConnectingEvent
    {
    }

    public class PeripheralDisconnectedEvent
    {
    }

    public class PeripheralEventArgs
    {
        public PeripheralEventArgs(PeripheralDevice device)
        {
            Device = device;
        }

        public PeripheralDevice Device { get; set; }
    }

    public class PeripheralConnectedEventArgs : PeripheralEventArgs
    {
        public PeripheralConnectedEventArgs(PeripheralDevice device) : base(device)
        {
        }
    }

    public class PeripheralConnectingEventArgs : PeripheralEventArgs
    {
        public PeripheralConnectingEventArgs(PeripheralDevice device) : base(device)
        {
        }
    }

    public class PeripheralDisconnectedEventArgs : PeripheralEventArgs
    {
        public PeripheralDisconnectedEventArgs(PeripheralDevice device) : base(device)
        {
        }
    }
}
