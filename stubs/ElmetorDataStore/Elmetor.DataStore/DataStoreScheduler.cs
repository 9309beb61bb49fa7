// Stand-in for the vendor's data-store scheduler: runs the named handlers of scheduled events and tells listeners when one ends.
using System;
using System.Collections.Generic;
using SimphonyUtilities.Settings;

namespace Elmetor.DataStore
{
    public class DataStoreScheduler
    {
        private Dictionary<string, Delegate> _handlers = new Dictionary<string, Delegate>();

        public event RunGenericHandler OnDataStoreSchedulerEventEnd;

        public DatabaseSettings DbSettings { get; private set; }
        public int ServiceID { get; private set; }
        public int DaysAhead { get; private set; }

        /// <summary>Keeps the event handlers by event name; there is no schedule table in the stand-in store, so no event fires by time.</summary>
        public void StartScheduler(DatabaseSettings settings, int serviceID, int daysAhead, Dictionary<string, Delegate> handlers)
        {
            DbSettings = settings;
            ServiceID = serviceID;
            DaysAhead = daysAhead;
            _handlers = handlers;
        }

        /// <summary>Reloaded content may change the schedule; the stand-in has none to re-read.</summary>
        public void OnRefreshContent(object source, SubscribeFileEventArgs args)
        {
        }
    }
}
