// Stand-in: replacement of the app framework's socket request/response and queued-send data types.
using System;

namespace Intersoft.Crosslight.Services.Connectivity
{
    public class SocketRequest
    {
        public object Data { get; set; }

        public object Tag { get; set; }

        public string Sender { get; set; }
    }

    public class SocketResponse
    {
        public object Data { get; set; }

        public string Status { get; set; }

        public Exception Exception { get; set; }
    }

    public class SocketServerResponse
    {
        public bool Success { get; set; }

        public Exception Exception { get; set; }
    }

    public class SendData
    {
        public object Data { get; set; }

        public object Tag { get; set; }

        public object Task { get; set; }
    }
}
