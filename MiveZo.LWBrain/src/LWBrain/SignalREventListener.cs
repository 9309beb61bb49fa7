/*
 * Receives SignalR hub events for one venue, turns each JSON message into a UapiSignal and puts it
 * on a UapiEventQueue built from the venue id. The constructor only stores the URL, token and
 * queue, and start then builds the HubConnection and keeps trying StartAsync until it connects or
 * the service token is cancelled. The access token and SignalRStarted are static, so all instances
 * share them, and three paths can replace the token after an "unauthorized" failure: the retry
 * policy, the start loop and the constructor. Callers can poll shouldRestoreSignalR, which drops
 * the connection when its state looks broken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Topshelf;
using Topshelf.Runtime;
using Newtonsoft.Json;
using MiveZo.Core.Models;
using Microsoft.AspNetCore;
using MiveZo.Core;
using Microsoft.AspNetCore.SignalR.Client;
using NLog;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using LogLevel = Microsoft.Extensions.Logging.LogLevel;
using Microsoft.AspNetCore.Http.Connections;

namespace MiveZo.LWBrain
{
    public class SignalREventListener
    {
        internal static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Enum.TryParse maps the message "type" text onto these names, case-sensitively, and it
        /// also accepts numeric strings. Reordering or inserting members would therefore change
        /// what a numeric type such as "13" (now SERVER_CALL) means.
        /// </summary>
        public enum EventType
        {
            PATRON_CHECKIN = 0,
            PATRON_ASSIGN,
            PATRON_CLEAR,
            PATRON_PAYMENT,
            REORDER,
            VENUE_SETTINGS_UPDATE,
            PATRON_CHECK_OUT,
            HEALTH_CHECK,
            PATRON_SYNC,
            CHECK_APPLY_REWARD,
            APPLY_REWARD,
            FORCE_UPDATE_CHECK,
            PATRON_CONFIRM_PAYMENT,
            SERVER_CALL,
            CLEAR_SERVER_CALL,
            GIFTING_SETTINGS_UPDATE,
            GIFTING_PATRON_PURCHASE,
            PATRON_PAYMENT_AUTO_CLOSE
        };

        /// <summary>
        /// This is false from the start of InitSignalRConnect until StartAsync succeeds, so
        /// shouldRestoreSignalR does not report a connection that is still in its first start loop.
        /// </summary>
        private static bool SignalRStarted = false;

        /// <summary>
        /// Gives automatic-reconnect delays drawn at random between 0 and factor seconds. The
        /// factor grows while reconnecting drags on, and null is returned once the service is
        /// stopping, which ends reconnection.
        /// </summary>
        private class MiveZoRetryPolicy : IRetryPolicy
        {
            internal static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
            private static double INITIAL_WAIT_PERIOD = 5;
            private static double WAIT_PERIOD_FACTOR = 1.2;
            private static int RETRY_ELAPSED_TIME_BOUND = 120;

            private readonly Random _random = new Random();
            /// <summary>
            /// This state lives on the policy instance and carries across reconnect episodes; it is
            /// reset only when a new episode starts (PreviousRetryCount 0).
            /// </summary>
            private double factor = INITIAL_WAIT_PERIOD;
            private CancellationToken ServiceToken;

            public MiveZoRetryPolicy(CancellationToken ServiceToken)
            {
                this.ServiceToken = ServiceToken;
            }

            /// <summary>
            /// Worked example: the first retry has factor 5, so the delay is in [0,5) seconds. Once
            /// ElapsedTime passes 120 s, each call multiplies the factor by 1.2, giving 6, then
            /// 7.2, then 8.64, with no upper cap in this code.
            /// </summary>
            public TimeSpan? NextRetryDelay(RetryContext retryContext)
            {
                if (retryContext.PreviousRetryCount == 0)
                {
                    factor = INITIAL_WAIT_PERIOD;
                }

                if (!ServiceToken.IsCancellationRequested)
                {
                    try
                    {
                        // Events sent while the link is down never reach this listener, so every
                        // retry raises the patron refresh flag, as the Closed handler does.
                        DataCacheManager.forceUpdatePatrons = true;
                        Log.Error(retryContext.RetryReason, "SignalR is reconnecting, reason: ");
                        
                        
                        // The match is case-insensitive because of ToLower. The token is refreshed
                        // into the shared static field and the retry fires at once with zero
                        // delay, so the next negotiation picks up the new token through
                        // GetAccessToken and the factor does not grow.
                        if ((retryContext.RetryReason != null) && (retryContext.RetryReason.Message != null) && !string.IsNullOrWhiteSpace(retryContext.RetryReason.Message) && retryContext.RetryReason.Message.ToLower().IndexOf("unauthorized") > -1)
                        {
                            Log.Warn("The negotiation request is unauthorized. Trying to call UAPI to force access token refresh");
                            SignalREventListener.PosApiAccessToken = PosApi.refreshAccessToken(false);
                            return TimeSpan.Zero;
                        }

                        if (retryContext.ElapsedTime > TimeSpan.FromSeconds(RETRY_ELAPSED_TIME_BOUND))
                        {
                            Log.Warn(string.Format("SignalR Connection is failed to reconnect within {0} seconds, increase delay", retryContext.ElapsedTime));
                            factor *= WAIT_PERIOD_FACTOR;
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure in the token refresh or the logging is swallowed here, and the
                        // normal random delay below still applies.
                        Log.Error(e, e.Message);
                    }

                    // NextDouble is in [0,1), so the delay is always below the current factor.
                    var waitPeriod = _random.NextDouble() * factor;
                    Log.Debug(string.Format("Next SignalR reconnect attempt will be fired after {0} seconds", waitPeriod));

                    return TimeSpan.FromSeconds(waitPeriod);
                }
                else
                {
                    //Stop attempts to reconnect when the service is stopping
                    return null;
                }
            }
        }
        /// <summary>
        /// Set to null by shouldRestoreSignalR when it finds the connection unusable.
        /// </summary>
        private HubConnection Connection;
        private UapiEventQueue signalQueue;
        /// <summary>
        /// This is static so that the nested retry policy and the static start loop can replace it
        /// and the token provider can read the latest value.
        /// </summary>
        private static string PosApiAccessToken;
        private string SignalRUrl;

        /// <summary>
        /// No network activity happens here; start must be called to connect.
        /// </summary>
        public SignalREventListener(string url, string PosApiAccessToken, string venueId)
        {
            Log.Debug("Initialize SignalREventListener");
            SignalREventListener.PosApiAccessToken = PosApiAccessToken;
            SignalRUrl = url;
            signalQueue = new UapiEventQueue(venueId);
        }

        /// <summary>
        /// Because StartAsyncWithRetry loops, the returned task completes only once connected or
        /// once the service token is cancelled. Exceptions are logged and not rethrown.
        /// </summary>
        public async Task start(CancellationToken ServiceToken)
        {
            try
            {
                await InitSignalRConnect(ServiceToken);
            }
            catch (Exception e)
            {
                Log.Error(e, e.Message);
            }
        }

        private async Task InitSignalRConnect(CancellationToken ServiceToken)
        {
            try
            {
                Log.Debug("Initialize HubConnection");
                // Cleared before rebuilding so shouldRestoreSignalR stays false until the new
                // connection has actually started.
                SignalRStarted = false;
                Connection = new HubConnectionBuilder()
                .WithUrl(SignalRUrl, options =>
                {
                    // The client calls this provider for each negotiation, including automatic
                    // reconnects, so a refreshed static token is used without rebuilding.
                    options.AccessTokenProvider = () => Task.FromResult(GetAccessToken());
                })
                .WithAutomaticReconnect(new MiveZoRetryPolicy(ServiceToken))
                .ConfigureLogging(logging =>
                {
                    logging.AddProvider(new EcSignalRLoggingProvider());
                    // SignalR client categories log from Debug, while everything else stays at
                    // Information or above.
                    logging.AddFilter("Microsoft.AspNetCore.SignalR", LogLevel.Debug);
                    logging.SetMinimumLevel(LogLevel.Information);
                }).Build();

                Connection.Reconnecting += error =>
                {
                    Log.Warn("SignalR connection is dropped. Trying to reconnect! ConnectionId = '" + Connection.ConnectionId + "'");
                    return Task.CompletedTask;
                };

                // The handler only logs and raises the patron refresh flag; rebuilding depends on
                // shouldRestoreSignalR seeing the Disconnected state.
                Connection.Closed += error =>
                {
                    Log.Error(error, "SignalR connection is closed! Re-initializing SignalR connection, ConnectionId = '" + Connection.ConnectionId + "'");
                    DataCacheManager.forceUpdatePatrons = true;
                    return Task.CompletedTask;
                };

                // The hub method name "event" and its single string argument must match what the
                // server sends.
                Connection.On<string>("event", message =>
                {
                    HandleMessage(message);
                });

                Log.Debug("Starting async task to start SignalR Connection");
                await StartAsyncWithRetry(Connection, ServiceToken);
            }
            catch (Exception e)
            {
                Log.Error(e, e.Message);
            }
        }


        /// <summary>
        /// Logs only the last six characters. A token shorter than six throws in Substring, which
        /// is caught, and the token is still returned unchanged.
        /// </summary>
        private string GetAccessToken()
        {
            try
            {
                var mask = "''";
                if (!string.IsNullOrWhiteSpace(PosApiAccessToken))
                {
                    mask = PosApiAccessToken.Substring(PosApiAccessToken.Length - 6);
                }
                Log.Debug("Get Access Token for SignalR (last 6 chars): *" + mask);
            }
            catch (Exception e)
            {

                Log.Error(e, e.Message);
            }
            return PosApiAccessToken;
        }

        /// <summary>
        /// Each attempt gets its own one-minute timeout, and the service token cancels it too.
        /// After a failure the loop waits a random 3000 to 10000 ms; Task.Delay takes no token, so
        /// a stop request is noticed only after the delay ends.
        /// </summary>
        private static async Task StartAsyncWithRetry(HubConnection Connection, CancellationToken ServiceToken)
        {
            while (!ServiceToken.IsCancellationRequested)
            {
                try
                {
                    var ts = new CancellationTokenSource(TimeSpan.FromMinutes(1));
                    ServiceToken.Register(() => ts.Cancel());
                    await Connection.StartAsync(ts.Token);
                    Log.Debug("SignalR connection is successfully initiated, ConnectionId = '" + Connection.ConnectionId + "'");
                    SignalRStarted = true;
                    break;
                }
                catch (Exception e)
                {
                    Log.Error(e, "Error occurred when starting the signalR connection. The cause: ");
                    // This mirrors the retry policy: an unauthorized start refreshes the shared
                    // token before the next attempt, and the token provider reads it on the next
                    // negotiation.
                    if (!string.IsNullOrWhiteSpace(e.Message) && e.Message.ToLower().IndexOf("unauthorized") > -1)
                    {
                        Log.Warn("The negotiation request is unauthorized. Trying to call UAPI to force access token refresh");
                        PosApiAccessToken = PosApi.refreshAccessToken(false);
                    }
                    var wait = Utilities.RandomNumber(3000, 10000);
                    Log.Debug(string.Format("Next SignalR start attempt will be done after {0} ms", wait));
                    await Task.Delay(wait);
                }
            }
        }

        /// <summary>
        /// Parses one hub message and enqueues at most one signal. Nothing is enqueued when the
        /// venue is not valid, the type is unreadable, the POS is down for a gated type, or any
        /// conversion throws.
        /// </summary>
        private void HandleMessage(string message)
        {
            Log.Info("Message received message: " + message);
            EventType opt = EventType.PATRON_CHECKIN;
            try
            {
                if (BrainPosUtil.IsVenueValid())
                {
                    dynamic obj = JsonConvert.DeserializeObject(message);
                    dynamic ticket_id = null;
                    // An undefined number such as "99" also parses, yields an unnamed enum value
                    // and takes the default branch below.
                    if (Enum.TryParse(Convert.ToString(obj["type"]), out opt))
                    {
                        // This is handled before the POS-running check, so it is queued even when
                        // the POS plugin is down; it carries no ticket, only quickpay.
                        if (opt == EventType.FORCE_UPDATE_CHECK)
                        {
                            signalQueue.Enqueue(new UapiSignal(
                                           EventType.FORCE_UPDATE_CHECK,
                                           null,
                                           obj.quickpay
                                           ));
                        }
                        else
                        {
                            // Settings updates and health checks pass through with the POS down;
                            // every other type is dropped with a warning.
                            switch (opt)
                            {
                                case EventType.VENUE_SETTINGS_UPDATE:
                                    break;
                                case EventType.HEALTH_CHECK:
                                    break;
                                default:
                                    if (!Plugins.PluginManagerClass.Plugin.IsRunning())
                                    {
                                        Log.Warn("Message is received from Cloud, but POS is down!");
                                        return;
                                    }
                                    break;
                            }

                            // patron_id alone decides whether a ticket is built; without it the
                            // signal carries neither ticket nor quickpay.
                            if (Utilities.HasProperty(obj, "patron_id"))
                            {
                                PatronTicket ticket = new PatronTicket();
                                ticket.venueId = Convert.ToString(obj.venue_id);
                                ticket.venue_quickpay_id = Convert.ToString(obj.quickpay_id);
                                ticket.patronId = Convert.ToString(obj.patron_id);
                                ticket.firstName = Convert.ToString(obj.first_name);
                                ticket.lastName = Convert.ToString(obj.last_name);
                                ticket.tableName = Convert.ToString(obj.table_name);
                                ticket.TipAmount = Convert.ToDecimal(obj.tips);
                                ticket.TotalAmountDue = Convert.ToDecimal(obj.total_amount);
                                ticket.RewardAmount = Convert.ToDecimal(obj.reward_amount);
                                ticket.RewardTitle = obj.reward_title;
                                var serverName = Utilities.HasProperty(obj, "server_name") ? Convert.ToString(obj.server_name) : null;
                                ticket.serverName = serverName;
                                // Allergies are copied only when food_preferences and its
                                // allergies field both exist; otherwise the value is an empty
                                // string.
                                ticket.patronFoodAllergy = Utilities.HasProperty(obj, "food_preferences") && Utilities.HasProperty(obj.food_preferences, "allergies") ? obj.food_preferences.allergies : String.Empty;
                                ticket.GiftAmount = Convert.ToDecimal(obj.gift_amount);
                                ticket.EcChargeAmount = Convert.ToDecimal(obj.ec_charge);

                                if (Utilities.HasProperty(obj, "ticket_creation_time"))
                                {
                                    ticket.ticketCreationTime = Convert.ToDateTime(obj.ticket_creation_time);
                                }

                                // Ticket id parsing has its own try, so a failure here leaves
                                // posTicket unset but the event is still queued. TicketIdentifier
                                // wins over ticket_id when both exist.
                                try
                                {
                                    if (Utilities.HasProperty(obj, "TicketIdentifier"))
                                    {
                                        ticket_id = obj.GetValue("TicketIdentifier");
                                    }
                                    else if (Utilities.HasProperty(obj, "ticket_id"))
                                    {
                                        ticket_id = obj.GetValue("ticket_id");
                                    }

                                    if (ticket_id != null)
                                    {
                                        ticket.posTicket = Plugins.PluginManagerClass.Plugin.GetTicketIdentifier(ticket_id);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(ex, "Something went wrong during the initialization of the ticket_id: ");
                                }

                                // initialize custom patron arguments
                                if ((opt == EventType.PATRON_ASSIGN || opt == EventType.PATRON_CLEAR) && Utilities.HasProperty(obj, "arguments"))
                                {
                                    Dictionary<string, object> arguments = new Dictionary<string, object>();
                                    try
                                    {
                                        // If conversion fails, the empty dictionary created above
                                        // is sent instead, so the signal is still queued.
                                        arguments = obj.GetValue("arguments").ToObject<Dictionary<string, object>>();
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Error(ex, "Something went wrong during the initialization of the arguments: ");
                                    }
                                    signalQueue.Enqueue(new UapiSignal(opt, ticket, obj.quickpay, arguments));
                                }
                                else
                                {
                                    signalQueue.Enqueue(new UapiSignal(opt, ticket, obj.quickpay));
                                }
                            }
                            else
                            {
                                signalQueue.Enqueue(new UapiSignal(opt, null, null));
                            }
                        }
                    }
                    else
                    {
                        Log.Error("Received a message without type specified");
                    }
                }
                
            }
            catch (Exception e)
            {
                // Any conversion error above, for example a bad decimal or date, drops the whole
                // message after logging.
                Log.Error(e, "Got invalid/corrupted event message from SignalR socket: ");
            }
        }

        /// <summary>
        /// Returns true only for a started connection whose id is blank or whose state is
        /// Disconnected or Reconnecting, so an automatic reconnect still in progress also counts as
        /// broken. Setting Connection to null makes later calls return false until start has
        /// rebuilt and started a connection.
        /// </summary>
        public bool shouldRestoreSignalR()
        {
            if (Connection != null && SignalRStarted)
            {
                Log.Debug("SignalR state is " + Enum.GetName(Connection.State.GetType(), Connection.State) + ", ConnectionId = '" + Connection.ConnectionId + "'");
                if (string.IsNullOrWhiteSpace(Connection.ConnectionId) || Connection.State == HubConnectionState.Disconnected || Connection.State == HubConnectionState.Reconnecting)
                {
                    Log.Debug("Incorrect state of SignalR Connection, it will be restarted");
                    Connection = null;
                    return true;
                }
            }
            else
            {
                Log.Debug("SignalR Connection is disposed or not started yet");
            }
            return false;
        }
    }
}
