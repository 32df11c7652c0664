using System;
using System.Threading;
using System.Threading.Tasks;

using Intersoft.Crosslight.RestClient;
using Intersoft.Crosslight.Services.Connectivity;
using Intersoft.Crosslight.Services.Connectivity.Android;

using Android.App;
using Android.Net.Wifi;
using Org.Nanohttpd.Protocols.Http;

namespace Intersoft.Crosslight.Services.Connectivity.Peripheral.NanoHttpd.Android
{
    public class NanoHttpdSocketConnection : IPeripheralConnection
    {
        private Exception connectError;
        private ConnectionState state = ConnectionState.Closed;
        /// <summary>
        /// Replaced on every ConnectAsync call. It is set true on Connected and false on Closed,
        /// then cleared; while the state is Connecting it stays pending.
        /// </summary>
        private TaskCompletionSource<bool> connectionTaskCompletionSource;
        private PeripheralDevice device;
        public NanoHttpdSocketConnection(PeripheralDevice device)
        {
            this.Device = device;
            // The field already starts as Closed, and setting the property skips SetState, so no
            // event is published here.
            this.State = ConnectionState.Closed;
        }

        #region Public Properties

        public Exception LastConnectionError
        {
            get { return this.connectError; }
            set { this.connectError = value; }
        }
        private TaskCompletionSource<bool> ConnectionTaskCompletionSource
        {
            get { return connectionTaskCompletionSource; }
            set { connectionTaskCompletionSource = value; }
        }
        public ConnectionState State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        public PeripheralDevice Device
        {
            get { return device; }
            set { device = value; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Goes through SetState, so a disconnect is published only if the connection was not
        /// already Closed.
        /// </summary>
        public void ConnectionFailed()
        {
            SetState(ConnectionState.Closed);
        }

        public void ConnectionLost()
        {
            SetState(ConnectionState.Closed);
        }

        #endregion

        #region Methods

        protected virtual void SetState(ConnectionState state)
        {
            // Setting the current state again does nothing: no event is published and the
            // completion source is untouched.
            if (State != state)
            {
                State = state;

                if (state == ConnectionState.Connected)
                {
                    EventAggregator.Default.Publish<PeripheralConnectedEvent, PeripheralConnectedEventArgs>(new PeripheralConnectedEventArgs(Device));
                }
                else if (state == ConnectionState.Connecting)
                {
                    EventAggregator.Default.Publish<PeripheralConnectingEvent, PeripheralConnectingEventArgs>(new PeripheralConnectingEventArgs(Device));
                }
                else if (state == ConnectionState.Closed)
                {
                    EventAggregator.Default.Publish<PeripheralDisconnectedEvent, PeripheralDisconnectedEventArgs>(new PeripheralDisconnectedEventArgs(Device));
                }

                if (ConnectionTaskCompletionSource != null)
                {
                    if (state == ConnectionState.Connected)
                    {
                        ConnectionTaskCompletionSource.TrySetResult(true);
                    }
                    else if (state == ConnectionState.Closed)
                    {
                        ConnectionTaskCompletionSource.TrySetResult(false);
                    }
                    // Every state except Connecting clears the source once its result has been
                    // set.
                    if (state != ConnectionState.Connecting)
                    {
                        ConnectionTaskCompletionSource = null;
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// Same conversion as the server: low byte first, with a LAN fallback when there is no
        /// Wi-Fi address.
        /// </summary>
        public string GetIpAddress()
        {
            WifiManager wifi = Application.Context.GetSystemService(global::Android.Content.Context.WifiService) as WifiManager;
            if (wifi != null)
            {
                int ip = wifi.ConnectionInfo.IpAddress;
                if (ip == 0) return NetworkUtility.GetLanIpAddress();

                return string.Concat(
                    (ip & 0xFF), ".",
                    ((ip >> 8) & 0xFF), ".",
                    ((ip >> 16) & 0xFF), ".",
                    ((ip >> 24) & 0xFF)
                );
            }
            else
                return NetworkUtility.GetLanIpAddress();
        }
        public async Task<SocketResponse> ExecuteAsync(SocketRequest socketRequest, int timeout = 0)
        {
            try
            {
                // If the registered ISocketService is not a NanoHttpdSocketService, this is null.
                // The check below then throws, and the catch returns that exception inside the
                // response.
                NanoHttpdSocketService nanoHttpdSocketService = ServiceProvider.GetService<ISocketService>() as NanoHttpdSocketService;
                string url = string.Format("http://{0}:{1}", Device.IpAddress, Device.Port);
                var client = ServiceProvider.GetService<IActivatorService>().CreateInstance<IRestClient>();
                client.BaseUrl = url;
                if (nanoHttpdSocketService.TypeResolver != null)
                {
                    client.TypeResolver = nanoHttpdSocketService.TypeResolver;
                }

                // Sender is overwritten with this device's own address on every request.
                socketRequest.Sender = GetIpAddress();
                var request = new RestRequest(HttpMethod.Post);
                request.RequestFormat = RequestDataFormat.Json;
                request.AddBody(socketRequest);
                // A timeout of 0 means 60000 ms. A negative timeout passes no cancellation token,
                // so this code sets no time limit.
                if (timeout == 0)
                {
                    timeout = 60000;
                }

                if (timeout > 0)
                {
                    using CancellationTokenSource source = new CancellationTokenSource(timeout);
                    var response = await client.ExecuteAsync<SocketResponse>(request, source.Token);
                    return response.Data;
                }
                else
                {
                    var response = await client.ExecuteAsync<SocketResponse>(request);
                    return response.Data;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookups or the REST call comes back as a response with
                // Exception set; nothing is thrown from here.
                return new SocketResponse()
                {
                    Exception = ex
                };
            }
        }

        /// <summary>
        /// Returns the response when it has no exception and rethrows the exception when it has
        /// one. Returns null when Device is null or no response came back.
        /// </summary>
        public virtual async Task<SocketResponse> Send(SocketRequest socketRequest)
        {
            if (Device != null)
            {
                SocketResponse socketResponse = await ExecuteAsync(socketRequest);
                if (socketResponse != null && socketResponse.Exception==null)
                {   
                    return socketResponse;
                }
                if (socketResponse != null && socketResponse.Exception != null)
                    throw socketResponse.Exception;
            }
            return null;
        }
        public virtual async Task<bool> ConnectAsync()
        {
            // A new source replaces any earlier one before the Device check.
            connectionTaskCompletionSource = new TaskCompletionSource<bool>();
            if (Device != null)
            {
                // Only a Closed connection passes through Connecting. From Connected it stays
                // Connected, so a successful reconnect publishes no event.
                if (State == ConnectionState.Closed)
                {
                    SetState(ConnectionState.Connecting);
                }

                var request = new SocketRequest()
                {
                    Tag = "CONNECT"
                };

                NanoHttpdSocketService nanoHttpdSocketService = ServiceProvider.GetService<ISocketService>() as NanoHttpdSocketService;
                // ConnectTimeout follows ExecuteAsync's rules: 0 means 60 seconds, and a negative
                // value means no limit is set here.
                SocketResponse response = await ExecuteAsync(request, nanoHttpdSocketService.ConnectTimeout);
                if (response != null && response.Exception == null)
                {
                    SetState(ConnectionState.Connected);
                    return true;
                }
                else
                {
                    // On failure the disconnect is published first and then the exception is
                    // thrown. False is returned only when Device is null.
                    SetState(ConnectionState.Closed);
                    if (response == null)
                    {
                        throw new Exception("Null response");
                    }
                    else
                    {
                        throw response.Exception;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Nothing is sent to the peer; only the local State changes, which publishes a disconnect
        /// unless it was already Closed.
        /// </summary>
        public virtual async Task<bool> DisconnectAsync()
        {
            SetState(ConnectionState.Closed);
            return true;
        }

        public virtual void Write(byte[] @out)
        {
            throw new NotImplementedException();
        }

        public virtual void Write(string str)
        {
            throw new NotImplementedException();
        }

        public virtual void Write(char chr, int repeatCount)
        {
            throw new NotImplementedException();
        }
    }
}
