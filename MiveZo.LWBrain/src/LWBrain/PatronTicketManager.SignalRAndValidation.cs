/*
 * Decides whether cached patron quick-pay tickets should be skipped, kept or dropped, keeps a
 * SignalR event listener running, and shuts the service down. validateTicketDetails sorts POS
 * ticket details into a keep (true) or stop-syncing (false) result. Along the way it may close the
 * ticket, patch the cloud order, post a split error or call overrideTicket to rematch a renumbered
 * check. isPosCheckSplit and filterPatronData make earlier skip decisions. CheckSignalRConnection
 * rebuilds the listener through StartSignalR, which runs it on a background task tied to
 * ServiceToken. Stop cancels ServiceCTS and drops the monitor task references.
 */
using System;
using System.Threading.Tasks;
using NLog;
using Newtonsoft.Json;
using MiveZo.Core.Models;
using System.Threading;
using System.Collections.Generic;
using MiveZo.LWBrainProxy;
using System.Linq;
using System.Diagnostics;
using Plugins;
using static MiveZo.Core.Utilities;

namespace MiveZo.LWBrain
{
    partial class PatronTicketManager : IDisposable
    {
        /// <summary>
        /// Returns true, meaning the ticket should be skipped, when its quick-pay status equals
        /// either of two specific status codes; every other status returns false.
        /// </summary>
        private bool filterPatronData(PatronTicket patronTicket)
        {
            if (patronTicket.quickpay_status == QuickPayStatus.Status(9) ||
                    patronTicket.quickpay_status == QuickPayStatus.Status(11))
            {
                Log.Warn("The patron was already cleared from POS order or the tab was cancelled. " +
                        "Skipping data: " + patronTicket.ToString());
                return true;
            }
            return false;
        }

        /// <summary>
        /// Has the object-state signature of a timer callback. When no listener exists yet, it does
        /// nothing; a restart only happens when the current listener reports it should be restored.
        /// </summary>
        private void CheckSignalRConnection(object state)
        {
            try
            {
                Log.Debug("SignalR health-check...");
                if (signalREventListener != null && signalREventListener.shouldRestoreSignalR())
                {
                    // The old listener and monitor references are dropped before StartSignalR
                    // assigns new ones, so the next health check sees only the new listener.
                    signalREventListener = null;
                    SignalRMonitor = null;
                    StartSignalR();
                }
            }
            catch (Exception e)

            {
                // Failures are only logged at debug level; the next health check runs again
                // against whatever listener reference is left.
                Log.Debug(e, "Failed to restart SignalR Connection: ");
            }
        }
        /// <summary>
        /// Blocks the calling thread for the preparation period before building the listener. The
        /// listener's start call runs on a thread-pool task, so this method returns without waiting
        /// for the connection.
        /// </summary>
        private void StartSignalR()
        {
            //Wait for some period by giving service time to sync
            System.Threading.Thread.Sleep(DataCacheManager.PREPARATION_PERIOD);
            Log.Debug("Initialize SignalREventListener and SignalRMonitor...");
            try
            {
                signalREventListener = new SignalREventListener(GlobalSettings.SignalRUrl, GlobalSettings.PosApiAccessToken, GlobalSettings.VenueId);
                SignalRMonitor = Task.Run(async () =>
                {
                    // Exceptions from start are caught inside the task, so SignalRMonitor
                    // completes normally instead of faulting.
                    try
                    {
                        await signalREventListener.start(ServiceToken);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex, "Couldn't start SignalR\n");
                    }
                    return Task.CompletedTask;
                });
            }
            catch (Exception e)
            {
                Log.Debug(e, "Something went wrong in StartSignalR: ");
            }
            Log.Debug("Successfully initialized SignalREventListener and SignalRMonitor");
        }

