/*
 * Reconciles the local patron ticket cache with the patron list fetched from the cloud POS API,
 * and does so only when the venue is valid. Each well-formed cloud patron is converted to a
 * PatronTicket. Based on the cached and cloud quickpay statuses, it is then inserted, restored,
 * merged into the cached entry or left alone, and split checks and filtered data are skipped. A
 * second pass drops cached entries whose key no longer appears in the response. If the plugin
 * supports the patrons-changed feature, one notification carrying the raw response is queued for
 * the proxy.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using MiveZo.Core;
using MiveZo.Core.Models;
using MiveZo.LWBrainProxy;
using MiveZo.LWBrainProxy.Models;
using Newtonsoft.Json;
using Plugins;

namespace MiveZo.LWBrain {
    internal partial class PatronTicketManager : IDisposable {
        private void SyncPatronTicketsCache() {
            if (BrainPosUtil.IsVenueValid()) {
                var patronsResponse = PosApi.callPosAPi("patrons", "get", null);
                if (patronsResponse == null) {
                    Log.Warn("Couldn't get patron list from the cloud");
                    // Only a null response raises this flag. An empty or missing patron list
                    // returns at the next check without setting it.
                    DataCacheManager.forceUpdatePatrons = true;
                }

                // Returning here also skips the removal pass, so an empty cloud list never clears
                // the cache.
                if (patronsResponse == null || patronsResponse.patrons == null || patronsResponse.patrons.Count <= 0) {
                    return;
                }

                // Built once per refresh and reused by every isPosCheckSplit call in the loop
                // below.
                Dictionary<string, HashSet<OpenTicket>> patronTicketHash = GetTicketsGroupedByPatron();

                foreach (dynamic patron in patronsResponse.patrons) {
                    // Patrons without a quickpay object, a status or a non-blank id are logged and
                    // skipped. The same check in the removal pass means such patrons cannot keep a
                    // cached ticket alive.
                    if (patron.quickpay == null
                        || patron.quickpay.status == null
                        || string.IsNullOrWhiteSpace(Convert.ToString(patron.quickpay.id))) {
                        Log.Warn(string.Format("Corrupted data in API response - {0}", patron));
                        continue;
                    }
                    
                    PatronTicket cloudPatronTicket = convertDynamicToPatronTicket(patron);
                    // The cache is keyed by venue_quickpay_id. The removal pass compares those
                    // keys with quickpay.id, so an entry survives only when the two values agree.
                    if (DataCacheManager.PatronTicketsCache.ContainsKey(cloudPatronTicket.venue_quickpay_id)) {
                        var cachedPatronTicket = DataCacheManager.PatronTicketsCache[cloudPatronTicket.venue_quickpay_id];
                        if (string.Equals(cloudPatronTicket.quickpay_status, cachedPatronTicket.quickpay_status)) {
                            Log.Debug(string.Format(
                                          "Cached patronTicket is in sync. \ncloudPatronTicket - {0}\ncachedPatronTicket - {1}",
                                          cloudPatronTicket, cachedPatronTicket));
                        } else {
                            // A cached ticket in NONE status is replaced whole by the cloud
                            // ticket, unless the cloud ticket belongs to a split POS check or is
                            // filtered out.
                            if (string.Equals(QuickPayStatus.Status(QuickPayStatus.NONE), cachedPatronTicket.quickpay_status)) {
                                Log.Debug(string.Format(
                                              "Restore patron ticket data from the cloud. \ncloudPatronTicket - {0}\ncachedPatronTicket - {1}",
                                              cloudPatronTicket, cachedPatronTicket));
                                if(isPosCheckSplit(cloudPatronTicket, patronTicketHash) || filterPatronData(cloudPatronTicket))
                                    continue;
                                DataCacheManager.PatronTicketsCache.AddOrUpdate(cloudPatronTicket.venue_quickpay_id,
                                                                                cloudPatronTicket,
                                                                                (key, oldValue) => cloudPatronTicket);
                            } else if (string.Equals(cachedPatronTicket.quickpay_status, QuickPayStatus.Status(QuickPayStatus.ACTIVE))) {
                                // A cached ACTIVE ticket is updated in place instead of replaced.
                                // The continue skips the CHECKIN handling below.
                                Log.Debug(string.Format(
                                              "Update cached patron ticket data - {0} to the new status - {1}",
                                              cachedPatronTicket, cloudPatronTicket.quickpay_status));
                                
                                cachedPatronTicket.posTicket       = cloudPatronTicket.posTicket;
                                cachedPatronTicket.quickpay_status = cloudPatronTicket.quickpay_status;
                                cachedPatronTicket.TipAmount       = cloudPatronTicket.TipAmount;
                                // The stored total includes the tip. For example, a cloud total of
                                // 20 with a tip of 3 is cached as 23.
                                cachedPatronTicket.TotalAmountDue  = cloudPatronTicket.TotalAmountDue + cloudPatronTicket.TipAmount;
                                cachedPatronTicket.GiftAmount      = cloudPatronTicket.GiftAmount;
                                continue;
                            }

                            // The cached ticket moves forward only from CHECKIN with no POS ticket
                            // to ACTIVE. In that case just the POS ticket and status are copied
                            // from the cloud, and every other combination is logged and kept as it
                            // is.
                            if (string.Equals(cachedPatronTicket.quickpay_status, QuickPayStatus.Status(QuickPayStatus.CHECKIN)) &&
                                cachedPatronTicket.posTicket == null &&
                                string.Equals(cloudPatronTicket.quickpay_status, QuickPayStatus.Status(QuickPayStatus.ACTIVE))) {
                                Log.Debug(string.Format(
                                              "Update cached patron ticket data - {0} to the new status - {1}",
                                              cachedPatronTicket, cloudPatronTicket.quickpay_status));

                                cachedPatronTicket.posTicket       = cloudPatronTicket.posTicket;
                                cachedPatronTicket.quickpay_status = cloudPatronTicket.quickpay_status;
                            } else {
                                Log.Debug(string.Format(
                                              "Prevent cached patron ticket from update. \ncloudPatronTicket - {0}\ncachedPatronTicket - {1}",
                                              cloudPatronTicket, cachedPatronTicket));
                            }
                        }
                    } else {
                        // A patron not yet cached is added under the same split-check and filter
                        // rules as the NONE restore above.
                        if(isPosCheckSplit(cloudPatronTicket, patronTicketHash) || filterPatronData(cloudPatronTicket))
                            continue;
                        DataCacheManager.PatronTicketsCache.AddOrUpdate(cloudPatronTicket.venue_quickpay_id,
                                                                        cloudPatronTicket,
                                                                        (key, oldValue) => cloudPatronTicket);
                    }
                }

                // Each cached entry is checked against the whole response with a linear scan.
                foreach (var cachedPatronTicket in DataCacheManager.PatronTicketsCache) {
                    var existsInCloudFlag = false;

                    foreach (dynamic patron in patronsResponse.patrons) {
                        if (patron.quickpay == null
                            || patron.quickpay.status == null
                            || string.IsNullOrWhiteSpace(Convert.ToString(patron.quickpay.id))) {
                            Log.Warn(string.Format("Corrupted data in API response - {0}", patron));
                            continue;
                        }

                        if (string.Equals(cachedPatronTicket.Key, Convert.ToString(patron.quickpay.id))) {
                            existsInCloudFlag = true;

                            break;
                        }
                    }

                    if (!existsInCloudFlag) {
                        Log.Debug(string.Format("Removing cachedPatronTicket, since it's already removed in the cloud - {0}",
                                                cachedPatronTicket.Value));

                        // Removal goes through DataCacheManager rather than touching the cache
                        // directly.
                        DataCacheManager.removePatronTicket(cachedPatronTicket.Value);
                    }
                }
                
                // Only send notification once per refresh
                if (PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.NotifyPatronsChanged)) {
                    // The same UUID is used in the notification and the log line, so the two can
                    // be matched.
                    var uuid = Guid.NewGuid();
                    ProxyManager.responseQueue.Enqueue(new Notification("PROXY_PATRON_UPDATES", uuid, patronsResponse, true));
                    Log.Info($"Queue proxy notification: PROXY_PATRON_UPDATES, UUID: {uuid}");
                }
            }
        }
    }
}
