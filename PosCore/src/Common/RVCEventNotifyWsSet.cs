/*
 * Tracks the workstations that share at least one revenue center with the local workstation,
 * keeping for each its service ID, URL, notification status and online flag. Init builds this map
 * from the data store, or from a list given earlier to SetCustomWsList, and can queue a pinger
 * start for each service on the thread pool. State changes from the shared pinger arrive through
 * the event subscribed in the constructor and go to CommsStateChanged. That method updates the
 * matching entry and raises CommunicationsEstablished or CommunicationsLost. The map instance is
 * also the lock for reads and writes, and CompareConfiguration diffs two sets to detect a changed
 * configuration.
 */
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.LES.EGateway.EGatewayClient;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using SimphonyUtilities;
using System;
using System.Collections.Generic;
using System.Threading;

//
// RVCEventNotifyWsSet
//
// Encapsulates a set of WSs attached to a given RVC.  Provides
//   notification, allows async refresh in the background,
//   allows status change notifications
//
// This class is a "base class" that can be specialized attached to different
//    types of notifications.
//
// This class has a reduced DataStore API allowing a simple
//   in-memory implementation in the simulator for PLU only
//

namespace Elmetor.PosCore.Common
{
    public class RvcEventNotifyWsSet : LogHelper
    {
        /// <summary>
        /// Distinct, valid RVC IDs of the local workstation, filled by Init; another workstation
        /// joins the map only if it shares one of these.
        /// </summary>
        private List<RevCtrID> _myWorkstationRVCs = new List<RevCtrID>();
        /// <summary>
        /// Keyed by workstation ID; the dictionary instance itself is the lock object for the
        /// methods below, and Init replaces it with a new instance before locking it.
        /// </summary>
        protected Dictionary<WorkstationID, WorkstationNotifyData> _workstationList = new Dictionary<WorkstationID, WorkstationNotifyData>();
        /// <summary>
        /// Only when this is true before Init runs, and the config flag Debug.DisableEventNotify is
        /// false, does Init queue pinger starts.
        /// </summary>
        public bool ManagesPingers = false;
        /// <summary>
        /// When non-null, Init scans this list instead of every workstation in the data store;
        /// SetCustomWsList fills it and has to run before Init for the list to take effect.
        /// </summary>
        public List<DbWorkstation> mCustomWsList = null;
        private WorkstationID _myWorkstationId;
        /// <summary>
        /// When null, the virtual read methods return empty results instead of querying a data
        /// store.
        /// </summary>
        protected DataStoreClient mDsClient;

        /// <summary>
        /// The pinger event is static, so it keeps this instance reachable and delivering callbacks
        /// until DeInit removes the handler.
        /// </summary>
        public RvcEventNotifyWsSet()
        {
            // Subscribe to the pinger
            EGatewayClient.Pinger.PingerStateChanged += Pinger_PingerStateChanged;
        }