        /// <summary>
        /// Returns true only when the status equals the status code checked below, the plugin
        /// groups quick-pay by ticket name, and the patron's group key maps to at least two open
        /// tickets. Example: the group holds A and B and the patron is on A; no error is posted,
        /// the patron is removed from B, and the result is true.
        /// </summary>
        private bool isPosCheckSplit(PatronTicket patronTicket, Dictionary<string, HashSet<OpenTicket>> ticketListGroupedByPatron)
        {
            if (patronTicket.quickpay_status == QuickPayStatus.Status(2) && 
                Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.GroupQuickPayByTicketName))
            {
                // The key is built from customer name, POS customer id and display check id, so a
                // group only contains tickets that share all three.
                string patronTicketKey = GetTicketGroupKey(patronTicket.customer_name, patronTicket.pos_customer_id, patronTicket.posTicket.GetDisplayCheckID());
                if (ticketListGroupedByPatron.ContainsKey(patronTicketKey))
                {
                    var tickets = ticketListGroupedByPatron[patronTicketKey];
                    Log.Debug("Found the following tickets using key '" + patronTicketKey + "': [" + String.Join("; ", tickets) + "]");
                    if (tickets != null && tickets.Count > 1) //Minimum 2 tickets in order to mark QP state as split 
                    {
                        // A split error is posted to the portal only when none of the grouped
                        // tickets is the patron's own ticket.
                        if (!tickets.Any(t => Equals(t.PosTicket, patronTicket.posTicket)))
                        {
                            Log.Debug("Notify the portal that patron " + patronTicket.customer_name + " with quickpay_id " + patronTicket.venue_quickpay_id + " is going to be cleared due to the order split");
                            PosApi.callPosAPi("venues/" + GlobalSettings.VenueId + "/pos_error", "post", new { pos_error = BrainPosUtil.POS_TICKET_SPLIT_ERROR_CODE, patronId = patronTicket.patronId, customerName = patronTicket.customer_name, quickpayId = patronTicket.venue_quickpay_id, posTicket = patronTicket.posTicket });
                        }
                        // The patron's own ticket is left alone; every other ticket in the group
                        // loses this patron.
                        foreach (var item in tickets)
                        {
                            if (!Equals(patronTicket.posTicket, item.PosTicket))
                            {
                                BrainPosUtil.RemovePatronFromTicket(Plugins.PluginManagerClass.Plugin.GetManagerId(), item.PosTicket, patronTicket.patronId, patronTicket.venue_quickpay_id);
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the ticket should stay cached for further sync. A false result
        /// paired with removed set to true means the record was cleared. Checks run in a fixed
        /// order: null, invalid, error, create-time mismatch, then voided, closed and split as one
        /// else-if chain. A null details returns false without touching removed.
        /// </summary>
        private bool validateTicketDetails(ref TicketDetails details, PatronTicket pt, ref bool removed)
        {
            if (details == null)
            {
                return false;
            }

            //Ticket removed
            if (details.x_status == TICKET_STATUS.INVALID)
            {
                Log.Warn("Ticket " + pt.posTicket + " does not exist in the POS database.");
                // removed takes whatever CloseTicket reports, so a failed close leaves it false.
                removed = CloseTicket(pt);
                return false;
            }

            // Probably service or database unavailable.
            if (details.x_status == TICKET_STATUS.ERROR)
            {
                // The override is tried only when the plugin supports it. The result is false even
                // when overrideTicket succeeds and replaces details, so the rematched ticket is
                // checked on a later pass.
                if (!Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.OverrideTicket) ||
                    !PatronTicketManager.overrideTicket(ref details, pt))
                {
                    Log.Warn("There is a problem with reading ticket " + pt.posTicket + " from POS");
                }
                return false;
            }

            string createTime = ToDateString(details.ticket.createdTime);

            // Times are compared as trimmed strings, and only when both sides are non-blank; a
            // missing time on either side skips the check.
            if (!string.IsNullOrWhiteSpace(createTime) &&
                    !string.IsNullOrWhiteSpace(pt.ticketCreateTime) &&
                    !createTime.Trim().Equals(pt.ticketCreateTime.Trim()))
            {
                if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.IgnoreTimeMismatch))
                {
                    // With this feature the POS value is overwritten by the patron's
                    // ticketCreationTime, a different field from the ticketCreateTime string
                    // compared above, and validation goes on to the state checks.
                    details.ticket.createdTime = pt.ticketCreationTime;
                }
                else
                {
                    Log.Warn("POS ticket create time mismatch with patron data! posTicket: " + pt.posTicket + ", patron ticketCreateTime: " + pt.ticketCreateTime + ", POS ticketCreateTime: " + createTime);

                    // On a mismatch without the ignore feature, the result is false whether or not
                    // the override succeeds.
                    if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.OverrideTicket) &&
                        !PatronTicketManager.overrideTicket(ref details, pt))
                    {
                        Log.Warn("Couldn't override check, due to mismatch, patron ticket: " + pt.posTicket);
                    }

                    return false;
                }
            }

            //Ticket has been voided, set patron quick pay state to cleared
            if (details.voided)
            {
                Log.Debug("Voiding Ticket " + details.void_id);
                try
                {
                    // The voided order is patched in the cloud with a specific status code;
                    // removed is set only when the call returns a non-null response.
                    var status = QuickPayStatus.Status(4);
                    if (PosApi.callPosAPi("orders/" + pt.posTicket.GetDisplayCheckID() + "/quickpay/" + pt.venue_quickpay_id, "patch", new { quickpay_status = status }) != null)
                    {
                        // Proxy listeners are notified only when the plugin has either the
                        // ForceSpot or ForceVIP feature.
                        if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.ForceSpot) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.ForceVIP))
                        {
                            Guid uuid = Guid.NewGuid();
                            ProxyManager.responseQueue.Enqueue(new LWBrainProxy.Models.Notification("PROXY_PATRON_UPDATES", uuid));
                            Log.Info($"Queue proxy notification: PROXY_PATRON_UPDATES, UUID: {uuid}");
                        }
                        removed = true;
                    }
                    else
                    {
                        Log.Warn("Couldn't set the order " + pt.posTicket + " void in the cloud");
                    }

