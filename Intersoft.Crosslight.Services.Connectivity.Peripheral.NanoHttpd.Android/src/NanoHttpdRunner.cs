/*
 * Keeps a list of the client handlers the HTTP server hands it, runs each one on a Java executor
 * service, and can close all of them at once. One lock on that list is shared by adding, removing
 * and closing, so these never interleave. Exec lists a handler before submitting it, so it is
 * already listed if it reports back through Closed while running.
 */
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

        /// <summary>
        /// The executor given to the constructor; Exec runs every handler on it.
        /// </summary>
        private IExecutorService executorService;
        /// <summary>
        /// Handlers that were started and have not yet reported themselves closed; it serves as
        /// both the data and the lock object.
        /// </summary>
        private List<ClientHandler> clientHandlers;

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

        public void Closed(ClientHandler clientHandler)
        {
            lock (ClientHandlers)
            {
                ClientHandlers.Remove(clientHandler);
            }
        }

        public void Exec(ClientHandler clientHandler)
        {
            lock (ClientHandlers)
            {
                ClientHandlers.Add(clientHandler);
            }
            // Submitting outside the lock means the list is not held while the executor accepts
            // the job.
            ExecutorService.Submit(clientHandler);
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
            get { return clientHandlers; }
            set { clientHandlers = value; }
        }
        #endregion
    }
}
