using MiveZo.Core.Models;
using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace MiveZo.LWBrain
{
    static class DataCacheManager
    {
        internal static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        public static ConcurrentDictionary<string, PatronTicket> PatronTicketsCache = null;
        public static OpenTickets openTickets = new OpenTickets();
        /// <summary>
        /// A plain Dictionary; access is meant to be guarded by discoveredTicketsLock.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.SortedSet<OpenTicket>> discoveredTickets = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.SortedSet<OpenTicket>>();

        public static readonly object discoveredTicketsLock = new object();
        /// <summary>
        /// GetEntryAssembly can return null when not started from a managed entry point, which
        /// would throw here during static initialisation.
        /// </summary>
        public static readonly string VERSION = Assembly.GetEntryAssembly().GetName().Version.ToString();

        // To prevent processing of both patrons and WiFi until POS is authenticated
        // For every pos call there should be a check that pos connection is valid and if
        // not the appropriate error code should be returned
        public static bool posConfigOK = true;

        // To prevent users from WiFi mucking with users from patrons. If posConfigChanged
        // is true then we fetch users from backend database otherwise we fetch it from
        // cache.
        public static bool posConfigChanged = false;

        public static bool forceUpdatePatrons = false;

        /// <summary>
        /// Cache of all users synced from the UAPI-backend. 
        /// This makes it possible to do all authentications even when the UAPI-backend is not reachable.
        /// </summary>
        public static Users users = new Users();

        /// <summary>
        /// Milliseconds: 30000 is 30 s before thread stats start, and CHECK_PERIOD 20000 is a 20 s
        /// interval.
        /// </summary>
        public static int DELAY_BEFORE_START = 30000;
        public static int PREPARATION_PERIOD = 3500;
        public static int CHECK_PERIOD = 20000;

        public static PatronTicket findPatronTicket(string venue_quickpay_id, string patronId)
        {
            return findPatronTicket(venue_quickpay_id, patronId, null);
        }

        /// <summary>
        /// A key equal to venue_quickpay_id wins at once, ignoring patron and statuses. Otherwise
        /// the entry must match patronId, and then either the same non-blank venue_quickpay_id
        /// (filtered by statuses when given) or a blank requested id, which takes the first match
        /// for the patron.
        /// </summary>
        public static PatronTicket findPatronTicket(string venue_quickpay_id, string patronId, params string[] statuses)
        {
            PatronTicket patronTicket = null;
            try
            {
                // Returns null when the cache is not yet created or is empty.
                if (PatronTicketsCache != null && !PatronTicketsCache.IsEmpty)
                {
                    // Enumerating a ConcurrentDictionary does not throw on concurrent changes but
                    // may miss or include entries changed during the scan.
                    foreach (var item in PatronTicketsCache)
                    {
                        //the if-statement is introduced to handle events.
                        if (string.Equals(item.Key, venue_quickpay_id))
                        {
                            patronTicket = item.Value;
                            break;
                        }
                        //the above if-statement is introduced to handle events.
                        else if (string.Equals(item.Value.patronId, patronId))
                        {
                            if (!string.IsNullOrWhiteSpace(venue_quickpay_id) && string.Equals(venue_quickpay_id, item.Value.venue_quickpay_id))
                            {
                                if (statuses == null)
                                {
                                    patronTicket = item.Value;
                                    break;
                                }
                                else
                                {
                                    string quickpay_status = item.Value.quickpay_status;
                                    // statuses is compared by exact string; a null quickpay_status
                                    // matches only a null element in statuses.
                                    int index = Array.IndexOf(statuses, quickpay_status);
                                    if (index > -1)
                                    {
                                        patronTicket = item.Value;
                                        break;
                                    }
                                }
                            }
                            else if (string.IsNullOrWhiteSpace(venue_quickpay_id))
                            {
                                patronTicket = item.Value;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures are logged and null is returned, so callers see a lookup error as "not
                // found".
                Log.Error(exception, exception.Message);
            }

            Log.Debug(string.Format("Found the following PatronTicket in the cache: {0}", patronTicket));

            return patronTicket;
        }

        public static void removePatronTicket(PatronTicket patronTicket)
        {
            try
            {
                PatronTicket removedPatronTicket;
                // Entries are keyed by venue_quickpay_id, so a ticket whose id changed since
                // insertion will not be found here.
                if (PatronTicketsCache.TryRemove(patronTicket.venue_quickpay_id, out removedPatronTicket))
                {
                    Log.Debug(string.Format("patronTicket is removed from cache - {0}", patronTicket));
                }
                else
                {
                    // When removal fails, the ticket is neutralised instead: no POS ticket and
                    // status -1, then written back so later lookups see the reset state.
                    Log.Warn(string.Format("Couldn't remove patron from cache. Reset status and ticketId to prevent further patron processing - {0} ", patronTicket));
                    patronTicket.posTicket = null;
                    patronTicket.quickpay_status = QuickPayStatus.Status(-1);

                    PatronTicketsCache.AddOrUpdate(patronTicket.venue_quickpay_id, patronTicket, (key, oldValue) => patronTicket);
                }
            }
            catch (Exception e)
            {
                Log.Error(e, e.Message);
            }
        }

        public static readonly object LOCK = new object();
        public static TimeSpan posDataLastUpdateTime = default(TimeSpan);
    }
}
