/*
 * Serialises incoming UAPI signals for one venue and handles them one at a time on a single
 * thread-pool worker. Enqueue appends under a lock on the queue and starts the worker only when
 * none is running; the worker drains the queue until it is empty. A signal whose ticket has a
 * non-blank patronId is handled while holding the global cache lock and then that patron's lock;
 * it drives POS reads and writes, cloud calls, patron cache updates and proxy notifications. Any
 * other signal goes to a venue-level switch. A signal whose patron lock cannot be taken in time is
 * held back and queued again once the main queue runs dry.
 */
using MiveZo.Core;
using MiveZo.Core.Models;
using MiveZo.Core.Services;
using MiveZo.LWBrainProxy;
using MiveZo.LWBrainProxy.Models;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace MiveZo.LWBrain
{
    public class UapiEventQueue
    {
        /// <summary>
        /// Shared by every instance because it is static; each signal path logs through it.
        /// </summary>
        internal static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Longest wait, in seconds, for a patron's lock. The wait happens while the global cache
        /// lock is already held, so it can stall other users of that lock for up to 90 seconds.
        /// </summary>
        private static readonly int LOCK_TIMEOUT_SECONDS = 90;
        /// <summary>
        /// Pending signals in arrival order. The queue object is also the monitor that guards both
        /// itself and the running flag, so every read or write of either happens inside lock
        /// (signals).
        /// </summary>
        private Queue<UapiSignal> signals = new Queue<UapiSignal>();
        /// <summary>
        /// True from the moment Enqueue schedules a worker until that worker finds both its queues
        /// empty. It is read and written only under the lock on signals, which is how at most one
        /// worker is started per instance.
        /// </summary>
        private bool running;
        /// <summary>
        /// Used only to build the cloud paths that receive pos_error reports.
        /// </summary>
        private string venueId;

        public UapiEventQueue(string venueId)
        {
            this.venueId = venueId;
        }

        /// <summary>
        /// Safe to call from any thread. A signal added before the worker checks for an empty queue
        /// is picked up by that worker. One added after the worker has cleared running finds
        /// running false and starts a new worker. Both cases are decided under the same lock, so no
        /// signal is left without a worker.
        /// </summary>
        public void Enqueue(UapiSignal signal)
        {
            lock (signals)
            {
                Log.Debug("Enqueue: locked in Enqueue");
                signals.Enqueue(signal);
                Log.Debug("UAPI signal is put into the handling queue. Processing thread is running - " + running);
                if (!running)
                {
                    Log.Debug("Enqueue: start running");
                    // Set before scheduling, inside the lock, so a second caller arriving right
                    // after cannot also schedule a worker.
                    running = true;
                    try
                    {
                        // UnsafeQueueUserWorkItem runs the worker without carrying over the
                        // caller's execution context. The state argument is null because the
                        // worker reads only instance fields.
                        ThreadPool.UnsafeQueueUserWorkItem(ProcessQueuedItems, null);
                    }
                    catch (Exception e)
                    {
                        // Only scheduling failures reach this catch. Errors inside the worker are
                        // caught there and never reach Enqueue.
                        Log.Error("Enqueue: exception is: " + e);
                    }
                }
            }
            Log.Debug("Enqueue: end of lock");
        }

        /// <summary>
        /// Worker loop started by Enqueue. Each pass takes one signal under the lock, then handles
        /// it outside that lock so Enqueue is never blocked by slow POS or cloud calls. The loop
        /// ends only when both the main queue and the held-back queue are empty. The argument is
        /// always null and is not read.
        /// </summary>
        private void ProcessQueuedItems(object ignored)
        {
            // Local to this worker run and touched only by this thread, so it needs no lock. It
            // holds signals whose patron lock timed out. They are retried only after the main
            // queue empties, so later signals overtake them. Example: with A and B queued and A
            // timing out, B is handled first, then A goes back to the queue and is tried again.
            Queue<UapiSignal> skippedItems = new Queue<UapiSignal>();
            while (true)
            {
                UapiSignal signal;
                Log.Debug("ProcessQueuedItems: start cycle");
                lock (signals)
                {
                    // The empty check and the decision to stop or refill happen in the same locked
                    // section. That is the invariant Enqueue relies on.
                    if (signals.Count == 0)
                    {
                        Log.Debug("ProcessQueuedItems: signals queued count = 0");
                        if (skippedItems.Count == 0)
                        {
                            Log.Debug("ProcessQueuedItems: count of skipped items = 0");
                            // Cleared before leaving the lock, so the next Enqueue sees it and
                            // starts a fresh worker.
                            running = false;
                            break;
                        }
                        else
                        {
                            Log.Debug("ProcessQueuedItems: count of skipped items > 0");
                            // Held-back signals are put back in the order they were held back. The
                            // loop keeps running while any remain, so a patron lock that never
                            // frees keeps this worker retrying.
                            foreach (UapiSignal skipped in skippedItems)
                            {
                                signals.Enqueue(skipped);
                            }
                            skippedItems.Clear();
                        }
                    }
                    // Never runs on an empty queue: the queue either already had items or was just
                    // refilled from a non-empty skippedItems.
                    signal = signals.Dequeue();
                }

                // Catches anything thrown while handling one signal, so one bad signal is logged
                // and the loop moves on to the next.
                try
                {
                    Log.Debug("ProcessQueuedItems: start try block");
                    // Set by the branches that change the patron cache in a way the POS side must
                    // follow. It is passed to SynchronizePosData only after both locks are
                    // released.
                    bool sync = false;
                    bool isPatronLockAcquired = false;
                    // The null-conditionals let this line run for signals without a ticket. This
                    // lock object may be replaced below by the one on the cached ticket.
                    object patronLock = signal?.patronTicket?._lock;
                    // Only signals with a ticket and a non-blank patronId take the locked patron
                    // path. Everything else, including a patron event whose ticket has no
                    // patronId, falls through to the venue-level switch below.
                    if (signal != null && signal.patronTicket != null && !String.IsNullOrWhiteSpace(signal.patronTicket.patronId))
                    {
                        // Entered before the try so the finally never exits a lock this thread
                        // does not hold. The lock order is always cache lock first, then patron
                        // lock. Both stay held through every POS call, cloud call and sleep below.
                        Monitor.Enter(DataCacheManager.LOCK); // Explicitly grab cache lock
                        try
                        {
                            // The cached entry, found by quickpay id and patronId, is what the
                            // status checks in the switch trust. The incoming ticket is only the
                            // data to apply.
                            var cachedPatronTicket = DataCacheManager.findPatronTicket(signal.patronTicket.venue_quickpay_id, signal.patronTicket.patronId);
                            if (cachedPatronTicket != null)
                            {
                                // When the patron is cached, the cached entry's lock object is
                                // used instead of the one from the incoming ticket. Any other code
                                // that locks the cached entry then waits on the same monitor as
                                // this worker.
                                patronLock = cachedPatronTicket._lock;
                            }
                            // The ref flag stays false on timeout, which is what the finally
                            // checks before calling Exit on the patron lock.
                            Monitor.TryEnter(patronLock, new TimeSpan(0, 0, LOCK_TIMEOUT_SECONDS), ref isPatronLockAcquired);
                            if (!isPatronLockAcquired)
                            {
                                Log.Debug(string.Format("Couldn't acquire the lock on patron ticket: {0}, retry", signal.patronTicket));
                                // The continue runs the finally, which releases only the cache
                                // lock because the patron lock was not taken. It also skips
                                // SynchronizePosData for this signal.
                                skippedItems.Enqueue(signal);
                                continue;
                            }

                            Log.Debug("Patron Ticket Cache and specific patronTicket item locks are acquired in UAPI Event Queue, patronId - " + signal.patronTicket.patronId + ", venue_quickpay_id - " + signal.patronTicket.venue_quickpay_id);
                            // This is the incoming ticket object. The handlers below change it and
                            // then store it in the cache under venue_quickpay_id, replacing
                            // whatever cached entry was there.
                            PatronTicket patronTicket = signal.patronTicket;
                            TicketDetails orderedTicketDetails = null;

                            // These events need the current POS ticket before the switch runs.
                            // PATRON_CLEAR is included only when the plugin supports assign and
                            // clear. For check-in, check-out, assign and gifting, the details stay
                            // null here unless a later branch fills them.
                            if (signal.eventType == SignalREventListener.EventType.PATRON_CONFIRM_PAYMENT ||
                                signal.eventType == SignalREventListener.EventType.PATRON_ASSIGN ||
                                signal.eventType == SignalREventListener.EventType.PATRON_PAYMENT ||
                                signal.eventType == SignalREventListener.EventType.REORDER ||
                                signal.eventType == SignalREventListener.EventType.APPLY_REWARD ||
                                signal.eventType == SignalREventListener.EventType.PATRON_PAYMENT_AUTO_CLOSE ||
                                (signal.eventType == SignalREventListener.EventType.PATRON_CLEAR && Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.PATRON_ASSIGN_CLEAR)))
                            {
                                // The ticket is read under the manager id, not the server's id.
                                orderedTicketDetails = BrainPosUtil.GetOrderedTicketDetails(Plugins.PluginManagerClass.Plugin.GetManagerId(), patronTicket.posTicket, patronTicket.patronId);

                                // quickpay is dynamic. HasProperty guards the member access, and
                                // the blank check means an empty value never overwrites what the
                                // POS returned. The value is copied into both the ticket details
                                // and the patron ticket.
                                if (Utilities.HasProperty(signal.quickpay, "server_name"))
                                {
                                    if (!string.IsNullOrWhiteSpace(Convert.ToString(signal.quickpay.server_name)))
                                    {
                                        orderedTicketDetails.server_name = signal.quickpay.server_name;
                                        patronTicket.serverName = orderedTicketDetails.server_name;
                                    }
                                }
                                if (Utilities.HasProperty(signal.quickpay, "ticket_creation_time"))
                                {
                                    if (!string.IsNullOrWhiteSpace(Convert.ToString(signal.quickpay.ticket_creation_time)))
                                    {
                                        // The POS creation time is replaced by the cloud's value.
                                        // Its string form is kept on the patron ticket, and that
                                        // string is what the mismatch check below compares on
                                        // later events.
                                        orderedTicketDetails.ticket.createdTime = signal.quickpay.ticket_creation_time;
                                        patronTicket.ticketCreateTime = orderedTicketDetails.ticket.createdTime.ToString();
                                    }
                                }

                                // The consistency check runs only when the plugin supports assign
                                // and clear, the POS reported that the ticket id was overridden,
                                // the event is not an assignment, and a cached ticket exists to
                                // compare against.
                                if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.PATRON_ASSIGN_CLEAR) && orderedTicketDetails.ticketIdOverriden && signal.eventType != SignalREventListener.EventType.PATRON_ASSIGN && cachedPatronTicket != null)
                                {
                                    Log.Debug("Verify that the POS check matches patron ticket data");
                                    // This holds the formatted creation time of the POS ticket
                                    // just read. It is compared, trimmed, with the string stored
                                    // on the cached ticket. Two times count as a mismatch only
                                    // when both are non-blank and differ.
                                    string cachedTicketCreateTime = Utilities.ToDateString(orderedTicketDetails.ticket.createdTime);
                                    if (!String.IsNullOrWhiteSpace(cachedTicketCreateTime) && !String.IsNullOrWhiteSpace(cachedPatronTicket.ticketCreateTime) && !String.Equals(cachedTicketCreateTime.Trim(), cachedPatronTicket.ticketCreateTime.Trim()))
                                    {
                                        Log.Warn(String.Format("POS ticket create time mismatch with patron ticket data! POS ticket create time: {0}, patron ticketCreateTime: {1}, patron ticket Id: {2}", cachedTicketCreateTime, cachedPatronTicket.ticketCreateTime, cachedPatronTicket.posTicket));
                                        // Passed by ref, so a successful override can replace
                                        // orderedTicketDetails with a different ticket. On failure
                                        // the event is dropped and a full patron refresh is
                                        // requested.
                                        if (!PatronTicketManager.overrideTicket(ref orderedTicketDetails, cachedPatronTicket))
                                        {
                                            Log.Warn(String.Format("Couldn't override check, due to mismatch, patron ticket: {0}, quickpayId: {1}", cachedPatronTicket.posTicket, cachedPatronTicket.venue_quickpay_id));
                                            DataCacheManager.forceUpdatePatrons = true;
                                            // The continue still runs the finally, which releases
                                            // both locks. SynchronizePosData is skipped.
                                            continue;
                                        }
                                    }
                                }
                                // Only these three events retry a ticket that is not VALID. Each
                                // attempt re-reads the ticket, and the loop stops as soon as the
                                // status is anything other than NOT_READY.
                                if (orderedTicketDetails.x_status != TICKET_STATUS.VALID && (signal.eventType == SignalREventListener.EventType.PATRON_CONFIRM_PAYMENT || signal.eventType == SignalREventListener.EventType.REORDER || signal.eventType == SignalREventListener.EventType.APPLY_REWARD))
                                {
                                    var attempt = 0;
                                    // The post-increment allows exactly READ_TICKET_RETRIES reads.
                                    // For example, with a limit of 3, reads happen at attempts 1,
                                    // 2 and 3, and each NOT_READY result, including the last, is
                                    // followed by a sleep.
                                    while (attempt++ < BrainPosUtil.READ_TICKET_RETRIES)
                                    {
                                        orderedTicketDetails = BrainPosUtil.GetOrderedTicketDetails(Plugins.PluginManagerClass.Plugin.GetManagerId(), patronTicket.posTicket, patronTicket.patronId);
                                        if (orderedTicketDetails.x_status != TICKET_STATUS.NOT_READY) break;

                                        Log.Warn(String.Format("Can't read ticket {0}, attempt {1}", patronTicket.posTicket, attempt));
                                        System.Threading.Thread.Sleep(BrainPosUtil.READ_TICKET_RETRY_DELAY);
                                    }
                                    // Still NOT_READY after all retries: the event is dropped
                                    // without setting forceUpdatePatrons. A status such as ERROR
                                    // is not caught here and goes on to the switch.
                                    if (orderedTicketDetails.x_status == TICKET_STATUS.NOT_READY)
                                    {
                                        Log.Warn(String.Format("Can't handle event since the ticket is not accessible in POS! Event:\n {0}.", signal.ToString()));
                                        Log.Warn("Since the event is related with temporary quickpay status, skip force-updating patrons");
                                        continue;
                                    }
                                }
                                // For the events that did not retry, a NOT_READY ticket drops the
                                // event and requests a full patron refresh.
                                if (orderedTicketDetails.x_status == TICKET_STATUS.NOT_READY)
                                {
                                    Log.Warn(String.Format("Can't handle event since the ticket is not accessible in POS! Event:\n {0}", signal.ToString()));
                                    DataCacheManager.forceUpdatePatrons = true;
                                    continue;
                                }
                            }
                            // The cache is keyed by venue_quickpay_id, so no event can be applied
                            // without it. Check-out is the one exception because it tries to
                            // recover the id from the cached entry below.
                            if (signal.eventType != SignalREventListener.EventType.PATRON_CHECK_OUT && String.IsNullOrWhiteSpace(patronTicket.venue_quickpay_id))
                            {
                                Log.Warn(String.Format("Couldn't handle SignalR patron event, since venue_quickpay_id is missing. IGNORE event - {0}. Need to sync patron data!", signal.ToString()));
                                DataCacheManager.forceUpdatePatrons = true;
                                continue;
                            }

                            switch (signal.eventType)
                            {
                                case SignalREventListener.EventType.PATRON_CHECKIN:
                                    patronTicket.quickpay_status = QuickPayStatus.Status(QuickPayStatus.CHECKIN);
                                    // Stores the incoming ticket as the cache entry, replacing any
                                    // entry already there. sync is then set so the POS side
                                    // catches up.
                                    DataCacheManager.PatronTicketsCache.AddOrUpdate(patronTicket.venue_quickpay_id, patronTicket, (key, oldValue) => patronTicket);
                                    sync = true;
                                    // The same pair of feature checks guards every proxy
                                    // notification in this class. A notification is queued only
                                    // when the plugin has the full-proxy or SignalR-proxy feature,
                                    // and each one gets a fresh Guid that is also logged.
                                    if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalFullProxy) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalSignalRProxy))
                                    {
                                        Guid guid = Guid.NewGuid();
                                        ProxyManager.responseQueue.Enqueue(new Notification("PROXY_PATRON_CHECKIN", guid));
                                        Log.Info(string.Format("Queue proxy notification: {0}, UUID: {1}", "PROXY_PATRON_CHECKIN", guid));
                                    }
                                    break;

                                case SignalREventListener.EventType.PATRON_CHECK_OUT:
                                    // A check-out may arrive without a quickpay id. The id is
                                    // borrowed from the cached entry only when that entry is in
                                    // CHECKIN or NONE status. Otherwise the patron is left in the
                                    // cache and a full refresh is requested.
                                    if (String.IsNullOrWhiteSpace(patronTicket.venue_quickpay_id))
                                    {
                                        Log.Debug("Trying to find cached patronTicket by patronId and allowed quickpay status. We couldn't checkout patron if his status is not CHECKIN or NONE");
                                        if (cachedPatronTicket != null &&
                                            (String.Equals(cachedPatronTicket.quickpay_status, QuickPayStatus.Status(QuickPayStatus.CHECKIN)) ||
                                             String.Equals(cachedPatronTicket.quickpay_status, QuickPayStatus.Status(QuickPayStatus.NONE))))
                                        {
                                            patronTicket.venue_quickpay_id = cachedPatronTicket.venue_quickpay_id;
                                        }
                                        else
                                        {
                                            Log.Warn(String.Format("Couldn't update patron data per {0} event - {1}, cachedPatronTicket - {2}", signal.eventType, signal, cachedPatronTicket));
                                            DataCacheManager.forceUpdatePatrons = true;
                                            // This break leaves the switch, so nothing is removed
                                            // from the cache and no notification is sent.
                                            break;
                                        }
                                    }
                                    Log.Debug("Remove patron from cache due to checkout: " + patronTicket.ToString());
                                    // Check-out removes the patron from the cache instead of
                                    // updating it. sync stays false on this path.
                                    DataCacheManager.removePatronTicket(patronTicket);
                                    if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalFullProxy) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalSignalRProxy))
                                    {
                                        Guid guid = Guid.NewGuid();
                                        ProxyManager.responseQueue.Enqueue(new Notification("PROXY_PATRON_CHECKOUT", guid));
                                        Log.Info(string.Format("Queue proxy notification: {0}, UUID: {1}", "PROXY_PATRON_CHECKOUT", guid));
                                    }
                                    break;

                                case SignalREventListener.EventType.PATRON_ASSIGN:
                                    // A null posTicket leaves the cache untouched.
                                    if (patronTicket.posTicket == null)
                                    {
                                        Log.Warn(String.Format("No ticketId received for assignment. Skipping SignalR event - {0}", signal));
                                        break;
                                    }

                                    Log.Info(string.Format("PATRON_ASSIGN - patronticket: {0}", patronTicket.posTicket));
                                    // With split-by-table, an assignment that names a table is
                                    // checked against the open tickets. When no open ticket is on
                                    // that table any more, the check is treated as split.
                                    if (!String.IsNullOrWhiteSpace(patronTicket.tableName) && Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.SplitThroughListChecksPerTable))
                                    {
                                        // GetOpenTickets(false) is searched for the first open
                                        // ticket whose table name is non-blank and equals the
                                        // patron's table with an exact, case-sensitive match. If
                                        // no open ticket has that table, the assignment is handled
                                        // as a split check.
                                        var openTicket = Plugins.PluginManagerClass.Plugin.GetOpenTickets(false).ticketSummaryList.Where(x => !string.IsNullOrWhiteSpace(x.PosTicket.tableName) && string.Equals(x.PosTicket.tableName, patronTicket.tableName)).FirstOrDefault();
                                        if (openTicket == null)
                                        {
                                            orderedTicketDetails.splitted = true;
                                        }
                                    }

                                    // Check whether posTicket was found in POS across all sources
                                    if (orderedTicketDetails.x_status != TICKET_STATUS.VALID || orderedTicketDetails.splitted)
                                    {
                                        // Inform DMS that check is not assigned or error occurred
                                        if (orderedTicketDetails.x_status == TICKET_STATUS.ERROR)
                                        {
                                            // An ERROR status is reported to the cloud as a failed
                                            // assignment. No proxy notification is sent for this
                                            // case.
                                            var error = new { error = BrainPosUtil.POS_FAILED_ASSIGN, patronId = patronTicket.patronId, venue_quickpay_id = patronTicket.venue_quickpay_id, posTicket = patronTicket.posTicket };
                                            PosApi.callPosAPi("venues/" + venueId + "/pos_error", "post", error);
                                            Log.Debug("Attempt assigning was failed!");
                                        }
                                        else 
                                        {
                                            // Reached for a split ticket, or for any status that
                                            // is neither VALID nor ERROR. The two payloads differ:
                                            // the split report carries only the error code and
                                            // patronId, while the read-error report also carries
                                            // name, quickpay id and ticket.
                                            object error = null;
                                            if (orderedTicketDetails.splitted)
                                            {
                                                error = new { error = BrainPosUtil.POS_READ_TICKET_DETAILS_SPLIT_ERROR_CODE, patronId = patronTicket.patronId };
                                                PosApi.callPosAPi("venues/" + venueId + "/pos_error", "post", error);
                                                if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalFullProxy) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalSignalRProxy))
                                                {
                                                    Guid guid = Guid.NewGuid();
                                                    ProxyManager.responseQueue.Enqueue(new Notification("PROXY_TICKET_SPLIT_ON_ASSIGN", guid, error));
                                                    Log.Info(string.Format("Queue proxy notification: {0}, UUID: {1}", "PROXY_TICKET_SPLIT_ON_ASSIGN", guid));
                                                }
                                            }
                                            else
                                            {
                                                error = new { error = BrainPosUtil.POS_READ_TICKET_DETAILS_ERROR_CODE, patronId = patronTicket.patronId, customer_name = patronTicket.customer_name, venue_quickpay_id = patronTicket.venue_quickpay_id, posTicket = patronTicket.posTicket };
                                                PosApi.callPosAPi("venues/" + venueId + "/pos_error", "post", error);
                                                if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalFullProxy) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalSignalRProxy))
                                                {
                                                    Guid guid = Guid.NewGuid();
                                                    ProxyManager.responseQueue.Enqueue(new Notification("PROXY_TICKET_READ_ERROR_ON_ASSIGN", guid, error));
                                                    Log.Info(string.Format("Queue proxy notification: {0}, UUID: {1}", "PROXY_TICKET_READ_ERROR_ON_ASSIGN", guid));
                                                }
                                            }
                                        }

                                        // Reset patron cache for QuickPay
                                        if (PosApi.callPosAPi("patrons/" + patronTicket.patronId + "/quickpay/" + patronTicket.venue_quickpay_id, "patch", new { status = QuickPayStatus.Status(QuickPayStatus.CHECKIN) }) != null)
                                        {
                                            // Only a non-null reply to the PATCH, which sets the
                                            // cloud status back to CHECKIN, resets the local
                                            // ticket. The local status is set to NONE and
                                            // posTicket is cleared. If the PATCH fails, the ticket
                                            // keeps its previous values but is still written to
                                            // the cache below.
                                            patronTicket.quickpay_status = QuickPayStatus.Status(QuickPayStatus.NONE);
                                            patronTicket.posTicket = null;
                                        }
                                        // Passes the split's nested tickets and the split key
                                        // derived from the ticket to updateDiscoveredTickets. This
                                        // runs whether or not the PATCH succeeded.
                                        BrainPosUtil.updateDiscoveredTickets(orderedTicketDetails.splitNestedTickets, BrainPosUtil.GetSplittedTicketsKey(orderedTicketDetails.ticket));
                                        DataCacheManager.PatronTicketsCache.AddOrUpdate(patronTicket.venue_quickpay_id, patronTicket, (key, oldValue) => patronTicket);
                                        if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalFullProxy) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalSignalRProxy))
                                        {
                                            Guid guid = Guid.NewGuid();
                                            ProxyManager.responseQueue.Enqueue(new Notification("PROXY_PATRON_UPDATES", guid));
                                            Log.Info(string.Format("Queue proxy notification: {0}, UUID: {1}", "PROXY_PATRON_UPDATES", guid));
                                        }
                                        // Every path through the invalid or split branch ends
                                        // here: the cache is written, a proxy update is queued,
                                        // and a POS sync is requested.
                                        sync = true;
                                        break;
                                    }

                                    // Link the patron to the POS Ticket and start session
                                    if (cachedPatronTicket != null && cachedPatronTicket.quickpay_status != QuickPayStatus.Status(QuickPayStatus.CHECKIN))
                                    {
                                        // Linking goes ahead only when there is no cached entry or
                                        // the cached entry is still in CHECKIN status. Any other
                                        // cached status drops the event and requests a full patron
                                        // refresh.
                                        Log.Warn(String.Format("Couldn't update patron data per {0} event - {1}, cachedPatronTicket - {2}", signal.eventType, signal, cachedPatronTicket));
                                        DataCacheManager.forceUpdatePatrons = true;
                                        break;
                                    }

                                    var pos_customer_id = "";
                                    if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.UsesCustomerMapping))
                                    { // 'Create Customer Mapping' needs to be called before AssignPatronToTicket, otherwise, there is a significant delay before the customer record is updated in POS.
                                        // The mapping is created under the ticket's server, or
                                        // under the manager when the ticket has no server id.
                                        pos_customer_id = Plugins.PluginManagerClass.Plugin.CreateCustomerMapping(string.IsNullOrWhiteSpace(orderedTicketDetails.server_id) ? Plugins.PluginManagerClass.Plugin.GetManagerId() : orderedTicketDetails.server_id, patronTicket);
                                        // The ticket takes the new mapping id when it has no
                                        // customer, has "0", or already has the same id. A
                                        // different existing customer on the ticket is kept. The
                                        // patron ticket always records the mapping id.
                                        if (string.Equals(pos_customer_id, orderedTicketDetails.pos_customer_id) || string.IsNullOrWhiteSpace(orderedTicketDetails.pos_customer_id) || string.Equals(orderedTicketDetails.pos_customer_id, "0"))
                                        {
                                            orderedTicketDetails.pos_customer_id = pos_customer_id;
                                        }
                                        else
                                        {
                                            Log.Debug("Customer IDs mismatch! Probably, external customer is already assigned to the ticket. MiveZo customer ID - " + pos_customer_id + ", POS customer ID - " + orderedTicketDetails.pos_customer_id);
                                        }
                                        patronTicket.pos_customer_id = pos_customer_id;
                                    }

                                    // Complete linking process
                                    Log.Debug(string.Empty.PadBoth(CoreConstants.BANNER_WIDTH, '+'));

                                    if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.UsesTicketAssignment))
                                    {
                                        Log.Debug(String.Format("Assign patron {0} ({1} {2}) to Ticket {3}", patronTicket.patronId, patronTicket.firstName, patronTicket.lastName, orderedTicketDetails.ticket));
                                        // When the plugin rejects the assignment,
                                        // ClearPatronAssignment reports the failure and resets the
                                        // patron. This case ends with sync set and skips the cache
                                        // write at the end of the assignment.
                                        if (!Plugins.PluginManagerClass.Plugin.AssignPatronToTicket(orderedTicketDetails.server_id, orderedTicketDetails.ticket, patronTicket, signal.arguments))
                                        {
                                            Log.Error("The patron assignment is failed in POS plugin");
                                            ClearPatronAssignment(patronTicket, orderedTicketDetails);
                                            sync = true;
                                            break;
                                        }

                                        if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.READ_ORDER_FIRST_ON_ASSIGN))
                                        {
                                            // Some plugins need the order re-read after
                                            // assignment, so the cloud sync below works from the
                                            // ticket as it stands after linking.
                                            orderedTicketDetails = BrainPosUtil.GetOrderedTicketDetails(Plugins.PluginManagerClass.Plugin.GetManagerId(), patronTicket.posTicket, patronTicket.patronId);
                                        }
                                    }

                                    try
                                    {
                                        // Passed by ref, so the sync may replace patronTicket. The
                                        // cache write at the end of this case stores whichever
                                        // object the variable holds by then.
                                        if (BrainPosUtil.SynchronizeTicketWithCloud(orderedTicketDetails, ref patronTicket))
                                        {
                                            patronTicket.posTicketDetails = orderedTicketDetails;
                                        }
                                        else
                                        {
                                            Log.Warn("Couldn't sync order with cloud during assignment. Will try the sync in the PatronTicketManager cycle");
                                        }
                                        // Status becomes ACTIVE even when the cloud sync returned
                                        // false. Only an exception skips these lines, and the
                                        // patron is written to the cache in either case.
                                        patronTicket.customer_name = Utilities.JoinNames(patronTicket.firstName, patronTicket.lastName);
                                        patronTicket.quickpay_status = QuickPayStatus.Status(QuickPayStatus.ACTIVE);
                                        if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalFullProxy) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalSignalRProxy))
                                        {
                                            Guid guid = Guid.NewGuid();
                                            ProxyManager.responseQueue.Enqueue(new Notification("PROXY_PATRON_UPDATES", guid, new { patronId = patronTicket.patronId }));
                                            Log.Info(string.Format("Queue proxy notification: {0}, UUID: {1}", "PROXY_PATRON_UPDATES", guid));
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Log.Error(e, "Synchronize ticket is failed per PATRON_ASSIGN event");
                                    }
                                    Log.Debug(string.Empty.PadBoth(CoreConstants.BANNER_WIDTH, '+'));
                                    DataCacheManager.PatronTicketsCache.AddOrUpdate(patronTicket.venue_quickpay_id, patronTicket, (key, oldValue) => patronTicket);
                                    break;

                                case SignalREventListener.EventType.PATRON_CLEAR:
                                    // Clearing needs no cached entry or a cached entry in ACTIVE
                                    // status. If the POS removal fails, nothing changes and sync
                                    // stays false.
                                    if (cachedPatronTicket != null && cachedPatronTicket.quickpay_status != QuickPayStatus.Status(QuickPayStatus.ACTIVE))
                                    {
                                        Log.Warn(String.Format("Couldn't update patron data per {0} event - {1}, cachedPatronTicket - {2}", signal.eventType, signal, cachedPatronTicket));
                                        DataCacheManager.forceUpdatePatrons = true;
                                        break;
                                    }

                                    if (BrainPosUtil.RemovePatronTicketAssignment(Plugins.PluginManagerClass.Plugin.GetManagerId(), patronTicket.posTicket, patronTicket.patronId, patronTicket.venue_quickpay_id, signal.arguments))
                                    {
                                        patronTicket.posTicket = null;
                                        patronTicket.quickpay_status = QuickPayStatus.Status(QuickPayStatus.NONE);
                                        DataCacheManager.PatronTicketsCache.AddOrUpdate(patronTicket.venue_quickpay_id, patronTicket, (key, oldValue) => patronTicket);
                                        if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalFullProxy) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalSignalRProxy))
                                        {
                                            // The five-second sleep runs while both the cache lock
                                            // and the patron lock are held, so the whole queue
                                            // waits for it.
                                            System.Threading.Thread.Sleep(5000);
                                            Guid guid = Guid.NewGuid();
                                            ProxyManager.responseQueue.Enqueue(new Notification("PROXY_PATRON_UPDATES", guid));
                                            Log.Info(string.Format("Queue proxy notification: {0}, UUID: {1}", "PROXY_PATRON_UPDATES", guid));
                                        }
                                        sync = true;
                                    }
                                    break;

                                case SignalREventListener.EventType.PATRON_PAYMENT:
                                case SignalREventListener.EventType.PATRON_PAYMENT_AUTO_CLOSE:
                                    // Payment events apply only to a patron whose cached status is
                                    // ACTIVE. Any other state requests a full patron refresh
                                    // instead.
                                    if (cachedPatronTicket != null && cachedPatronTicket.quickpay_status == QuickPayStatus.Status(QuickPayStatus.ACTIVE))
                                    {
                                        // Short-circuit evaluation means TryCompleteTicket runs
                                        // only for a VALID ticket. The auto-close flag is true
                                        // only for PATRON_PAYMENT_AUTO_CLOSE. The patron is marked
                                        // PAID when the ticket is not VALID or completion returns
                                        // false. When completion succeeds, this case changes no
                                        // status and writes nothing to the cache.
                                        if (orderedTicketDetails.x_status != TICKET_STATUS.VALID || !BrainPosUtil.TryCompleteTicket(patronTicket, orderedTicketDetails, signal.eventType == SignalREventListener.EventType.PATRON_PAYMENT_AUTO_CLOSE))
                                        {
                                            patronTicket.quickpay_status = QuickPayStatus.Status(QuickPayStatus.PAID);
                                            DataCacheManager.PatronTicketsCache.AddOrUpdate(patronTicket.venue_quickpay_id, patronTicket, (key, oldValue) => patronTicket);
                                            if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalFullProxy) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalSignalRProxy))
                                            {
                                                Guid guid = Guid.NewGuid();
                                                ProxyManager.responseQueue.Enqueue(new Notification("PROXY_PATRON_PAYMENT", guid));
                                                Log.Info(string.Format("Queue proxy notification: {0}, UUID: {1}", "PROXY_PATRON_PAYMENT", guid));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Log.Warn(String.Format("Couldn't update patron data per {0} event - {1}, cachedPatronTicket - {2}", signal.eventType, signal, cachedPatronTicket));
                                        DataCacheManager.forceUpdatePatrons = true;
                                    }
                                    break;

                                case SignalREventListener.EventType.REORDER:
                                    if (cachedPatronTicket != null && cachedPatronTicket.quickpay_status == QuickPayStatus.Status(QuickPayStatus.ACTIVE))
                                    {
                                        // If the reorder fails, nothing is updated and no refresh
                                        // is requested.
                                        if (BrainPosUtil.TryReorderTicket(patronTicket, signal.quickpay, orderedTicketDetails))
                                        {
                                            try
                                            {
                                                // Re-read after the reorder so the cloud sync and
                                                // the cached details reflect the new items.
                                                orderedTicketDetails = BrainPosUtil.GetOrderedTicketDetails(Plugins.PluginManagerClass.Plugin.GetManagerId(), patronTicket.posTicket, patronTicket.patronId);
                                                if (BrainPosUtil.SynchronizeTicketWithCloud(orderedTicketDetails, ref patronTicket))
                                                {
                                                    patronTicket.posTicketDetails = orderedTicketDetails;
                                                }
                                                else
                                                {
                                                    Log.Warn("The reorder succeed, but we couldn't sync order with the cloud. Will try to sync it in the PatronTicketManager cycle");
                                                }
                                                patronTicket.quickpay_status = QuickPayStatus.Status(QuickPayStatus.ACTIVE);
                                                DataCacheManager.PatronTicketsCache.AddOrUpdate(patronTicket.venue_quickpay_id, patronTicket, (key, oldValue) => patronTicket);
                                            }
                                            catch (Exception e)
                                            {
                                                Log.Error(e, "Synchronize ticket is failed per REORDER event");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Log.Warn(String.Format("Couldn't update patron data per {0} event - {1}, cachedPatronTicket - {2}", signal.eventType, signal, cachedPatronTicket));
                                        DataCacheManager.forceUpdatePatrons = true;
                                    }
                                    break;

                                case SignalREventListener.EventType.APPLY_REWARD:
                                    if (cachedPatronTicket != null && cachedPatronTicket.quickpay_status == QuickPayStatus.Status(QuickPayStatus.ACTIVE))
                                    {
                                        // The result of applying the reward is not checked. The
                                        // patron stays ACTIVE and is written back to the cache
                                        // either way.
                                        BrainPosUtil.TryApplyRewardToTicket(patronTicket, orderedTicketDetails, true);
                                        patronTicket.quickpay_status = QuickPayStatus.Status(QuickPayStatus.ACTIVE);
                                        DataCacheManager.PatronTicketsCache.AddOrUpdate(patronTicket.venue_quickpay_id, patronTicket, (key, oldValue) => patronTicket);
                                    }
                                    else
                                    {
                                        Log.Warn(String.Format("Couldn't update patron data per {0} event - {1}, cachedPatronTicket - {2}", signal.eventType, signal, cachedPatronTicket));
                                        DataCacheManager.forceUpdatePatrons = true;
                                    }
                                    break;

                                case SignalREventListener.EventType.PATRON_CONFIRM_PAYMENT:
                                    if (cachedPatronTicket != null && cachedPatronTicket.quickpay_status == QuickPayStatus.Status(QuickPayStatus.ACTIVE))
                                    {
                                        bool confirmed = false;
                                        // confirmed is true only when the order changes apply in
                                        // the POS and the re-read ticket then syncs to the cloud.
                                        // If either step fails, a POS error is posted and the
                                        // cache is left as it was.
                                        if (BrainPosUtil.TryApplyOrderChanges(patronTicket, orderedTicketDetails))
                                        {
                                            orderedTicketDetails = BrainPosUtil.GetOrderedTicketDetails(Plugins.PluginManagerClass.Plugin.GetManagerId(), patronTicket.posTicket, patronTicket.patronId);
                                            confirmed = BrainPosUtil.SynchronizeTicketWithCloud(orderedTicketDetails, ref patronTicket);
                                        }

                                        if (confirmed)
                                        {
                                            patronTicket.quickpay_status = QuickPayStatus.Status(QuickPayStatus.ACTIVE);
                                            DataCacheManager.PatronTicketsCache.AddOrUpdate(patronTicket.venue_quickpay_id, patronTicket, (key, oldValue) => patronTicket);
                                        }
                                        else
                                        {
                                            var error = new { error = BrainPosUtil.POS_FAILED_CONFIRM_PAYMENT, patronId = patronTicket.patronId, venue_quickpay_id = patronTicket.venue_quickpay_id };
                                            PosApi.callPosAPi("venues/" + venueId + "/pos_error", "post", error);
                                            Log.Warn("Attempt applying order changes was failed!");
                                        }
                                    }
                                    else
                                    {
                                        Log.Warn(String.Format("Couldn't update patron data per {0} event - {1}, cachedPatronTicket - {2}", signal.eventType, signal, cachedPatronTicket));
                                        DataCacheManager.forceUpdatePatrons = true;
                                    }
                                    break;

                                case SignalREventListener.EventType.GIFTING_PATRON_PURCHASE:
                                    // Gifting is only handled when the plugin has the CC gifting
                                    // feature. Otherwise the event is logged and ignored.
                                    if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.CanUseCcGifting))
                                    {
                                        // No cached patron means a new gifting order is created
                                        // for them. A cached ACTIVE patron means the gift is added
                                        // to their existing order.
                                        if (cachedPatronTicket == null)
                                        {
                                            bool created = false;
                                            orderedTicketDetails = BrainPosUtil.TryCreateGiftingOrder(patronTicket);
                                            // The patron becomes ACTIVE and is cached whenever the
                                            // new order is VALID. If the cloud sync then fails,
                                            // created stays false and an error is also posted,
                                            // even though the cache already holds the ACTIVE
                                            // entry.
                                            if (orderedTicketDetails != null && orderedTicketDetails.x_status == TICKET_STATUS.VALID)
                                            {
                                                created = BrainPosUtil.SynchronizeTicketWithCloud(orderedTicketDetails, ref patronTicket);
                                                patronTicket.quickpay_status = QuickPayStatus.Status(QuickPayStatus.ACTIVE);
                                                DataCacheManager.PatronTicketsCache.AddOrUpdate(patronTicket.venue_quickpay_id, patronTicket, (key, oldValue) => patronTicket);
                                            }
                                            if (!created)
                                            {
                                                var error = new { error = BrainPosUtil.POS_FAILED_GIFTING_CONFIRM, patronId = patronTicket.patronId, venue_quickpay_id = patronTicket.venue_quickpay_id };
                                                PosApi.callPosAPi("venues/" + venueId + "/pos_error", "post", error);
                                                Log.Warn("Attempt create gifting order was failed!");
                                            }
                                        }
                                        else if (cachedPatronTicket.quickpay_status == QuickPayStatus.Status(QuickPayStatus.ACTIVE))
                                        {
                                            bool added = false;
                                            // added is true only when the gift is added in the POS
                                            // and the re-read ticket syncs to the cloud. Otherwise
                                            // a POS error is posted and the cache is not written.
                                            if (BrainPosUtil.TryAddGiftingToOrder(patronTicket, orderedTicketDetails))
                                            {
                                                orderedTicketDetails = BrainPosUtil.GetOrderedTicketDetails(Plugins.PluginManagerClass.Plugin.GetManagerId(), patronTicket.posTicket, patronTicket.patronId);
                                                added = BrainPosUtil.SynchronizeTicketWithCloud(orderedTicketDetails, ref patronTicket);
                                            }
                                            if (!added)
                                            {
                                                var error = new { error = BrainPosUtil.POS_FAILED_ADD_GIFTING, patronId = patronTicket.patronId, venue_quickpay_id = patronTicket.venue_quickpay_id };
                                                PosApi.callPosAPi("venues/" + venueId + "/pos_error", "post", error);
                                                Log.Warn("Attempt adding gift to an order was failed!");
                                            }
                                        }
                                        else
                                        {
                                            Log.Warn(String.Format("Couldn't update patron data per {0} event - {1}, cachedPatronTicket - {2}", signal.eventType, signal, cachedPatronTicket));
                                            DataCacheManager.forceUpdatePatrons = true;
                                        }
                                    }
                                    else
                                    {
                                        Log.Warn(String.Format("Skipping event {0}, since the plugin doesn't support the gifting feature!", signal.eventType));
                                    }
                                    break;

                                default:
                                    // Any other event type is logged and dropped while both locks
                                    // are still held. sync stays false.
                                    Log.Debug(String.Format("Unknown event type: {0}! Skipping", signal.eventType));
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            // Logs only the message, not the stack trace. The finally still
                            // releases the locks, and SynchronizePosData still runs with whatever
                            // value sync had reached.
                            Log.Error("Something went wrong: {0}", e.Message);
                        }
                        finally
                        {
                            // Locks are released in reverse order of acquisition: the patron lock,
                            // only if it was taken, and then the cache lock, which is always held
                            // at this point.
                            if (isPatronLockAcquired)
                            {
                                Monitor.Exit(patronLock);
                            }

                            Monitor.Exit(DataCacheManager.LOCK); // Explicitly release cache lock
                            Log.Debug("Locks were released");
                        }
                        // Runs after the locks are released, and only when the try block finished
                        // or failed without a continue. Every continue path above skips it.
                        BrainPosUtil.SynchronizePosData(sync);
                    }
                    else
                    {
                        // Venue-level events carry no usable patron ticket and run without the
                        // cache or patron locks.
                        switch (signal.eventType)
                        {
                            case SignalREventListener.EventType.SERVER_CALL:
                                if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalFullProxy) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalSignalRProxy))
                                {
                                    Guid guid = Guid.NewGuid();
                                    ProxyManager.responseQueue.Enqueue(new Notification("PROXY_SERVER_CALL", guid));
                                    Log.Info(string.Format("Queue proxy notification: {0}, UUID: {1}", "PROXY_SERVER_CALL", guid));
                                }
                                break;

                            case SignalREventListener.EventType.CLEAR_SERVER_CALL:
                                if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalFullProxy) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalSignalRProxy))
                                {
                                    Guid guid = Guid.NewGuid();
                                    ProxyManager.responseQueue.Enqueue(new Notification("PROXY_CLEAR_SERVER", guid));
                                    Log.Info(string.Format("Queue proxy notification: {0}, UUID: {1}", "PROXY_CLEAR_SERVER", guid));
                                }
                                break;

                            case SignalREventListener.EventType.VENUE_SETTINGS_UPDATE:
                                // The archive setting is read before CheckVenueStatus and compared
                                // after it. Logging is reconfigured only when the status refresh
                                // changed that value.
                                var curMaxArchiveDays = Utilities.GlobalSettings.LogMaxArchiveDays;
                                var updateSettings = PosApi.CheckVenueStatus();
                                if (curMaxArchiveDays != Utilities.GlobalSettings.LogMaxArchiveDays)
                                {
                                    Logging.UpdateLogConfig(Logging.APP_MODULE.BRAIN);
                                }
                                if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalFullProxy) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalSignalRProxy))
                                {
                                    // Only the full-proxy plugin saves the venue settings. Both
                                    // proxy kinds then compare the running proxy endpoint with the
                                    // plugin's endpoint.
                                    if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalFullProxy))
                                    {
                                        ((Plugins.IPosProxyController)Plugins.PluginManagerClass.Plugin).SaveVenueSettings(updateSettings);
                                    }
                                    // No server yet when the venue has just switched to a proxy plugin: it is started below.
                                    string proxyAddress = ProxyManager.GetInstance().GetProxyServer()?.GetAddress();
                                    // With no proxy server, the address is null and the port is 0.
                                    // Any plugin address, or any non-zero plugin port, then counts
                                    // as a difference and starts the server below.
                                    int proxyPort = ProxyManager.GetInstance().GetProxyServer()?.GetPort() ?? 0;
                                    // These casts require the plugin to implement
                                    // IPosProxyController whenever either proxy feature is
                                    // present. If it does not, the cast throws and the outer catch
                                    // logs the error.
                                    string pluginProxyIP = ((Plugins.IPosProxyController)Plugins.PluginManagerClass.Plugin).GetProxyIP();
                                    int pluginProxyPort = ((Plugins.IPosProxyController)Plugins.PluginManagerClass.Plugin).GetProxyPort();
                                    if (!string.Equals(proxyAddress, pluginProxyIP) || proxyPort != pluginProxyPort)
                                    {
                                        Log.Debug("Restarting proxy...");
                                        // The proxy restarts only when the IP string differs or
                                        // the port differs. A restart happens before the
                                        // settings-update notification is queued.
                                        ProxyManager.GetInstance().DisposeAndRestart(pluginProxyIP, pluginProxyPort);
                                    }
                                    Guid guid = Guid.NewGuid();
                                    ProxyManager.responseQueue.Enqueue(new Notification("PROXY_VENUE_SETTINGS_UPDATE", guid));
                                    Log.Info(string.Format("Queue proxy notification: {0}, UUID: {1}", "PROXY_VENUE_SETTINGS_UPDATE", guid));
                                }
                                break;

                            case SignalREventListener.EventType.HEALTH_CHECK:
                                // The reply reports whether the plugin says it is running.
                                PosApi.sendHealthCheckReply(Plugins.PluginManagerClass.Plugin.IsRunning());
                                break;

                            case SignalREventListener.EventType.FORCE_UPDATE_CHECK:
                                Log.Info("Message received to force a software update check");
                                ServiceClient.ForceCheckUpdate();
                                break;

                            case SignalREventListener.EventType.PATRON_SYNC:
                                // Requests a full patron refresh and refreshes venue status. No
                                // cache lock is taken here.
                                DataCacheManager.forceUpdatePatrons = true;
                                PosApi.CheckVenueStatus();
                                if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalFullProxy) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalSignalRProxy))
                                {
                                    Guid guid = Guid.NewGuid();
                                    ProxyManager.responseQueue.Enqueue(new Notification("PROXY_PATRON_UPDATES", guid));
                                    Log.Info(string.Format("Queue proxy notification: {0}, UUID: {1}", "PROXY_PATRON_UPDATES", guid));
                                }
                                break;

                            case SignalREventListener.EventType.GIFTING_SETTINGS_UPDATE:
                                PosApi.CheckGiftingSettings();
                                break;

                            default:
                                // Unrecognised venue-level events are dropped silently.
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Logs with the full exception. The loop then continues, so one failing signal
                    // does not stop the worker or leave queued signals unhandled.
                    Log.Error(e, "Error occurs with handling UapiSignal!");
                }
            }

            // Reached only through the break taken when both queues are empty, after running has
            // been cleared.
            Log.Debug("UapiEventQueue: EXIT");
        }

        /// <summary>
        /// Used when the plugin rejects an assignment, and called while both locks are held. It
        /// posts the same read-error payload as the invalid-ticket path, then asks the cloud to set
        /// the patron back to CHECKIN. Unlike that path, the local reset, the split-ticket update,
        /// the cache write and the proxy notice all happen only when the PATCH returns non-null.
        /// </summary>
        private void ClearPatronAssignment(PatronTicket patronTicket, TicketDetails details)
        {
            var error = new { error = BrainPosUtil.POS_READ_TICKET_DETAILS_ERROR_CODE, patronId = patronTicket.patronId, customer_name = patronTicket.customer_name, venue_quickpay_id = patronTicket.venue_quickpay_id, posTicket = patronTicket.posTicket };
            PosApi.callPosAPi("venues/" + venueId + "/pos_error", "post", error);

            // Reset patron cache for QuickPay
            if (PosApi.callPosAPi("patrons/" + patronTicket.patronId + "/quickpay/" + patronTicket.venue_quickpay_id, "patch", new { status = QuickPayStatus.Status(QuickPayStatus.CHECKIN) }) != null)
            {
                // The local status becomes NONE and the ticket is cleared, which puts the patron
                // in a state that a later check-out can act on.
                patronTicket.quickpay_status = QuickPayStatus.Status(QuickPayStatus.NONE);
                patronTicket.posTicket = null;
                BrainPosUtil.updateDiscoveredTickets(details.splitNestedTickets, BrainPosUtil.GetSplittedTicketsKey(details.ticket));
                DataCacheManager.PatronTicketsCache.AddOrUpdate(patronTicket.venue_quickpay_id, patronTicket, (key, oldValue) => patronTicket);
                if (Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalFullProxy) || Plugins.PluginManagerClass.Plugin.HasPosFeature(Plugins.PosControllerConstants.PosFeature.EcPortalSignalRProxy))
                {
                    Guid guid = Guid.NewGuid();
                    // Sends the same error payload that was posted to the cloud, so the proxy
                    // client receives the same report.
                    ProxyManager.responseQueue.Enqueue(new Notification("PROXY_TICKET_READ_ERROR_ON_ASSIGN", guid, error));
                    Log.Info(string.Format("Queue proxy notification: {0}, UUID: {1}", "PROXY_TICKET_READ_ERROR_ON_ASSIGN", guid));
                }
            }
        }
    }
}
