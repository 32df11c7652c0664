/*
 * Hosts HTTP servers keyed by port and sends data to peripheral devices on Android. StartAsync,
 * StopAsync and SendAsync each create a TaskCompletionSource, hand the work to a background thread
 * from IViewService, and return its task, which the background method later completes. Running
 * servers live in a lazily created dictionary that is only touched inside serversLock. Sends are
 * queued per device and drained one item at a time by RunQueue, which passes each item to the
 * adapter registered as "DefaultSocket".
 */
using Intersoft.Crosslight.RestClient;
using Intersoft.Crosslight.Services.Connectivity;
using Intersoft.Crosslight.Services.Connectivity.Peripheral;
using Intersoft.Crosslight.Services.Connectivity.Peripheral.Android;
using NanoHttpdBinding;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Intersoft.Crosslight.Services.Connectivity.Peripheral.NanoHttpd.Android
{
    public class NanoHttpdSocketService : PeripheralService, ISocketService
    {
        /// <summary>
        /// Maps each port to its running server; created on first use through Servers.
        /// </summary>
        private Dictionary<int, NanoHttpdServer> _servers;
        // Starts and stops run on background threads; this lock keeps them one at a time.
        private readonly object serversLock = new object();
        public NanoHttpdSocketService()
        {
            TypeResolver = new EntityTypeResolver();
            ConnectTimeout = 2000;
            // Passed as the pool size to StartPool when a server starts, so a change only affects
            // servers started afterwards.
            MaxServerThreads = 10;
        }

        /// <summary>
        /// Every shown read happens inside serversLock, so the lazy creation below runs at most
        /// once.
        /// </summary>
        private Dictionary<int, NanoHttpdServer> Servers
        {
            get
            {
                if (_servers == null)
                {
                    _servers = new Dictionary<int, NanoHttpdServer>();
                }

                return _servers;
            }
        }

        public ITypeResolver TypeResolver { get; set; }
        public int ConnectTimeout { get; set; }
        public int MaxServerThreads { get; set; }

        public void CloseSocket()
        {
        }

        protected override IPeripheralAdapter ResolveAdapter(PeripheralDevice device)
        {
            // The device argument is not used; every device gets the same named adapter.
            return Container.Resolve<IPeripheralAdapter>("DefaultSocket");
        }

        /// <summary>
        /// If the port already has a server, nothing is started and the response comes back with
        /// neither Success nor Exception set.
        /// </summary>
        private void StartAsyncOnBackground(TaskCompletionSource<SocketServerResponse> task, int port, Func<SocketRequest, object> handler)
        {
            SocketServerResponse response = new SocketServerResponse();
            lock (serversLock)
            {
                if (!this.Servers.ContainsKey(port))
                {
                    try
                    {
                        NanoHttpdServer server = new NanoHttpdServer(port, handler);
                        server.StartPool(MaxServerThreads, 0);
                        // The server is recorded only after StartPool returns without throwing, so
                        // a failed start leaves the port free for another try.
                        this.Servers.Add(port, server);

                        response.Success = true;
                    }
                    catch (Exception e)
                    {
                        response.Exception = e;
                    }
                }
            }

            // Completing the task after leaving the lock keeps any continuations from running
            // while the lock is held.
            task.SetResult(response);
        }
        private void StopAsyncOnBackground(TaskCompletionSource<SocketServerResponse> task, int port)
        {
            SocketServerResponse response = new SocketServerResponse();
            lock (serversLock)
            {
                // Stopping a port with no server returns a response with neither Success nor
                // Exception set.
                if (this.Servers.ContainsKey(port))
                {
                    try
                    {
                        // If Stop throws, Success is never set and the entry stays in the map, so
                        // a later StopAsync can try again.
                        this.Servers[port].Stop();
                        response.Success = true;
                        this.Servers.Remove(port);
                    }
                    catch (Exception e)
                    {
                        response.Exception = e;
                    }
                }
            }

            task.SetResult(response);
        }

        private void SendAsyncOnBackground(TaskCompletionSource<object> task, PeripheralDevice device, object data, object tag)
        {
            SendData sendData = new SendData();
            sendData.Data = data;
            sendData.Tag = tag;
            sendData.Task = task;
            // The queue is locked on its SyncRoot because enqueues and dequeues come from
            // different background threads.
            lock (((System.Collections.ICollection)device.QueueData).SyncRoot)
            {
                device.QueueData.Enqueue(sendData);
            }

            // Started after every enqueue; it does nothing while the device reports it is already
            // sending.
            RunQueue(device);
        }

        /// <summary>
        /// Takes one item per call, awaits its send, then calls itself again, so items leave the
        /// queue in order until it is empty.
        /// </summary>
        private async void RunQueue(PeripheralDevice device)
        {
            if (!device.IsSendingData)
            {
                SendData sendData = null;

                lock (((System.Collections.ICollection)device.QueueData).SyncRoot)
                {
                    if (device.QueueData.Count > 0)
                        sendData = device.QueueData.Dequeue();
                }

                if (sendData == null)
                    return;

                // The completion source is stored untyped in SendData and cast back here.
                TaskCompletionSource<object> task = sendData.Task as TaskCompletionSource<object>;

                await SendAsyncOnBackgroundCore(task, device, sendData.Data, sendData.Tag);
                RunQueue(device);
            }
        }
        private async Task SendAsyncOnBackgroundCore(TaskCompletionSource<object> task, PeripheralDevice device, object data, object tag)
        {
            NanoHttpdSocketAdapter adapter = ResolveAdapter(device) as NanoHttpdSocketAdapter;
            if (adapter != null)
            {
                SocketRequest request = new SocketRequest();
                request.Data = data;
                request.Tag = tag;
                try
                {
                    SocketResponse response = await adapter.SendAsync(device, request);

                    // Outcomes: a response with an Exception faults the task, a response without
                    // one yields its Data, a null response yields null, and a thrown exception
                    // faults the task.
                    if (response != null)
                    {
                        if (response.Exception == null)
                        {
                            task.SetResult(response.Data);
                        }
                        else
                        {
                            task.SetException(response.Exception);
                        }
                    }
                    else
                    {
                        task.SetResult(null);
                    }
                }
                catch (Exception e)
                {
                    task.SetException(e);
                }
            }
        }

        /// <summary>
        /// The returned task completes when the queued item has been sent, not when it is queued.
        /// </summary>
        public Task<object> SendAsync(PeripheralDevice device, object data, object tag = null)
        {
            var task = new TaskCompletionSource<object>();
            var service = Intersoft.Crosslight.ServiceProvider.GetService<IViewService>();
            service.RunOnBackgroundThread(() =>
            {
                SendAsyncOnBackground(task, device, data, tag);
            });

            return task.Task;
        }

        /// <summary>
        /// The handler is given to the server, which calls it for incoming requests.
        /// </summary>
        public Task<SocketServerResponse> StartAsync(int port, Func<SocketRequest, object> handler)
        {
            var task = new TaskCompletionSource<SocketServerResponse>();
            var service = Intersoft.Crosslight.ServiceProvider.GetService<IViewService>();
            service.RunOnBackgroundThread(() =>
            {
                StartAsyncOnBackground(task, port, handler);
            });

            return task.Task;
        }

        public Task<SocketServerResponse> StopAsync(int port)
        {
            var task = new TaskCompletionSource<SocketServerResponse>();
            var service = Intersoft.Crosslight.ServiceProvider.GetService<IViewService>();
            service.RunOnBackgroundThread(() =>
            {
                StopAsyncOnBackground(task, port);
            });
            return task.Task;
        }
    }
}
