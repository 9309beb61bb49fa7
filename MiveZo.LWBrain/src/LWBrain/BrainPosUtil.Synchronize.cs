/*
 * Pushes POS state to the cloud API: clearing a patron's ticket assignment, syncing one ticket's
 * payment details, and reconciling the open-ticket and logged-in-employee lists.
 * RemovePatronTicketAssignment calls RemovePatronFromTicket to clear the assignment through the
 * plugin, then patches the patron's quickpay status in the cloud; a false result from either step
 * tells the caller to retry. SynchronizeTicketWithCloud copies venue and patron ids from a
 * PatronTicket onto the ticket details before posting them to orders/sync. SynchronizePosData is
 * throttled by DataCacheManager.posDataLastUpdateTime. It swaps split parent tickets for their
 * nested tickets from the shared discoveredTickets map, and posts and recaches the list only when
 * it differs from the cache.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using MiveZo.Core;
using MiveZo.Core.Models;
using System.Linq.Expressions;
using System.Timers;
using System.Security.Cryptography;
using MiveZo.LWBrainProxy;
using Plugins;
using static Plugins.PosControllerConstants;

namespace MiveZo.LWBrain
{
    partial class BrainPosUtil
    {


        /// <summary>
        /// Returns true only when the plugin removal and the cloud patch both succeed; if the
        /// plugin step fails, the cloud patch is not attempted.
        /// </summary>
        public static bool RemovePatronTicketAssignment(string UserId, IPosTicket ticket, string patronId, string quickpay_id, dynamic arguments = null)
        {
            // This also returns true when the plugin lacks the removal feature, so the cloud
            // quickpay patch still runs in that case.
            bool retVal = RemovePatronFromTicket(UserId, ticket, patronId, quickpay_id, arguments);

            if (retVal)
            {
                /* Qucikly mark patron as checked-in to avoid turning into seated state during retry */
                try
                {
                    /* Actual Patch call to cloud */
                    /* If machine isn't reachable from cloud API keeps booth the Qucikpay and Seat id.
                     * which will put patron in seated mode. Put error log and proceed
                     */
                    if (PosApi.callPosAPi("patrons/" + patronId + "/quickpay/" + quickpay_id, "patch", new { status = QuickPayStatus.Status(1) }) == null)
                    {
                        Log.Warn("Couldn't remove patron from ticket in the cloud! Need retry");
                        // A null API response counts as a failed call, so the caller sees false
                        // and retries the whole removal later.
                        retVal = false;
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Cannot mark patron checked in " + patronId);
                    // An exception from the patch is treated like a null response.
                    retVal = false;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns true when the plugin does not support REMOVE_PATRON_TICKET_ASSIGNMENT, since
        /// there is nothing to clear locally; any exception is logged and turned into false.
        /// </summary>
        public static bool RemovePatronFromTicket(string UserId, IPosTicket posTicket, string patronId, string quickpay_id, dynamic arguments = null)
        {
            try
            {
                if (PluginManagerClass.Plugin.HasPosFeature(PosFeature.REMOVE_PATRON_TICKET_ASSIGNMENT))
                {
                    // The dashed banners bracket this operation in the debug log.
                    Log.Debug("".PadBoth(CoreConstants.BANNER_WIDTH, '-'));
                    Log.Debug($"Clear patron {patronId} ticket {posTicket} assignment");


                    // A false from the plugin is treated as temporary, and the caller is expected
                    // to retry.
                    if(!PluginManagerClass.Plugin.RemovePatronFromTicket(UserId, posTicket, patronId, arguments))
                    {
                        Log.Warn($"Failed to clear patron {patronId} ticket {posTicket} assignment. postponing");
                        return false;
                    }

                    Log.Debug("".PadBoth(CoreConstants.BANNER_WIDTH, '-'));
                }

            }

            catch (Exception ex)
            {
                Log.Error(ex, $"Failed to remove patron {patronId} from ticket {posTicket}");
                return false;
            }

            return true;
        }


        /// <summary>
        /// patronTicket's create time and amount due are written before the sync is attempted, so
        /// they stay updated even when this returns false.
        /// </summary>
        public static bool SynchronizeTicketWithCloud(TicketDetails details, ref PatronTicket patronTicket)
        {

            // These ids are copied onto details before GetSyncCollection builds the payload from
            // it.
            details.venue_id = patronTicket.venueId ;
            details.venue_quickpay_id = patronTicket.venue_quickpay_id;
            details.patron_id = patronTicket.patronId;

            // Whenever brain detects a payment, they need to call POST/orders/sync
            patronTicket.ticketCreateTime = Utilities.ToDateString(details.ticket.createdTime);
            patronTicket.TotalAmountDue = details.total_amount_due;

            // A null collection is logged as empty POS items, and the sync is skipped with false.
            var syncDict = details.GetSyncCollection(Utilities.GlobalSettings.VenueId.ToString());
            if (syncDict == null)
            {
                Log.Warn("POS replied with empty items! Skip sync orderId: " + details.ticket);
                return false;
            }

            return PosApi.callPosAPi("orders/sync", "post", syncDict) != null;

        }


        /// <summary>
        /// forceUpdate skips the freshness check and forces the open-ticket list to be posted even
        /// when it is unchanged.
        /// </summary>
        public static void SynchronizePosData(bool forceUpdate = false)
        {
            // tsNow is stored as the last update time at the end of the method, even when cloud
            // calls fail, so a failed pass still waits out the delay unless forced.
            TimeSpan tsNow = Utilities.ToUnixEpoch(DateTime.UtcNow);
            if (forceUpdate == false)
            {
                TimeSpan lastUpdateTime = DataCacheManager.posDataLastUpdateTime;
                // Example: with PollForPaymentsDelay 30 and the last sync 12 seconds ago, 12 < 30
                // and the sync is skipped.
                if (tsNow.Subtract(lastUpdateTime).TotalSeconds < Utilities.GlobalSettings.PollForPaymentsDelay)
                {
                    Log.Debug($"Skip POS Data Sync due to fresh data. Time elapsed last sync: {tsNow.Subtract(lastUpdateTime).TotalSeconds} seconds");
                    return;
                }
            }

            Log.Debug("SynchronizePosData - reconcile cache with server");

            // get the current cache
            var lastOpenTicketList = new List<OpenTicket>();
            if (DataCacheManager.openTickets == null)
            {
                Log.Warn("SynchronizePosData - openTickets is null");
            }
            else if (DataCacheManager.openTickets.ticketSummaryList == null)
            {
                Log.Warn("SynchronizePosData - openTickets.ticketSummaryList is null");
            }
            else
            {
                // GetRange(0, Count) snapshots the cached list so the comparison below uses the
                // state from before this pass; if the cache is missing, the snapshot stays empty
                // and any non-empty POS list counts as changed.
                lastOpenTicketList = DataCacheManager.openTickets.ticketSummaryList.GetRange(0, DataCacheManager.openTickets.ticketSummaryList.Count);
            }

            //
            // get the current POS data
            var openTickets = PluginManagerClass.Plugin.GetOpenTickets();
            // When the plugin returns null, ticket sync is skipped, but the employee sync and the
            // timestamp update still run.
            if(openTickets != null){

                /* Checking if we have discovered any splitted tickets in this PoS call */
                Dictionary<string, SortedSet<OpenTicket>> copyDiscoveredTickets;
                lock(DataCacheManager.discoveredTicketsLock){
                    // Each SortedSet is copied under the lock, so this loop can read the map while
                    // other threads change it and while entries are removed from the shared map
                    // below.
                    copyDiscoveredTickets = DataCacheManager.discoveredTickets.ToDictionary(kvp => kvp.Key, kvp => new SortedSet<OpenTicket>(kvp.Value));
                }

                if(copyDiscoveredTickets != null && copyDiscoveredTickets.Count > 0){
                    Log.Debug("Discovered splitted tickets, need to replace parent ticket with nested ones");
                    /* Getting parent tickets by matching tableName - one parent have been found */
                    bool whileLoopCancelation = false;
                    bool discoveredTicketContinue = false;
                    // Each key is a table key; the open list is searched for a parent ticket whose
                    // GetSplittedTicketsKey matches. The inner loop over split tickets only
                    // repeats that search until a parent is handled or the search is cancelled.
                    foreach(var discoveredTicket in copyDiscoveredTickets){
                        /* Canceling parent search if one have been found or removed restting a flag */
                        discoveredTicketContinue = false;
                        whileLoopCancelation = false;
                        foreach(var splitTicket in discoveredTicket.Value){
                            if(!discoveredTicketContinue){
                                foreach(OpenTicket currOpTicket in openTickets.ticketSummaryList){
                                    /* Comparing using table-name */
                                    if(string.Equals(GetSplittedTicketsKey(currOpTicket.PosTicket),discoveredTicket.Key)){
                                        Log.Debug("Found parent ticket by matched table name: '" + GetSplittedTicketsKey(currOpTicket.PosTicket) + "'");
                                        /* Additional checks to make sure ticket has nested items */
                                        TicketDetails innerDetails = GetOrderedTicketDetails(PluginManagerClass.Plugin.GetManagerId(), currOpTicket.PosTicket);
                                        // If the parent still has nested tickets, the shared map
                                        // entry for its key is refreshed; the AddRange below still
                                        // uses the copy taken earlier.
                                        if(innerDetails.splitNestedTickets != null && innerDetails.splitNestedTickets.Count > 0)
                                            updateDiscoveredTickets(innerDetails.splitNestedTickets,GetSplittedTicketsKey(currOpTicket.PosTicket));
                                        else{
                                            // A parent without nested tickets whose details are
                                            // not VALID is reported to the cloud as a POS read
                                            // error.
                                            if(innerDetails.x_status != TICKET_STATUS.VALID)
                                                PosApi.callPosAPi($"venues/{Utilities.GlobalSettings.VenueId}/pos_error", "post", new { code = POS_READ_TICKET_DETAILS_ERROR_CODE, ticket = currOpTicket.PosTicket });

                                            Log.Debug("Parent ticket has no nested split tickets anymore");
                                            // This stops the split-ticket loop while
                                            // discoveredTicketContinue stays false, so this key is
                                            // dropped from the shared map below.
                                            whileLoopCancelation = true;
                                            break;
                                        }
                                        Log.Debug($"Remove parent ticket on table {currOpTicket.PosTicket.tableName} from open ticket list");
                                        // The foreach is left right after this Remove, because
                                        // continuing to enumerate a modified list would throw.
                                        openTickets.ticketSummaryList.Remove(currOpTicket);
                                        discoveredTicketContinue = true;
                                        break;
                                    }
                                }
                                if(whileLoopCancelation){
                                    break;
                                }
                            }
                        }
                        /* The case if the nested ticket haven't found a parent order on view becaused they were joined again */
                        if(!discoveredTicketContinue){
                            // Reached when no open ticket matches the key, or the parent lost its
                            // nested tickets; the key is dropped and its nested tickets are not
                            // added.
                            Log.Debug("Didn't find parent ticket for all nested tickets. Probably, nested tickets were joined on table " + discoveredTicket.Key);
                            lock(DataCacheManager.discoveredTicketsLock){
                                bool result = DataCacheManager.discoveredTickets.Remove(discoveredTicket.Key);
                                if(result == false)
                                    Log.Warn("SynchronizePosData - unable to clear ticket info");
                                // continue leaves the lock block, which releases the lock, and
                                // skips the AddRange for this key.
                                continue;
                            }
                        }
                        /* Adding new discovered tickets to the SummaryList */
                        Log.Debug("Adding nested tickets to the open list collection");
                        openTickets.ticketSummaryList.AddRange(copyDiscoveredTickets[discoveredTicket.Key]);
                    }
                }
                //
                // if the counts dont match or the orderID's dont match
                // or the time has changed - then update the cloud
                if (
                    (!lastOpenTicketList.SequenceEqual<OpenTicket>(openTickets.ticketSummaryList)
                        || DataCacheManager.posConfigChanged)
                    || forceUpdate)
                {
                    // SequenceEqual is order-sensitive and relies on OpenTicket equality, so a
                    // reordered list also counts as a change; a POS config change also forces the
                    // post.
                    dynamic m = new { tickets = openTickets.ticketSummaryList };
                    // the POS is badly configured - turn off patron stuff
                    
                    if (!DataCacheManager.posConfigOK)
                    {
                        // When the POS configuration is bad, the list is sent under "orders"
                        // together with the fee config error code instead of under "tickets".
                        m = new { orders = openTickets.ticketSummaryList, error = new { error_code = POS_EC_FEE_CONFIG_ERROR_CODE } };
                    }

                    // send data to cloud
                    if (PosApi.callPosAPi("/orders", "post", m) != null)
                    {
                        Log.Debug("SynchronizePosData - Server Connected; setting opentickets cache");
                        // The cache is replaced only after a successful post, so after a failure
                        // the next pass still sees a difference and posts again.
                        DataCacheManager.openTickets = openTickets;
                    }
                    else{
                        Log.Warn("Couldn't sync ticket list with the cloud");
                    }

                    // The proxy notification is queued whenever the list changed, whether or not
                    // the cloud post succeeded.
                    if(PluginManagerClass.Plugin.HasPosFeature(PosFeature.STREAM_OPEN_TICKET_LIST_PROXY) || 
                        PluginManagerClass.Plugin.HasPosFeature(PosFeature.STREAM_OPEN_TICKET_LIST_ENCRYPTED_PROXY)){
                        Guid pUUID = Guid.NewGuid();
                        ProxyManager.responseQueue.Enqueue(new LWBrainProxy.Models.Notification("PROXY_TICKET_UPDATES", pUUID, null));
                        Log.Info($"Queue proxy notification: PROXY_TICKET_UPDATES, UUID: {pUUID}");
                    }
                }
                else
                {
                    Log.Debug("Open ticket list is not changed.");
                }
            }


            //
            // get the log in information
            if (PluginManagerClass.Plugin.HasPosFeature(PosFeature.GetLoggedInUserList) && DataCacheManager.users != null)
            {
                // The employee sync runs only when the user cache exists; the snapshot is compared
                // against the plugin's current list.
                var lastUsers = DataCacheManager.users.GetRange(0, DataCacheManager.users.Count);
                // get the current list of users
                var Users = PluginManagerClass.Plugin.GetLoggedInUsers(DataCacheManager.openTickets);

                // update the cloud
                if (Users != null && Users.Count > 0 && !lastUsers.SequenceEqual(Users))
                {
                    // A null or empty user list is never posted, and the user cache is updated
                    // only when the post succeeds.
                    if (PosApi.callPosAPi("/employees", "post", new { employees = Users }) != null)
                    {
                        DataCacheManager.users = Users;
                    } else {
                        Log.Warn("Couldn't sync employees with the cloud");
                    }
                }
            }

            // update the timestamp
            DataCacheManager.posDataLastUpdateTime = tsNow;


        }



    }

}
