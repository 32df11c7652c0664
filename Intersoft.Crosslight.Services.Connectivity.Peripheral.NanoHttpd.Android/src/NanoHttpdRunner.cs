using System;
using System.Collections.Generic;

using Java.Lang;
using Java.Util.Concurrent;

using Org.Nanohttpd.Protocols.Http;
using Org.Nanohttpd.Protocols.Http.Threading;

namespace Intersoft.Crosslight.Services.Connectivity.Peripheral.NanoHttpd.Android
{
    public class NanoHttpdRunner : Java.Lang.Object, IAsyncRunner
    {
        #region Declarations

        private IExecutorService executorService;
        private List<ClientHandler> running;

        #endregion

        #region Constructors

        public NanoHttpdRunner(IExecutorService executorService)
        {
            this.ExecutorService = executorService;
            ClientHandlers = new List<ClientHandler>();
        }

        #endregion

        #region Methods

        public void CloseAll()
        {
            lock (ClientHandlers)
            {
                // Over a copy: closing a handler can report it closed, which removes it from the list.
                foreach (ClientHandler clientHandler in ClientHandlers.ToArray())
                {
                    clientHandler.Close();
                }
            }
        }

        public void Closed(ClientHandler p0)
        {
            lock (ClientHandlers)
            {
                ClientHandlers.Remove(p0);
            }
        }

        public void Exec(ClientHandler p0)
        {
            lock (ClientHandlers)
            {
                ClientHandlers.Add(p0);
            }
            ExecutorService.Submit(p0);
        }
        #endregion
        #region Properties
        IExecutorService ExecutorService
        {
            get { return executorService; }
            set { executorService = value; }
        }
        List<ClientHandler> ClientHandlers
        {
            get { return running; }
            set { running = value; }
        }
        #endregion
    }
}