                    // Returns false whether or not the cloud patch succeeded.
                    return false;
                }
                catch (Exception ex)
                {
                    // An exception here is only logged.
                    Log.Error(ex, "Cannot set voided order " + pt.posTicket);
                }
                    
            }

            //Ticket has been closed, which means patron has paid the bill, but reccord has left over for some reason in the system
            //For aloha 14.6 we have noticed that tickets transferred (split) to different checks retain the closetime which caused checks to be cleared
            //because user might have left the quickpay
            else if (details.closed)
            {
                Log.Debug("Closing Ticket " + pt.posTicket + " with Close Time set");
                removed = CloseTicket(pt);
                return false;
            }

            else if (details.splitted)
            {
                Log.Debug("Notify the portal that patron " + pt.customer_name + " with quickpay_id " + pt.venue_quickpay_id + " is going to be cleared due to the order split");
                var data = new { pos_error = BrainPosUtil.POS_TICKET_SPLIT_ERROR_CODE, patronId = pt.patronId, customerName = pt.customer_name, quickpayId = pt.venue_quickpay_id, posTicket = pt.posTicket };
                PosApi.callPosAPi("venues/" + GlobalSettings.VenueId + "/pos_error", "post", data);
                BrainPosUtil.ClearSplittedTicketsByPatron(BrainPosUtil.GetSplittedTicketsKey(details.ticket), details.splitNestedTickets, pt);

                if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.ForceSpot) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.ForceVIP))
                {
                    Guid uuid = Guid.NewGuid();
                    ProxyManager.responseQueue.Enqueue(new LWBrainProxy.Models.Notification("PROXY_TICKET_SPLIT_ERROR", uuid, data));
                    Log.Info($"Queue proxy notification: PROXY_TICKET_SPLIT_ERROR, UUID: {uuid}");
                }
                return false;
            }
            Log.Debug("PatronTicket is valid and should be kept in cache for further sync: " + pt.ToString());
            return true;
        }

        /// <summary>
        /// Looks for a renumbered check on the same table among the open tickets. A candidate must
        /// be valid, carry the ticketIdOverriden flag, have the same total due and have the same
        /// create-time string; unlike validateTicketDetails, this comparison is not trimmed. The
        /// first candidate whose cloud update succeeds returns true.
        /// </summary>
        public static bool overrideTicket(ref TicketDetails details, PatronTicket pt)
        {
            Log.Debug("The POS check could be renumbered. Trying to find the match based on check details");
            List<OpenTicket> ticketSummaryList = Plugins.PluginManagerClass.Plugin.GetOpenTickets().ticketSummaryList;
            foreach (OpenTicket ot in ticketSummaryList)
            {
                // Two null table names compare equal here, and the patron's current ticket is
                // excluded.
                if (string.Equals(pt.tableName, ot.PosTicket.tableName) && !Equals(pt.posTicket, ot.PosTicket))
                {
                    Log.Debug($"Found potential match by table name, current check number: {ot.PosTicket}, table: {pt.tableName}");
                    TicketDetails newDetails = BrainPosUtil.GetOrderedTicketDetails(PluginManagerClass.Plugin.GetManagerId(), ot.PosTicket, pt.patronId);
                    if (newDetails.x_status == TICKET_STATUS.VALID)
                    {
                        String createTime = ToDateString(newDetails.ticket.createdTime);
                        if (newDetails.ticketIdOverriden && 
                            newDetails.total_amount_due == pt.TotalAmountDue &&
                            string.Equals(createTime, pt.ticketCreateTime))
                        {
                            Log.Debug($"Found patron check match by date, total due and ticketIdOverriden flag: {newDetails.ticket}, original patron check: {pt.posTicket}. Override");
                            // pt and details are replaced before the cloud call. If the call
                            // returns null, they stay replaced while the loop tries the remaining
                            // candidates.
                            pt.posTicket = newDetails.ticket;
                            details = newDetails;
                            Log.Debug($"Force update posTicket in the cloud!");
                            // The order path uses the new ticket's display check id, because
                            // pt.posTicket was just replaced.
                            if (PosApi.callPosAPi("orders/" + pt.posTicket.GetDisplayCheckID() + "/quickpay/" + pt.venue_quickpay_id, "patch", new { posTicket = newDetails.ticket }) != null)
                            {
                                if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.ForceSpot) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.ForceVIP))
                                {
                                    Guid uuid = Guid.NewGuid();
                                    ProxyManager.responseQueue.Enqueue(new LWBrainProxy.Models.Notification("PROXY_PATRON_UPDATES", uuid));
                                    Log.Info($"Queue proxy notification: PROXY_PATRON_UPDATES, UUID: {uuid}");
                                }
                                return true;
                            }
                            
                            Log.Warn("Couldn't update the posTicket in the cloud!");
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Cancelling ServiceCTS signals anything watching its token, including the SignalR start
        /// task. The source is nulled, so a second Stop skips the cancel.
        /// </summary>
        public void Stop()
        {
            Log.Info("Stopping MiveZo LightWeight Brain Service");
            if (ServiceCTS != null)
            {
                ServiceCTS.Cancel();
                ServiceCTS.Dispose();
                ServiceCTS = null;
            }

            // The monitor references are only dropped, not awaited, and SignalRMonitor is cleared
            // only when PatronTicketsMonitor is set.
            if (PatronTicketsMonitor != null)
            {
                PatronTicketsMonitor = null;
                SignalRMonitor = null;
            }
            ProxyManager.GetInstance()?.Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the disposed flag, so later calls return at once; no resources are released
        /// here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            disposed = true;
        }
    }
}
