/*
 * Rebuilds the in-memory patron ticket cache from the cloud patron list and reconciles each ticket
 * with the POS. The method runs only when the venue is valid. It clears any existing cache,
 * converts and filters each usable patron entry, and stores it by venue_quickpay_id. It then acts
 * on the ticket's quickpay status: cancelled and checked-in tickets are removed, paid ones are
 * completed, modified ones are reordered, and the rest are marked active, synced with the cloud
 * and stored again. All work runs synchronously, and a completed task is returned.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using MiveZo.Core.Models;
using System.Collections.Concurrent;
using static MiveZo.Core.Utilities;
using Microsoft.Extensions.Logging;
using System.Runtime.CompilerServices;
using PluginManagerClass = Plugins.PluginManagerClass;

namespace MiveZo.LWBrain
{
    partial class PatronTicketManager : IDisposable
    {
        /// <summary>
        /// Initializes the patron tickets cache.
        /// </summary>
        private Task InitPatronTicketsCache()
        {
            if (BrainPosUtil.IsVenueValid())
            {
                dynamic patronTickets = PosApi.callPosAPi("patrons", "get", null);
                if (patronTickets == null)
                {
                    Log.Warn("Couldn't get the patron list from the cloud. Force getting patron list in the next PatronTicketManager cycle");
                    // The fresh empty dictionary skips the clearing block below. Because
                    // patronTickets is null, the loop is skipped too, so the forced update in a
                    // later cycle does the real load.
                    DataCacheManager.PatronTicketsCache = new ConcurrentDictionary<string, PatronTicket>();
                    DataCacheManager.forceUpdatePatrons = true;
                }

                // Empty the cache if it holds any entries.
                if (DataCacheManager.PatronTicketsCache != null && DataCacheManager.PatronTicketsCache.Count > 0)
                {
                    // Old contents are logged item by item before Clear so they can be inspected
                    // after the reset.
                    Log.Debug("Reset PatronTicketsCache. Dump the old cache contents");
                    foreach (var entry in DataCacheManager.PatronTicketsCache)
                    {
                        Log.Debug(string.Format("Cached Item - {0}", entry.Value));
                    }
                    DataCacheManager.PatronTicketsCache.Clear();
                }

                // This covers a cache that was never created while the cloud call did succeed.
                if (DataCacheManager.PatronTicketsCache == null)
                {
                    DataCacheManager.PatronTicketsCache = new ConcurrentDictionary<string, PatronTicket>();
                }

                // Retrieve the patron tickets and create the local cache.
                if ((patronTickets != null) &&
                    (patronTickets.patrons != null) &&
                    (patronTickets.patrons.Count > 0))
                {
                    var ticketSummariesGroupedByPatron = GetTicketsGroupedByPatron();
                    foreach (var patron in patronTickets.patrons)
                    {
                        // Entries missing quickpay data, a status, or an id that is blank after
                        // string conversion are logged and skipped rather than aborting the whole
                        // load.
                        if (patron.quickpay == null || patron.quickpay.status == null || string.IsNullOrWhiteSpace(Convert.ToString(patron.quickpay.id)))
                        {
                            Log.Warn($"Corrupted data in API response - {patron}");
                            continue;
                        }

                        PatronTicket patronTicket = convertDynamicToPatronTicket(patron);
                        // Split checks and filtered patrons are never cached.
                        if (isPosCheckSplit(patronTicket, ticketSummariesGroupedByPatron) || filterPatronData(patronTicket))
                        {
                            // No need to proceed further
                            continue;
                        }

                        // The ticket is stored before the POS checks, so tickets skipped below
                        // stay cached unless explicitly removed. The replacing update means a
                        // repeated venue_quickpay_id keeps the later patron.
                        DataCacheManager.PatronTicketsCache.AddOrUpdate(patronTicket.venue_quickpay_id, patronTicket, (key, oldValue) => { return patronTicket; });

                        // Skip the ticket if its order is not available on the POS, and remove it from the cache
                        // when its quickpay status is already cancelled.
                        if ((patronTicket.posTicket == null) || !PluginManagerClass.Plugin.IsRunning())
                        {
                            if (string.Equals(patronTicket.quickpay_status, QuickPayStatus.Status(QuickPayStatus.CANCELLED)))
                            {
                                DataCacheManager.removePatronTicket(patronTicket);
                            }

                            continue;
                        }

                        if (patronTicket.quickpay_status == QuickPayStatus.Status(QuickPayStatus.CHECKIN))
                        {
                            // The ticket leaves the cache only when the POS unassignment reports
                            // success; otherwise it remains for a later attempt.
                            if (BrainPosUtil.RemovePatronTicketAssignment(PluginManagerClass.Plugin.GetManagerId(), patronTicket.posTicket, patronTicket.patronId, patronTicket.venue_quickpay_id, null))
                            {
                                DataCacheManager.removePatronTicket(patronTicket);
                            }

                            continue;
                        }

                        var clientTicketDetails = BrainPosUtil.GetOrderedTicketDetails(PluginManagerClass.Plugin.GetManagerId(), patronTicket.posTicket, patronTicket.patronId);
                        bool needToCancelTicket = false;
                        // Validation may replace clientTicketDetails and can flag the ticket for
                        // cancellation. A failing ticket is never synced.
                        if (!validateTicketDetails(ref clientTicketDetails, patronTicket, ref needToCancelTicket))
                        {
                            if(needToCancelTicket)
                                DataCacheManager.removePatronTicket(patronTicket);
                            
                            continue;
                        }

                        if (patronTicket.quickpay_status == QuickPayStatus.Status(QuickPayStatus.PAID))
                        {
                            // The tip is folded into the amount due before completion. For
                            // example, 20.00 due plus a 3.00 tip gives 23.00.
                            patronTicket.TotalAmountDue += patronTicket.TipAmount;
                            BrainPosUtil.TryCompleteTicket(patronTicket, clientTicketDetails, false);
                            continue;
                        }
                        
                        // Re-order the tickets before synching details with cloud.
                        if (patronTicket.quickpay_status == QuickPayStatus.Status(QuickPayStatus.MODIFIED))
                        {
                            if (BrainPosUtil.TryReorderTicket(patronTicket, patron.quickpay, clientTicketDetails))
                            {
                                // The details are re-read after a successful reorder so the sync
                                // below sends the new order rather than the stale one.
                                clientTicketDetails = BrainPosUtil.GetOrderedTicketDetails(PluginManagerClass.Plugin.GetManagerId(), patronTicket.posTicket, patronTicket.patronId);
                            }
                        }

                        // The status is set to active before syncing and is kept even if the sync
                        // fails.
                        patronTicket.quickpay_status = QuickPayStatus.Status(QuickPayStatus.ACTIVE);
                        if (BrainPosUtil.SynchronizeTicketWithCloud(clientTicketDetails, ref patronTicket))
                        {
                            // Details are attached only after a successful sync. On failure the
                            // ticket is still cached, just without them.
                            patronTicket.posTicketDetails = clientTicketDetails;
                        }
                        else
                        {
                            Log.Warn("Couldn't sync order with cloud");
                        }

                        // The entry is stored again because the sync takes the ticket by ref and
                        // may have changed it.
                        DataCacheManager.PatronTicketsCache.AddOrUpdate(patronTicket.venue_quickpay_id, patronTicket, (key, oldValue) => { return patronTicket; });
                    }
                }
            }
            else
            {
                // With an invalid venue, the cache is left exactly as it was.
                Log.Warn(string.Format("Venue is inactive, status - {0}, active - {1}", GlobalSettings.VenueStatusId, GlobalSettings.Active));
            }

            return Task.CompletedTask;
        }
    }
}
