/*
 * Controls the lifetime of one ProxyServer per manager. StartProxyManager makes a fresh
 * cancellation source, copies the venue id from global settings into static VenueId, builds the
 * server for the given address and port and runs its listening loop on a thread-pool task bound to
 * that token. Dispose cancels and disposes the server, while DisposeAndRestart cancels, stops
 * listening and starts again on the new address. Both reset the static ResponseQueue shared by all
 * instances.
 */
using MiveZo.LWBrainProxy.Models;
using NLog;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MiveZo.LWBrainProxy
{
    public class ProxyManager : IDisposable
    {
        /// <summary>
        /// Instance returned by GetInstance; managers created directly with new, as in Main, are
        /// separate objects with their own server.
        /// </summary>
        private static readonly ProxyManager proxyManager = new ProxyManager();
        internal static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public static string VenueId = "0";

        public static ResponseQueue responseQueue = new ResponseQueue();

        private CancellationTokenSource ServiceCTS;
        private CancellationToken ServiceToken;
        private ProxyServer lwbProxy = null;

        public ProxyManager()
        {
        }

        public void Dispose()
        {
            if (ServiceCTS != null)
            {
                ServiceCTS.Cancel();
                ServiceCTS.Dispose();
                lwbProxy.Dispose();
                ServiceCTS = null;
                lwbProxy = null;
            }
            // Runs even when nothing was started, so after every call the shared field points at a
            // new, empty queue.
            responseQueue = new ResponseQueue();
            Log.Info("Dispose: Proxy Manager successfully disposed!");
        }

        public void DisposeAndRestart(String newAddress, int newPort)
        {
            if (ServiceCTS != null)
            {
                ServiceCTS.Cancel();
                ServiceCTS.Dispose();
                lwbProxy.StopListening(true);
                ServiceCTS = null;
                lwbProxy = null;
            }
            responseQueue = new ResponseQueue();
            Log.Info("Dispose: Proxy Manager successfully disposed!");
            StartProxyManager(newAddress, newPort);
        }

        public void StartProxyManager(string ProxyIP = "127.0.0.1", int ProxyPort = 8080)
        {
            try
            {
                ServiceCTS = new CancellationTokenSource();
                ServiceToken = ServiceCTS.Token;
                VenueId = MiveZo.Core.Utilities.GlobalSettings.VenueId;
                lwbProxy = new ProxyServer(ProxyIP, ProxyPort);
                // Not awaited: an exception thrown inside StartListening stays in the task and
                // never reaches the catch blocks below.
                Task.Run(() => lwbProxy.StartListening(ServiceToken));

                Log.Info("Started MiveZo LWBrain Proxy Service");
            }
            catch (OperationCanceledException e)
            {
                Log.Debug($"Operation Canceled in StartAsync: {e}");
            }
            catch (Exception e)
            {
                Log.Debug($"Exception in StartAsync: {e}");
            }
        }

        public ProxyServer GetProxyServer()
        {
            return lwbProxy;
        }

        public static ProxyManager GetInstance()
        {
            return proxyManager;
        }
    }
}