        /// <summary>
        /// Virtual so a subclass can replace how the set is built; completes with true, while
        /// exceptions from data-store reads propagate to the caller.
        /// </summary>
        public virtual bool Init(int thisWsID, DataStoreClient dsClient)
        {
            
            // Simulator overrides this method
            // Initialize database interface
            bool disablePingers = EGatewayEnvironment.Instance.GetBoolConfigValue("Debug.DisableEventNotify", false);

            mDsClient = dsClient;
            _myWorkstationId = new WorkstationID(thisWsID);

            // The local workstation is read first because its RVCs decide which other workstations
            // belong in the set.
            DbWorkstation thisWorkstation = ReadWorkstationByID(_myWorkstationId);
            // A null workstation yields an empty RVC list, which would leave every other
            // workstation out of the map.
            _myWorkstationRVCs = GetWsRvcs(thisWorkstation);

            // We're optimistic that our own WS is initialized and online

            _workstationList = new Dictionary<WorkstationID, WorkstationNotifyData>();

            lock (_workstationList)
            {
                // Read in list of WSs
                if (!_workstationList.ContainsKey(_myWorkstationId))
                {
                    // The local entry starts as Notified on the assumption that it is initialized
                    // and online; IsOnline stays at its default of false until a pinger reports
                    // otherwise.
                    _workstationList[_myWorkstationId] = new WorkstationNotifyData
                    {
                        ServiceID = (int)thisWorkstation.ServiceID,
                        URL = GetServiceUrl((int)thisWorkstation.ServiceID),
                        NotificationStatus = EventNotifyStatus.Notified,
                        LastNotified = DateTime.UtcNow,
                        IsOtherService = thisWorkstation.WkstaSubType == 3
                    };

                    // Start a pinger for our service
                    if (ManagesPingers && disablePingers == false)
                    {
                        // The service ID is boxed into the work-item state, and RunPingerStart
                        // unboxes it; queuing keeps Init from waiting on client creation.
                        ThreadPool.QueueUserWorkItem(PingerStart, (int)thisWorkstation.ServiceID);
                    }
                }

                // Find all other WSs that are a member of our RVC

                // Default to complete DB list
                List<DbWorkstation> wsList = mCustomWsList;
                if (wsList == null)
                {
                    // Without a data-store client this returns an empty list, so the map holds
                    // only the local entry.
                    wsList = ReadAllWorkstations();
                }

                foreach (DbWorkstation ws in wsList)
                {
                    // The local workstation was already added above, so it is skipped here.
                    if (_myWorkstationId != ws.WorkstationID)
                    {
                        foreach (RevCtrID rvcId in GetWsRvcs(ws))
                        {
                            // The ContainsKey test adds a workstation once even when several RVCs
                            // match; for example, with local RVCs {1,2} and a workstation on
                            // {2,1}, RVC 2 adds it and RVC 1 is skipped, so only one pinger start
                            // is queued for it.
                            if ((_myWorkstationRVCs.Contains(rvcId)) && (_workstationList.ContainsKey(ws.WorkstationID) == false))
                            {
                                // Other workstations start as Unknown, since nothing yet confirms
                                // they have been notified.
                                _workstationList[ws.WorkstationID] = new WorkstationNotifyData
                                {
                                    ServiceID = (int)ws.ServiceID,
                                    URL = GetServiceUrl((int)ws.ServiceID),
                                    NotificationStatus = EventNotifyStatus.Unknown,
                                    LastNotified = DateTime.UtcNow,
                                    IsOtherService = ws.WkstaSubType == 3
                                };

                                // Start a pinger for this service
                                if (ManagesPingers && disablePingers == false)
                                {
                                    ThreadPool.QueueUserWorkItem(PingerStart, (int)ws.ServiceID);
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Replaces mCustomWsList with a new list before reading, so the previous custom list is
        /// gone even if a read fails.
        /// </summary>
        public void SetCustomWsList(List<WorkstationID> wsList)
        {
            try
            {
                mCustomWsList = new List<DbWorkstation>();
                foreach (WorkstationID wsId in wsList)
                {
                    // Each ID costs one data-store read; an exception stops the loop, and the
                    // entries read before it stay in the list that Init will use.
                    DbWorkstation ws = ReadWorkstationByID(wsId);
                    // An entry whose read returns null is not added.
                    if (ws != null)
                    {
                        mCustomWsList.Add(ws);
                    }
                }
            }
            catch (Exception ex)
            {
                CoreLogging.LogAlways(string.Format("SetCustomList() exception {0}", ex.Message));
            }
        }

        //
        // If our WS set has been monitoring for changes, we want to know if a global config update has changed
        // our restart policy - clients should still be polling the servers periodically to make sure they
        // are in-sync with the services.  The client should only do a shutdown on services that have been taken
        // off-line.
        //

        public bool CompareConfiguration(RvcEventNotifyWsSet otherWsSet, out string reason)
        {
            // Stays empty when no difference is found; otherwise it holds a text for the first
            // difference seen.
            reason = "";
            // Returned only after an exception, so a failed comparison reports no change.
            bool ret = false;

            try
            {
                // Only this set's map is locked; the other set's map is read directly.
                lock (_workstationList)
                {
                    // Compare the two configurations
                    Dictionary<WorkstationID, WorkstationNotifyData> otherWsList = otherWsSet._workstationList;

                   
                    // Check if number of WSs has changed
                    if (_workstationList.Count != otherWsList.Count)
                    {
                        // Because the counts are equal past this point, finding every local key in
                        // the other map also proves that the other map has no extra keys.
                        reason = string.Format("Number of WSs has changed from {0} to {1}", _workstationList.Count, otherWsList.Count);
                        return true;
                    }

                    // Make sure WS membership has not changed - no WSs added or removed
                    // Check if any service IDs have changed - nor URLs of the services have changed

                    foreach (KeyValuePair<WorkstationID, WorkstationNotifyData> kvp in _workstationList)
                    {
                        var wsId = kvp.Key;

                        var existingValue = kvp.Value;

                        if (otherWsList.ContainsKey(wsId) == false)
                        {
                            reason = string.Format("WS id {0} not in new config", wsId);
                            return true;
                        }

                        // The values are compared in this order, and only the first difference
                        // goes into reason: service ID, URL, the IsOtherService flag, then RVC
                        // membership.
                        var newValue = otherWsList[wsId];

                        if (existingValue.ServiceID != newValue.ServiceID)
                        {
                            reason = string.Format("WS id {0} service id has changed from {1} to {2}", wsId, existingValue.ServiceID, newValue.ServiceID);
                            return true;
                        }

                        if (existingValue.URL != newValue.URL)
                        {
                            reason = string.Format("WS id {0} service URL has changed from {1} to {2}", wsId, existingValue.URL, newValue.URL);
                            return true;
                        }

                        if (existingValue.IsOtherService != newValue.IsOtherService)
                        {
                            reason = string.Format("WS id {0} service IsOtherService has changed from {1} to {2}", wsId, existingValue.IsOtherService, newValue.IsOtherService);
                            return true;
                        }

                        // Also check that this WSs assigned group IDs have not changed
                        string existingGroupInfo = GetWsGroupIdInfo(wsId);
                        // Each side rebuilds its group string through its own data-store access,
                        // so this costs two workstation reads per entry; the strings are sorted
                        // RVC values joined by dashes, for example "3-7".
                        string newGroupInfo = otherWsSet.GetWsGroupIdInfo(wsId);
                        if (existingGroupInfo != newGroupInfo)
                        {
                            reason = string.Format("WS id {0} RVC config has changed from {1} to {2}", wsId, existingGroupInfo, newGroupInfo);
                            return true;
                        }
                    }

                    // No change detected
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The exception message is logged, and control falls through to return false.
                CoreLogging.LogAlways(string.Format("CompareConfiguration() exception {0}", ex.Message));
            }
            return ret;
        }

        /// <summary>
        /// Both handlers receive the workstation ID, the service ID and the UTC time of the change,
        /// and they run on the thread that reported it: a pinger callback or a thread-pool worker.
        /// </summary>
        public event NotificationCommsStateChangeEvent CommunicationsEstablished;
        public event NotificationCommsStateChangeEvent CommunicationsLost;

        /// <summary>
        /// Removes only the pinger handler; the map and its entries are left as they are.
        /// </summary>
        public virtual void DeInit()
        {
            // Unsubscribe from the pinger
            EGatewayClient.Pinger.PingerStateChanged -= Pinger_PingerStateChanged;
        }

        /// <summary>
        /// Runs on a thread-pool thread and passes the boxed service ID unchanged to
        /// RunPingerStart, through the tracker under the name "Pinger".
        /// </summary>
        private void PingerStart(Object o)
        {
            SimphonyUtilities.ThreadTracker.RunThreadPool("Pinger", () => RunPingerStart(o));
        }

        /// <summary>
        /// Gets the client for the service, then compares its Connected flag with the stored
        /// IsOnline of the first entry that has this service ID. A change to online is reported
        /// through CommsStateChanged as DISCONNECTED to CONNECTED. A change to offline only updates
        /// IsOnline and raises no event.
        /// </summary>
        private void RunPingerStart(Object o)
        {
            int serviceId = -1;
            try
            {
                // A state object that is not an int, or a service ID of zero or below, does
                // nothing.
                if (o is int)
                {
                    serviceId = (int)o;
                    if (serviceId > 0)
                    {
                        EGatewayClientWS ws = EGatewayClientAccessor.GetClient(GetServiceUrl(serviceId), serviceId);
                        if (ws != null)
                        {
                            // Zero means no offline-to-online change was found, so nothing is
                            // reported.
                            int serviceIdCommStateChange = 0;

                            lock (_workstationList)
                            {
                                // Update the current state of the communications link to this client
                                // this is treated as a notification

                                foreach (WorkstationID wsKey in _workstationList.Keys)
                                {
                                    if (_workstationList[wsKey].ServiceID == serviceId)
                                    {
                                        WorkstationNotifyData v = _workstationList[wsKey];
                                        
                                        // Did something change ?
                                        if (v.IsOnline != ws.Connected)
                                        {
                                            v.IsOnline = ws.Connected;

                                             // Trigger integrity call
                                            if (v.IsOnline)
                                            {
                                                serviceIdCommStateChange = v.ServiceID;
                                            }
                                        }

                                        // Only the first entry with this service ID is checked,
                                        // even when other workstations share the service.
                                        break;
                                    }
                                }
                            }

                            // Called after the lock is released; CommsStateChanged takes the lock
                            // itself and then raises events without holding it.
                            if (serviceIdCommStateChange > 0)
                            {
                                LogMsg(() => string.Format("PingerStart calling CommsStateChanged {0}", serviceIdCommStateChange));
                                // Passing DISCONNECTED as the old state makes CommsStateChanged
                                // treat this as a crossing into connected and raise
                                // CommunicationsEstablished.
                                CommsStateChanged(serviceIdCommStateChange, EGatewayDefs.EAdvConnState.DISCONNECTED, EGatewayDefs.EAdvConnState.CONNECTED);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // serviceId is still -1 here if the failure happened before the unboxing.
                CoreLogging.LogAlways(string.Format("PingerStart() exception creating pinger for serviceId {0} {1}", serviceId, ex.Message));
            }
        }


        /// <summary>
        /// Receives state changes from every pinger, including services that are not in this set;
        /// for those, CommsStateChanged finds no entry and raises nothing.
        /// </summary>
        void Pinger_PingerStateChanged(PingerStats stats)
        {
            if ((stats != null) && (stats.ServiceId > 0))
            {
                // Process as if it came from the client
                CommsStateChanged(stats.ServiceId,
                    (EGatewayDefs.EAdvConnState)stats.PreviousConnectionState,
                    (EGatewayDefs.EAdvConnState)stats.ConnectionState);
            }
        }
      
        /// <summary>
        /// Virtual; every state at or above CONNECTED in the enum's numeric order counts as online,
        /// and every state below it counts as offline.
        /// </summary>
        protected virtual void CommsStateChanged(long serviceId,
            EGatewayDefs.EAdvConnState oldState, EGatewayDefs.EAdvConnState newState)
        {
            if (_workstationList == null)
            {
                return;
            }
            try
            {
                int stateChangedWsId = 0;
                DateTime utcEventTime = DateTime.UtcNow;

                lock (_workstationList)
                {
                    foreach (WorkstationID wsId in _workstationList.Keys)
                    {
                        WorkstationNotifyData v = _workstationList[wsId];

                        if (v.ServiceID == serviceId)
                        {
                            // Set on every call for the matching entry, even when the state is on
                            // the same side of CONNECTED as before.
                            v.IsOnline = (newState >= EGatewayDefs.EAdvConnState.CONNECTED);

                            // Changed to offline
                            if (newState < EGatewayDefs.EAdvConnState.CONNECTED)
                            {
                                LogMsg(() => string.Format("WS id {0} commstate now OFFLINE", wsId));
                                // If this service goes off-line - other WSs need to reconnect
                                v.NotificationStatus = EventNotifyStatus.NotNotified;
                            }
                            else
                            {
                                LogMsg(() => string.Format("$$$$$$$$ WS id {0} commstate now ONLINE $$$$$$$$", wsId));
                            }

                            // The first matching workstation ID is the one reported to the events.
                            // If no workstation matches, the ID stays 0 and no event fires.
                            stateChangedWsId = wsId.Value;

                            // Only the first entry with this service ID is updated and reported;
                            // later entries sharing the service keep their old state.
                            break;
                        }
                    }
                }
                
                // We want to know if either communications established or lost
                if ((CommunicationsEstablished == null) && (CommunicationsLost == null))
                {
                    // With no subscribers, the map update above still applies; only event dispatch
                    // is skipped.
                    return;
                }

                // A workstation ID of zero or below, or no matching entry, means no event is
                // raised.
                if (stateChangedWsId > 0)
                {
                    // Events fire only when the state crosses the CONNECTED boundary; for example,
                    // DISCONNECTED to DISCONNECTED updates the entry but raises neither event.
                    if ((oldState < EGatewayDefs.EAdvConnState.CONNECTED) && (newState >= EGatewayDefs.EAdvConnState.CONNECTED))
                    {
                        if (CommunicationsEstablished != null)
                        {
                            LogMsg(() => string.Format("$$$$$$$$ Calling CommunicationsEstablished $$$$$$$$ stateChangedWsId {0} serviceId {1}",
                                stateChangedWsId, serviceId));
                            CommunicationsEstablished(new WorkstationID(stateChangedWsId), serviceId, utcEventTime);
                        }
                    }
                    else if ((oldState >= EGatewayDefs.EAdvConnState.CONNECTED) && (newState < EGatewayDefs.EAdvConnState.CONNECTED))
                    {
                        if (CommunicationsLost != null)
                        {
                            LogMsg(() => string.Format("Calling CommunicationsLost stateChangedWsId {0} serviceId {1}",
                                stateChangedWsId, serviceId));
                            CommunicationsLost(new WorkstationID(stateChangedWsId), serviceId, utcEventTime);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with their full text and not rethrown; this includes
                // exceptions thrown by event handlers.
                CoreLogging.LogAlways(string.Format("CommsStateChanged exception {0}", ex));
            }
        }

        /// <summary>
        /// Builds a new dictionary, so callers can iterate it without holding the lock; the result
        /// is empty when no entry has status s.
        /// </summary>
        public Dictionary<WorkstationID, DateTime> GetWorkstationListWithSpecifiedState(EventNotifyStatus s)
        {
            Dictionary<WorkstationID, DateTime> completedWorkstationList = new Dictionary<WorkstationID, DateTime>();
            lock (_workstationList)
            {
                foreach (WorkstationID wsKey in _workstationList.Keys)
                {
                    if (_workstationList[wsKey].NotificationStatus == s)
                    {
                        completedWorkstationList.Add(wsKey, _workstationList[wsKey].LastNotified);
                    }
                }
            }
            return completedWorkstationList;
        }

        /// <summary>
        /// Returns a copy of the keys in dictionary enumeration order; later changes to the map
        /// don't affect it.
        /// </summary>
        public List<WorkstationID> GetWorkstationList()
        {
            List<WorkstationID> workstationList = new List<WorkstationID>();
            lock (_workstationList)
            {
                foreach (WorkstationID wsKey in _workstationList.Keys)
                {
                    workstationList.Add(wsKey);
                }
            }
            return workstationList;
        }

        /// <summary>
        /// LastNotified is refreshed only when the status becomes Notified, and other statuses keep
        /// the earlier time; an unknown ID is logged and not added.
        /// </summary>
        public void SetNotificationStatus(WorkstationID wsID, EventNotifyStatus status)
        {
            lock (_workstationList)
            {
                WorkstationNotifyData v = null;
                if (_workstationList.TryGetValue(wsID, out v))
                {
                    LogMsg(() => string.Format("Setting notify status for {0} to {1}", wsID, status));
                    v.NotificationStatus = status;
                    if (status == EventNotifyStatus.Notified)
                    {
                        v.LastNotified = DateTime.UtcNow;
                    }
                }
                else
                {
                    LogAlways(string.Format("Could not find {0} to set status to {1}", wsID, status));
                }
            }
        }

        /// <summary>
        /// An unknown ID returns Unknown, which matches an entry whose status is Unknown; the log
        /// line is the only difference.
        /// </summary>
        public EventNotifyStatus GetNotificationStatus(WorkstationID wsID)
        {
            lock (_workstationList)
            {
                WorkstationNotifyData v = null;
                if (_workstationList.TryGetValue(wsID, out v))
                {
                    return v.NotificationStatus;
                }
            }
            LogAlways(string.Format("Could not find {0} to get notification status", wsID));
            return EventNotifyStatus.Unknown;
        }

        /// <summary>
        /// Returns false both for an unknown ID and for an entry whose flag is false.
        /// </summary>
        public bool IsOtherService(int wsID)
        {
            WorkstationID ws = new WorkstationID(wsID);
            lock (_workstationList)
            {
                WorkstationNotifyData v = null;
                if (_workstationList.TryGetValue(ws, out v))
                {
                    return v.IsOtherService;
                }
            }
            return false;
        }

        /// <summary>
        /// serviceID is 0 when the workstation is not in the set, and the return value tells the
        /// two cases apart.
        /// </summary>
        public bool GetWorkstationServiceId(int wsID, out int serviceID)
        {
            WorkstationID ws = new WorkstationID(wsID);
            serviceID = 0;

            lock (_workstationList)
            {
                WorkstationNotifyData v = null;
                if (_workstationList.TryGetValue(ws, out v))
                {
                    serviceID = v.ServiceID;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// An unknown ID is logged at debug level and reported as offline.
        /// </summary>
        public bool IsWorkstationOnline(int wsID)
        {
            WorkstationID ws = new WorkstationID(wsID);
            lock (_workstationList)
            {
                WorkstationNotifyData v = null;
                if (_workstationList.TryGetValue(ws, out v))
                {
                    return v.IsOnline;
                }
            }
            Log(ELogLevel.LOG_DEBUG, string.Format("Could not find {0} to get online status", wsID), ErrorCode.EG_OK);
            return false;
        }

        /// <summary>
        /// Asks the pinger to mark the service up, using the stored URL and service ID; IsOnline is
        /// not changed here, only in CommsStateChanged and RunPingerStart.
        /// </summary>
        public void SetWorkstationOnline(int wsID)
        {
            WorkstationID wsServiceID = new WorkstationID(wsID);
            lock (_workstationList)
            {
                WorkstationNotifyData v = null;
                if (_workstationList.TryGetValue(wsServiceID, out v))
                {
                    bool wasDown;
                    // The pinger call happens while the map lock is held.
                    if (!EGatewayClient.Pinger.SetPingerToUp(v.URL,v.ServiceID, out wasDown))
                    {
                        LogAlways(string.Format("Pinger failed to set WS {0} online", wsID));
                    }
                    else
                    {
                        LogMsg(() => string.Format("Set WS {0} online wasDown {1}",  wsID, wasDown));
                    }
                }
                else
                {
                    LogAlways(string.Format("Could not find WS {0} to set online", wsID));
                }
            }
        }


        // Typically done after we connect to a server to reset notification status
        public void ResetAllWsStatus()
        {
            // Entries in NotNotified keep their status and time, and all others become Unknown;
            // the local entry is then forced to Notified. Example: {local Notified, A Notified, B
            // NotNotified} becomes {local Notified, A Unknown, B NotNotified}.
            lock (_workstationList)
            {
                foreach (KeyValuePair<WorkstationID, WorkstationNotifyData> kvp in _workstationList)
                {
                    if (kvp.Value.NotificationStatus != EventNotifyStatus.NotNotified)
                    {
                        LogMsg(() => string.Format("Setting WS id {0} to Unknown", kvp.Key));
                        kvp.Value.NotificationStatus = EventNotifyStatus.Unknown;
                        kvp.Value.LastNotified = DateTime.UtcNow;
                    }
                    else
                    {
                        LogMsg(() => string.Format("WS id {0} is already not NotNotified", kvp.Key));
                    }
                }
                WorkstationNotifyData v = null;
                // Runs after the loop so that the local workstation ends as Notified even though
                // the loop set it to Unknown.
                if (_workstationList.TryGetValue(_myWorkstationId, out v))
                {
                    LogMsg(() => string.Format("Setting my WS id {0} to Notified", _myWorkstationId));
                    v.NotificationStatus = EventNotifyStatus.Notified;
                    v.LastNotified = DateTime.UtcNow;
                }
            }
        }

        public void LogWsSetConfig()
        {
            try
            {
                lock (_workstationList)
                {
                    foreach (KeyValuePair<WorkstationID, WorkstationNotifyData> kvp in _workstationList)
                    {
                        // Logs one line per entry with its identity fields only; notification
                        // status and online state are not included.
                        LogAlways(string.Format("WS id {0}: Service id {1} URL {2} OtherService {3}", kvp.Key, kvp.Value.ServiceID, kvp.Value.URL, kvp.Value.IsOtherService));
                    }
                }
            }
            catch (Exception ex)
            {
                LogAlways("LogWsSetConfig", ex);
            }
        }

        /// <summary>
        /// Logs the removal even when the ID is absent; nothing here touches pingers, so later
        /// events for that service are ignored unless another entry shares it.
        /// </summary>
        public void RemoveWs(WorkstationID wsID)
        {
            lock (_workstationList)
            {
                LogAlways(string.Format("Removing WS {0}", wsID));
                if (_workstationList.ContainsKey(wsID))
                {
                    _workstationList.Remove(wsID);
                }
            }
        }

        #region Access to database

        /// <summary>
        /// Returns the live list, not a copy; Init replaces this list each time it runs.
        /// </summary>
        public List<RevCtrID> MyWorkstationsRVCs
        {
            get { return _myWorkstationRVCs; }
        }

        /// <summary>
        /// Drops invalid RVC IDs and duplicates, keeping the first-seen order; a null workstation
        /// gives an empty list.
        /// </summary>
        protected List<RevCtrID> GetWsRvcs(DbWorkstation ws)
        {
            List<RevCtrID> wsRvcs = new List<RevCtrID>();
            if (ws == null)
            {
                return wsRvcs;
            }

            foreach (DbRevCtrTouchscreen rvc in ws.RevenueCenters)
            {
                // In V1.x, the DM allowed invalid RVCs in a group, so we should only
                // add valid RVC IDs

                if ((rvc.RevCtrID.Valid) && (wsRvcs.Contains(rvc.RevCtrID)==false))
                {
                    wsRvcs.Add(rvc.RevCtrID);
                }
            }
            return wsRvcs;
        }

        /// <summary>
        /// Same string as the two-argument overload, with the RVC list discarded.
        /// </summary>
        protected string GetWsGroupIdInfo(WorkstationID wsId)
        {
            List<RevCtrID> wsRvcs;
            return GetWsGroupIdInfo(wsId, out wsRvcs);
        }

        /// <summary>
        /// Returns an empty string when the workstation has no valid RVCs or when an exception is
        /// caught; wsRvcs stays null if the read throws before it is assigned.
        /// </summary>
        protected string GetWsGroupIdInfo(WorkstationID wsId, out List<RevCtrID> wsRvcs)
        {
            string groupId = "";
            wsRvcs = null;
            try
            {
                DbWorkstation ws = ReadWorkstationByID(wsId);

                wsRvcs = GetWsRvcs(ws);
                if (wsRvcs.Count == 0)
                {
                    LogAlways(string.Format("WS id {0} has no RVCs assigned !", wsId));
                    return groupId;
                }

                // Sort connected RVCs - this is to enable constructing a string that is the same regardless
                // of what order the RVCs were assigned to the WS in DM.  This string is used in comparing
                // the configuration of two different service WS objects
                wsRvcs.Sort(delegate(RevCtrID x, RevCtrID y)
                { return x.Value.CompareTo(y.Value); });

                // Values equal to the previous one are skipped, although GetWsRvcs has already
                // removed duplicates; for example, RVCs assigned as 7 and 3 sort to 3, 7 and give
                // "3-7".
                int lastWsInGroup = -1;
                for (int i = 0; i < wsRvcs.Count; i++)
                {
                    if (i > 0)
                    {
                        groupId += "-";
                    }

                    if (wsRvcs[i].Value != lastWsInGroup)
                    {
                        groupId += wsRvcs[i].Value;
                    }
                    lastWsInGroup = wsRvcs[i].Value;
                }
            }
            catch (Exception ex)
            {
                LogAlways("GetWsGroupIdInfo exception", ex);
            }

            return groupId;
        }

        /// <summary>
        /// Virtual for the simulator; without a client it returns a new default DbWorkstation
        /// rather than null.
        /// </summary>
        protected virtual DbWorkstation ReadWorkstationByID(WorkstationID wsID)
        {
            if (mDsClient != null)
            {
                return mDsClient.ReadWorkstationByID(wsID);
            }
            //
            // Simulator
            //
            return new DbWorkstation();
        }

        /// <summary>
        /// Without a client this returns an empty list, so only workstations from mCustomWsList can
        /// join the set.
        /// </summary>
        protected virtual List<DbWorkstation> ReadAllWorkstations()
        {
            if (mDsClient != null)
            {
                return mDsClient.ReadAllWorkstations();
            }
            // Simulator
            return new List<DbWorkstation>();
        }

        /// <summary>
        /// Without a client every service gets an empty URL.
        /// </summary>
        protected virtual string GetServiceUrl(int serviceID)
        {
            if (mDsClient != null)
            {
                return mDsClient.GetServiceUrl(new ServiceID(serviceID));
            }

            return "";
        }

        #endregion


        #region Client EGateway Interface

        /// <summary>
        /// Each GetClient overload resolves the service URL through GetServiceUrl and then asks the
        /// accessor for the client of that URL and service ID.
        /// </summary>
        public EGatewayClientWS GetClientForService(int serviceID)
        {
            return GetClient(new ServiceID(serviceID));
        }

        public EGatewayClientWS GetClient(ServiceID serviceID)
        {
            return EGatewayClientAccessor.GetClient(GetServiceUrl((int)serviceID),
                (int)serviceID);
        }

        public EGatewayClientWS GetClient(ServiceID serviceID, bool doNotStart, out bool initialized)
        {
            return EGatewayClientAccessor.GetClient(GetServiceUrl((int)serviceID),
                (int)serviceID, doNotStart, out initialized);
        }

        public EGatewayClientWS GetClient(WorkstationID wsID)
        {
            bool initialized;
            return GetClient(wsID, false, out initialized);
        }

        /// <summary>
        /// Resolves the workstation's service through a data-store read; when the read returns
        /// null, the result is null and initialized stays false.
        /// </summary>
        public EGatewayClientWS GetClient(WorkstationID wsID, bool doNotStart, out bool initialized)
        {
            initialized = false;
            DbWorkstation ws = ReadWorkstationByID(wsID);
            if (ws != null)
            {
                return GetClient(ws.ServiceID, doNotStart, out initialized);
            }

            return null;
        }

        public EGatewayClientWS GetClient(long wsID)
        {
            // The long ID is cast to int unchecked, so values outside the int range wrap.
            WorkstationID wsService = new WorkstationID((int)wsID);
            return GetClient(wsService);
        }

        #endregion
    }

    /// <summary>
    /// A reference type, so the methods above change an entry in place through the reference they
    /// get from the map, while holding the set's lock.
    /// </summary>
    public class WorkstationNotifyData
    {
        public int ServiceID;
        public string URL;
        public EventNotifyStatus NotificationStatus;
        public DateTime LastNotified;
        /// <summary>
        /// False by default, until a pinger check or a comms state change sets it.
        /// </summary>
        public bool IsOnline;      // Persisted state of the WS
        public bool IsOtherService = false;     // IsOtherService (only present to allow
                                                // different handling of special case)
    }
}
