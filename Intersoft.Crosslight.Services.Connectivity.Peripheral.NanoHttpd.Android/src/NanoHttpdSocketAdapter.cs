/*
 * Lets the peripheral service connect to devices of the Socket connection type through
 * NanoHttpdSocketConnection and send requests to them. ConnectAsync reuses the connection already
 * on the device, or creates one and stores it there, then awaits that connection's ConnectAsync.
 * SendAsync forwards only when the device's connection is a NanoHttpdSocketConnection.
 */
using System;
using System.Threading.Tasks;

using Intersoft.Crosslight.Services.Connectivity;
using Intersoft.Crosslight.Services.Connectivity.Peripheral.Android;

namespace Intersoft.Crosslight.Services.Connectivity.Peripheral.NanoHttpd.Android
{
    public class NanoHttpdSocketAdapter : PeripheralAdapter
    {
        #region Protected Methods

        protected override IPeripheralConnection CreateConnection(PeripheralDevice device)
        {
            if (device.ConnectionType == ConnectionType.Socket)
            {
                return new NanoHttpdSocketConnection(device);
            }
            // Other connection types get no connection, so ConnectAsync returns false for them.
            return null;
        }

        #endregion

        #region Public Methods

        public async override Task<bool> ConnectAsync(PeripheralDevice device)
        {
            if (device != null)
            {
                IPeripheralConnection connection = device.Connection;
                if (connection == null)
                {
                    connection = CreateConnection(device);
                    if (connection != null)
                    {
                        // The connection is stored on the device so that later SendAsync calls can
                        // find it.
                        device.Connection = connection;
                    }
                }

                if (connection != null)
                {
                    return await connection.ConnectAsync();
                }
            }
            return false;
        }

        public virtual Task<SocketResponse> SendAsync(PeripheralDevice device, SocketRequest socketRequest)
        {
            // A null device throws NullReferenceException here instead of giving a null result.
            NanoHttpdSocketConnection nanoHttpdSocketConnection = device.Connection as NanoHttpdSocketConnection;
            if (nanoHttpdSocketConnection != null)
            {
                return nanoHttpdSocketConnection.Send(socketRequest);
            }
            // A device with no connection, or another kind of connection, gets a completed task
            // whose result is null.
            return Task.FromResult<SocketResponse>(null);
        }

        #endregion
    }
}
