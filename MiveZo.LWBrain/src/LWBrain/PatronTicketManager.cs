/*
 * Starts the brain service: loads venue settings, initialises the selected POS plugin and, once an
 * access token refresh succeeds, optionally starts the POS proxy and the gifting check. It then
 * launches the patron-ticket monitor loop, SignalR, the stats timer and a SignalR health-check
 * timer. One cancellation source created in Start feeds the monitor task, and cancelling it
 * releases the plugin through a registered callback. Settings must load before any plugin or API
 * call, since those read Utilities.GlobalSettings. Failures after the integrity check are logged,
 * not thrown, so startup can stop part way.
 */
using MiveZo.Core;
using MiveZo.LWBrainProxy;
using MiveZo.LWBrainProxy.Models;
using Microsoft.AspNetCore.SignalR.Client;
using NLog;
using Plugins;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using static Plugins.IPosController;
using static Plugins.PosControllerConstants;

namespace MiveZo.LWBrain
{   
    internal partial class PatronTicketManager : IDisposable
    {
        /// <summary>
        /// Runs TaskAsync with ServiceToken; set only when plugin init and token refresh both
        /// succeed.
        /// </summary>
        private Task PatronTicketsMonitor;
        private Task SignalRMonitor;
        private SignalREventListener signalREventListener;
        /// <summary>
        /// Owns cancellation for the whole service; its token goes to the monitor task and, when
        /// cancelled, triggers plugin release.
        /// </summary>
        private CancellationTokenSource ServiceCTS;
        private CancellationToken ServiceToken;
        private bool disposed = false;

        /// <summary>
        /// Runs Start on a thread-pool thread; being async void, the caller gets no task to await,
        /// so it returns before startup completes and cannot observe a thrown exception.
        /// </summary>
        public async void StartAsync()
        {
            await Task.Run(() => Start());
        }

        public void Start()
        {
            // Runs before the try, so an exception thrown here is not caught by the handlers
            // below.
            Utilities.VerifyCodeIntegrity();
            try
            {
                ServiceCTS = new CancellationTokenSource();
                ServiceToken = ServiceCTS.Token;

                // Runs when ServiceCTS is cancelled, on the cancelling thread, and releases the
                // plugin through PluginManagerClass.
                ServiceToken.Register(() =>
                {
                    Log.Debug("Cancel request is received");

                    PluginManagerClass.ReleasePlugin();
                });


                Log.Debug("Loading Settings from Registry...");
                MiveZoSettings.Load(Utilities.GlobalSettings);

                Log.Debug("GlobalSettings Read from registry...");

                Log.Debug("------------------------------------");
                Log.Debug("Venue ID:                " + Utilities.GlobalSettings.VenueId);
                Log.Debug($"Venue Status ID:         {Utilities.GlobalSettings.VenueStatusId}");
                Log.Debug($"Venue EC Charge:         {Utilities.GlobalSettings.venue_ec_charge}");
                Log.Debug($"Venue EC Charge Enabled: {Utilities.GlobalSettings.venue_ec_charge_enabled}");
                Log.Debug("PosApi from Settings:    " + Utilities.GlobalSettings.PosApi);
                Log.Debug("POS Type:                " + Utilities.GlobalSettings.SelectedPluginName);
                Log.Debug($"Application version      {Assembly.GetEntryAssembly().GetName().Version}");
                Log.Debug("------------------------------------");

                // An empty or whitespace VenueId stops startup here, after the cancellation source
                // exists but before any plugin loads, so no tasks or timers start.
                if (string.IsNullOrWhiteSpace(Utilities.GlobalSettings.VenueId))
                {
                    Log.Error("Site is not setup correctly (venue id is empty)");
                    return;
                }

                PluginManagerClass.InitPluginManager();

                if (PluginManagerClass.InitPlugin(Utilities.GlobalSettings))
                {
                    // An empty token from refreshAccessToken(true) skips every service task, yet
                    // the method still logs that the service started.
                    if (PluginManagerClass.Plugin != null && !string.IsNullOrWhiteSpace(PosApi.refreshAccessToken(true)))
                    {

                        dynamic venueStatus = PosApi.CheckVenueStatus();
                        // Proxy startup needs either proxy feature and a non-null venue status; a
                        // failed status check skips the proxy while later steps still run.
                        if ((PluginManagerClass.Plugin.HasPosFeature(PosFeature.EcPortalFullProxy) ||
                            PluginManagerClass.Plugin.HasPosFeature(PosFeature.EcPortalSignalRProxy)) &&
                            venueStatus != null)
                        {
                            var posProxy = PluginManagerClass.Plugin as IPosProxyController;
                            string proxyIp = posProxy.GetProxyIP();
                            int proxyPort = posProxy.GetProxyPort();
                            // Both an IP and a positive port are required; for example, port 0
                            // logs the error and leaves the proxy stopped.
                            if (string.IsNullOrWhiteSpace(proxyIp) || proxyPort <= 0)
                            {
                                Log.Error("ProxyManager is not started because there are no ProxyIP and/or ProxyPort in the POS plugin settings");
                            }
                            else
                            {
                                try
                                {
                                    LWBrainProxy.ProxyManager.GetInstance().StartProxyManager(proxyIp, proxyPort);

                                    // Only the full-proxy feature saves venue settings; the
                                    // SignalR-only proxy skips this but still queues the
                                    // notification.
                                    if (PluginManagerClass.Plugin.HasPosFeature(PosFeature.EcPortalFullProxy) && venueStatus != null)
                                    {
                                        (PluginManagerClass.Plugin as IPosProxyController).SaveVenueSettings(venueStatus);
                                    }
                                    var notificationUUID = Guid.NewGuid();
                                    // The fresh GUID is logged with the queued notification so it
                                    // can be matched in the logs.
                                    ProxyManager.responseQueue.Enqueue(new Notification("PROXY_VENUE_SETTINGS", notificationUUID, null, false));
                                    Log.Info($"Queue proxy notification: PROXY_VENUE_SETTINGS, UUID: {notificationUUID}");
                                }
                                catch (Exception e)
                                {                                    
                                    // Covers proxy start, settings save and queuing; any failure
                                    // is logged and startup continues with gifting and the
                                    // monitor.
                                    Log.Error(e, $"Couldn't store venue settings file. EC Portal might not be able to connect to Brain Proxy!");
                                }

                            }
                        }

                        if (PluginManagerClass.Plugin.HasPosFeature(PosFeature.CanUseCcGifting))
                        {
                            PosApi.CheckGiftingSettings();

                        }

                        Log.Debug($"Starting patron ticket manager process.");

                        // Passing ServiceToken to Task.Run means the loop is never scheduled if
                        // cancellation already happened; TaskAsync also receives it.
                        PatronTicketsMonitor = Task.Run(async () => await TaskAsync(ServiceToken), ServiceToken);

                        StartSignalR();

                        BrainThreadStats.StartTimerAsync();

                        // The first check fires after one CHECK_PERIOD, then repeats every
                        // CHECK_PERIOD, with no state object.
                        SignalRHealthCheckTimer = new Timer(CheckSignalRConnection, null, DataCacheManager.CHECK_PERIOD, DataCacheManager.CHECK_PERIOD);
                    }

                    Log.Info("Started MiveZo LightWeight Brain Service");
                }
                else
                    Log.Warn("Started MiveZo LightWeight Brain Service without a selected POS");
            }
            catch (OperationCanceledException e)
            {
                // Cancellation during startup is logged apart from other errors; neither handler
                // rethrows.
                Log.Error($"Operation Canceled in StartAsync {e}");
            }
            catch (Exception e)
            {
                Log.Error($"Exception in StartAsync {e}");
            }
        }
    }
}
