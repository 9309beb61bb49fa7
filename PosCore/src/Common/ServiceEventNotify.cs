/*
 * Sends event notifications to other services and retries the ones that fail. RaiseEvent records
 * the destination service, serializes the event into a datagram and queues a ServiceNotifyJob.
 * That job sends the datagram synchronously and marks the service Notified or NotNotified in a
 * shared per-service status map. ServiceNotificationJobs keeps each queued job keyed by source id
 * and destination service. The ServiceNotifyRescheduleJob that Init queues calls RescheduleJobs,
 * which counts down each failed job's backoff and requeues the job when the count runs out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

using Elmetor.LES.EGateway;
using Elmetor.LES.EGateway.EGatewayClient;
using Elmetor.LES.EGateway.Handlers;
using Elmetor.LES.EGateway.EGatewayDB;
using Elmetor.LES.EGateway.EGatewayDB.TransSerialize.Round2;
using Elmetor.LES.MWS.SystemServices.Jobs;
using Elmetor.PosCore.DataStore;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using DbKey = Elmetor.PosCore.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Common
{
    /// <summary>
    /// Holds the per-service notification status and the job registry. The nested job classes call
    /// back into its logging and status methods.
    /// </summary>
    public class ServiceEventNotify : Elmetor.EGatewayHandlerCommon.LogHelper
    {
        /// <summary>
        /// Source of service URLs; it is null until Init, and while it is null GetServiceUrl
        /// returns an empty string.
        /// </summary>
        private DataStoreClient mDsClient;
        private int mMyServiceID;
        /// <summary>
        /// Notification status per destination service, guarded by locking on itself. Init replaces
        /// it with an empty map, so entries and their looked-up URLs do not survive
        /// re-initialisation.
        /// </summary>
        private Dictionary<DbKey.ServiceID, ServiceNotifyData> _serviceList = new Dictionary<ServiceID, ServiceNotifyData>();

        /// <summary>
        /// Set by RaiseEvent while it works. While it is true, RescheduleJobs skips its whole pass
        /// rather than requeuing anything.
        /// </summary>
        private bool SuspendReschedule;
        /// <summary>
        /// Created once in the constructor, not in Init, so the job registry survives
        /// re-initialisation. RaiseEvent also uses it as its lock object.
        /// </summary>
        private ServiceNotificationJobs NotificationJobs;

        /// <summary>
        /// Scratch outputs of CreateNewRequest, which RaiseEvent reads straight after. Both steps
        /// run under the NotificationJobs lock, so concurrent raises cannot interleave these
        /// values.
        /// </summary>
        private NetDatagram DgToSend;
        private EventNotifyBase EventToSend;

        /// <summary>
        /// Kept so a later Init can cancel the previous reschedule job before queuing a new one.
        /// </summary>
        private JobQueueItem RescheduleJob;

        /// <summary>
        /// True when the Debug.DisableEventNotify setting is exactly "true". In that case no
        /// reschedule job is queued and both CancelCurrentEvent overloads do nothing, though
        /// RaiseEvent still queues a first send attempt.
        /// </summary>
        private bool _debugDisableEventNotify;

        /// <summary>
        /// Per-destination record. NotificationStatus is reset to Unknown at raise time and becomes
        /// Notified or NotNotified after each send attempt.
        /// </summary>
        public class ServiceNotifyData
        {
            public int ServiceID;
            public string URL;
            public EventNotifyStatus NotificationStatus;
            public DateTime LastNotified;
        }

        public ServiceEventNotify()
            : base()
        {
            LogContext = "Events";
            LogZone = "Events";
            NotificationJobs = new ServiceNotificationJobs(this);
        }

        /// <summary>
        /// Can be called more than once. It cancels any earlier reschedule job, rebinds the data
        /// store client and clears the status map, but leaves queued jobs and the job registry
        /// alone. It always returns true.
        /// </summary>
        public bool Init(int myId, DataStoreClient dsClient)
        {
            _debugDisableEventNotify = (EGatewayEnvironment.Instance.GetConfigValue("Debug.DisableEventNotify", "false") == "true");
            
            if (RescheduleJob != null)
            {
                JobProcessor.CancelJob(RescheduleJob);
            }
            if (!_debugDisableEventNotify)
            {
                // The reschedule job is the only thing that requeues failed jobs, so with the
                // debug flag set a failed send is never retried.
                RescheduleJob = JobProcessor.QueueJob(new ServiceNotifyRescheduleJob(this));
            }
            mDsClient = dsClient;
            mMyServiceID = myId;
                                    
            _serviceList = new Dictionary<ServiceID, ServiceNotifyData>();

            return true;
        }

        /// <summary>
        /// The steps run in this order because SetNotificationStatus only acts on a service that
        /// AddService has already recorded, and QueueJob reads the datagram and event that
        /// CreateNewRequest has just stored. Resetting the status to Unknown also keeps
        /// RescheduleJobs from requeuing older failed jobs for this service until the new job
        /// reports. Exceptions are logged and swallowed, so callers get no failure signal.
        /// </summary>
        public void RaiseEvent(DbKey.ServiceID serviceId, EventNotifyBase evt)
        {
            SuspendReschedule = true;
            try
            {
                lock (NotificationJobs)
                {
                    LogMsg(() =>
                        { return String.Format("Raising event {0} to Service {1}", evt.ToString(), serviceId); }
                    );
                    AddService(serviceId);
                    SetNotificationStatus(serviceId, EventNotifyStatus.Unknown);
                    CreateNewRequest(evt);
                    // Registering replaces any earlier registry entry for the same source id and
                    // destination, so only the newest job is tracked for rescheduling and
                    // cancelling.
                    QueueJob(serviceId, DgToSend, EventToSend.SourceID, EventToSend.EventID, EventNotifyStatus.Unknown);
                }
            }
            catch (Exception e)
            {
                CoreLogging.LogAlways(String.Format("RaiseEvent - service id, exception {0}", e));
            }
            finally
            {
                SuspendReschedule = false;
            }
        }

        /// <summary>
        /// Returns Unknown, with a log line, for a service that no RaiseEvent has recorded since
        /// the last Init. RescheduleJobs therefore leaves jobs for such services alone.
        /// </summary>
        public EventNotifyStatus GetNotificationStatus(ServiceID sID)
        {
            lock (_serviceList)
            {
                ServiceNotifyData data = null;
                if (_serviceList.TryGetValue(sID, out data))
                {
                    return data.NotificationStatus;
                }
            }
            LogAlways(String.Format("Could not find service {0} to get notification status", sID));
            return EventNotifyStatus.Unknown;
        }

        private void AddService(ServiceID serviceID)
        {
            // Called under the NotificationJobs lock and takes the _serviceList lock that the status
            // methods take. An existing entry keeps its URL; it is looked up once on first use.
            lock (_serviceList)
            {
                if (!_serviceList.ContainsKey(serviceID))
                {
                    _serviceList[serviceID] = new ServiceNotifyData
                    {
                        ServiceID = serviceID.Value,  
                        URL = GetServiceUrl(serviceID.Value),
                        NotificationStatus = EventNotifyStatus.Unknown,
                        LastNotified = DateTime.UtcNow
                    };
                }
            }
        }

        /// <summary>
        /// Missing services are only logged. LastNotified changes only on a Notified status, so it
        /// records the last success rather than the last attempt.
        /// </summary>
        private void SetNotificationStatus(ServiceID sID, EventNotifyStatus status)
        {
            lock (_serviceList)
            {
                ServiceNotifyData data = null;
                if (_serviceList.TryGetValue(sID, out data))
                {
                    LogMsg(() =>
                        { return String.Format("Setting notify status for service {0} to {1}", sID, status); }
                    );
                    data.NotificationStatus = status;
                    if (status == EventNotifyStatus.Notified)
                    {
                        data.LastNotified = DateTime.UtcNow;
                    }
                }
                else
                {
                    LogAlways(String.Format("Could not find service {0} to set status to {1}", sID, status));
                }
            }
        }


        /// <summary>
        /// Wraps the event in a request, serializes it, and keeps both the event and the resulting
        /// datagram in fields for the caller.
        /// </summary>
        private void CreateNewRequest(EventNotifyBase evt)
        {
            EventNotifyRequest req = new EventNotifyRequest(evt, null);
            EventToSend = evt;
            using (MemoryStream ms = new MemoryStream(500))
            {
                req.Serialize(ms);

                // The length passed is ms.Position, so only the serialized bytes count and not the
                // spare capacity of the array that GetBuffer returns. The capacity of 500 is just
                // a starting size that the stream grows past if needed.
                DgToSend = new NetDatagram(8033, 1,
                    (EGatewayDefs.EServiceClass)8, ms.GetBuffer(), 0, (int)ms.Position, 20);
            }

            LogMsg(() => { return String.Format("Created new service event {0} Seq {1}", EventToSend.ToString(), DgToSend.mSeqNumber); });
        }

        /// <summary>
        /// The status argument appears only in the log line. The job is registered before it is
        /// queued, so the registry already knows it when it first runs or is cancelled.
        /// </summary>
        private void QueueJob(DbKey.ServiceID serviceId, NetDatagram dgToSend, long sender, string eventId, EventNotifyStatus status)
        {
            ServiceNotifyJob jb = new ServiceNotifyJob(this, serviceId, dgToSend, sender, eventId);
            LogMsg(() => { return string.Format("Queuing service event to {0} status {1} job {2}", serviceId, status, jb.ToString()); });
            NotificationJobs.AddJob(sender, serviceId, jb);
            JobProcessor.QueueJobWithMaxActiveJobLimit(jb);
        }

        /// <summary>
        /// Cancels the unfinished jobs for one source id and always returns true.
        /// </summary>
        public bool CancelCurrentEvent(long sourceId)
        {
            if (_debugDisableEventNotify)
            {
                return true;
            }
            NotificationJobs.CancelJobs(sourceId);
            return true;
        }

        /// <summary>
        /// Cancels the unfinished jobs for every source id and always returns true.
        /// </summary>
        public bool CancelCurrentEvent()
        {
            if (_debugDisableEventNotify)
            {
                return true;
            }
            NotificationJobs.CancelAllJobs();
            return true;
        }

        /// <summary>
        /// Virtual so a subclass can supply URLs another way. Without a data store client it
        /// returns an empty string.
        /// </summary>
        protected virtual string GetServiceUrl(int serviceID)
        {
            if (mDsClient != null)
            {
                return mDsClient.GetServiceUrl(new ServiceID(serviceID));
            }

            return "";
        }
        
        /// <summary>
        /// little helper function that creates a ws  or "soap client"  instance pointing to a specified elmetor service type
        /// </summary>        
        public EGatewayClientWS GetClient(DbKey.ServiceID serviceID)
        {
            // Notify treats a null result from this call as a fatal error for the job.
            return EGatewayClientAccessor.GetClient(GetServiceUrl((int)serviceID), (int)serviceID);
        }              
  
        /// <summary>
        /// One event sent to one destination. RescheduleJobs requeues the same instance after
        /// failures, so iFailureCount keeps growing across attempts and drives the backoff.
        /// </summary>
        class ServiceNotifyJob : Job
        {
            /// <summary>
            /// Set at the end of every Run. RescheduleJobs only looks at finished jobs and clears
            /// this flag before requeuing, and cancellation skips finished jobs.
            /// </summary>
            internal bool bFinished;
            /// <summary>
            /// Set only when no client can be obtained. RescheduleJobs then drops the job instead
            /// of retrying it.
            /// </summary>
            internal bool bFatalError = false;
            internal int iFailureCount = 0;
            /// <summary>
            /// The number of reschedule passes left before this job is requeued; see the countdown
            /// in RescheduleJobs.
            /// </summary>
            internal int iRescheduleAttempt = 0;
            internal DbKey.ServiceID DestServiceId;

            private ServiceEventNotify ServiceEventSet;
            private NetDatagram DgToSend;
            private string sEventId = "";
            /// <summary>
            /// Created on the first failure, seeded from the tick count, and reused on later
            /// failures of this job.
            /// </summary>
            private Random random = null;
            private long iSender;


            public ServiceNotifyJob(ServiceEventNotify serviceSet, ServiceID destId, NetDatagram dgToSend, long sender, string eventID) : base(null)
            {
                DestServiceId = destId;
                DgToSend = dgToSend;
                ServiceEventSet = serviceSet;
                iSender = sender;
                sEventId = eventID;
            }

            /// <summary>
            /// Any exception from Notify counts as a failure. bFinished is set on every path, so a
            /// job that has run is always eligible for the reschedule check.
            /// </summary>
            public override void Run()
            {

                bool res = false;
                try
                {
                    ServiceEventSet.LogMsg(() => { return String.Format("Service Event running {0}", ToString()); });
                    if (Notify())
                    {
                        ServiceEventSet.LogMsg(() => { return String.Format("Service Event notified {0}", ToString()); });
                        ServiceEventSet.SetNotificationStatus(DestServiceId, EventNotifyStatus.Notified);
                        res = true;
                    }
                    else
                    {
                        ServiceEventSet.LogMsg(() => { return String.Format("Service Event not notified {0}", ToString()); });
                    }
                }
                catch (Exception ex)
                {
                    ServiceEventSet.LogAlways(String.Format("Service Event notify exception {0} {1}", ToString(), ex));
                }
                if (res == false)
                {

                    if (random == null)
                    {
                        random = new Random(Environment.TickCount);
                    }

                    ServiceEventSet.SetNotificationStatus(DestServiceId, EventNotifyStatus.NotNotified);

                    // Random.Next excludes its upper bound, so the wait grows with failures and
                    // then caps. The first failure gives Next(1, 3), which is 1 or 2 passes; the
                    // third gives Next(1, 5), 1 to 4 passes; from the eighth on it stays at
                    // Next(1, 10), 1 to 9 passes.
                    this.iRescheduleAttempt = random.Next(1, 2 + Math.Min(8, ++iFailureCount));
                    ServiceEventSet.LogMsg(() => { return String.Format("Service Event reschedule iRescheduleAttempt {0} iFailureCount {1} {2}", iRescheduleAttempt, iFailureCount, ToString()); });
                }

                this.bFinished = true;
            }

            /// <summary>
            /// Returns true only when the send succeeds and the deserialized response reports
            /// Notified. A null client is fatal. A disconnected client, a non-zero return code, a
            /// missing response body or any other status is an ordinary failure that is retried
            /// later.
            /// </summary>
            private bool Notify()
            {

                EGatewayClientWS egc = ServiceEventSet.GetClient(DestServiceId);
                if (egc == null)
                {
                    ServiceEventSet.LogMsg(() => { return String.Format("Service Event Notify failed - no egc {0}", this.ToString()); });
                    this.bFatalError = true;
                    return false;
                }

                // if we are not connected try it on the next pass
                if (egc.Connected == false)
                {
                    ServiceEventSet.LogMsg(() => { return String.Format("Service Event Notify failed - not connected {0}", this.ToString()); });
                    return false;
                }                

                NetDatagram rspDg = null;
                EGatewayDefs.EGatewayRC rc = egc.SendSyncRequest(DgToSend, out rspDg, false);

                if (rc == 0)
                {
                    if (rspDg != null && rspDg.mData != null)
                    {
                        // Reads only the response bytes, mLength of them starting at mOffset, out
                        // of the datagram's data array.
                        using (MemoryStream ms = new MemoryStream(rspDg.mData, rspDg.mOffset, rspDg.mLength))
                        {
                            EventNotifyResponse rsp = new EventNotifyResponse(EventNotifyStatus.Unknown);
                            rsp.Deserialize(ms);

                            if (rsp.Status == EventNotifyStatus.Notified)
                            {
                                ServiceEventSet.LogMsg(() => { return String.Format("Service Event Notify success {0}", this.ToString()); });
                                return true;
                            }
                            else
                            {
                                ServiceEventSet.LogMsg(() => { return String.Format("Service Event Notify failed - bad rsp {0} {1}", rsp.Status, this.ToString()); });
                                return false;
                            }
                        }
                    }
                    else
                    {
                        ServiceEventSet.LogMsg(() => { return String.Format("Service Event Notify failed - no rsp {0}", this.ToString()); });
                    }
                }
                else
                {
                    ServiceEventSet.LogMsg(() => { return String.Format("Service Event Notify failed - bad send {0} {1}", rc, this.ToString()); });
                }

                // retry again next loop
                return false;

            }

            /// <summary>
            /// Called from log lines and catch blocks, so any exception while formatting becomes
            /// the returned text instead of escaping.
            /// </summary>
            public override string ToString()
            {
                try
                {
                    StringBuilder sb = new StringBuilder(100);

                    sb.Append(" Dst:").Append((int)DestServiceId);
                    sb.Append(" ").Append(sEventId);
                    sb.Append(" Seq:").Append(DgToSend.mSeqNumber);
                    sb.Append(" Src:").Append(iSender);

                    return sb.ToString();
                }
                catch (Exception e)
                {
                    return e.Message;
                }
            }
        }

        /// <summary>
        /// Drives retries: each run hands the work to ServiceNotificationJobs.RescheduleJobs.
        /// </summary>
        class ServiceNotifyRescheduleJob : Job
        {
            private ServiceEventNotify ServiceSet;

            private bool mbDisableEventNotifyRetransmission;

            public ServiceNotifyRescheduleJob(ServiceEventNotify serviceSet) : base(serviceSet, 5000, 5000)
            {
                ServiceSet = serviceSet;
                mbDisableEventNotifyRetransmission = false;
                // The setting is read once at construction, so a change takes effect only when
                // Init queues a new reschedule job.
                if (Elmetor.LES.MWS.Utils.AppSettings.GetInstance().GetValue(SimphonyUtilities.Common.AppSettingsKeyConstants.DEBUG_DISABLE_EVENT_NOTIFY_RETRANSMISSION) == "true")
                {
                    mbDisableEventNotifyRetransmission = true;
                }

            }

            public override void Run()
            {
                if (mbDisableEventNotifyRetransmission == true)
                {
                    return;
                }

                try
                {
                    // Exceptions from a pass are logged and not rethrown.
                    ServiceSet.NotificationJobs.RescheduleJobs();
                }
                catch (Exception ex)
                {
                    ServiceSet.LogAlways(String.Format("ServiceNotifyRescheduleJob exception {0}", ex));
                }
            }
        }

        /// <summary>
        /// Registry of notify jobs keyed by source id and then by destination service, guarded by
        /// locking _jobs. Holding each job here is what lets failed jobs be requeued and pending
        /// jobs be cancelled.
        /// </summary>
        class ServiceNotificationJobs
        {
            private Dictionary<long, Dictionary<DbKey.ServiceID, ServiceNotifyJob>> _jobs;
            private ServiceEventNotify _serviceSet;

            public ServiceNotificationJobs(ServiceEventNotify serviceSet)
            {
                _serviceSet = serviceSet;
                _jobs = new Dictionary<long, Dictionary<ServiceID, ServiceNotifyJob>>();
            }

            /// <summary>
            /// Overwrites any job already stored for this source and destination.
            /// </summary>
            public void AddJob(long sourceId, ServiceID destId, ServiceNotifyJob job)
            {
                lock (_jobs)
                {
                    Dictionary<ServiceID, ServiceNotifyJob> jobs = null;
                    if (_jobs.TryGetValue(sourceId, out jobs))
                    {
                        jobs[destId] = job;
                    }
                    else
                    {
                        jobs = new Dictionary<ServiceID, ServiceNotifyJob>();
                        jobs.Add(destId, job);
                        _jobs.Add(sourceId, jobs);
                    }
                }
            }

            public void CancelJobs(long sourceId)
            {
                lock (_jobs)
                {
                    CancelJobsInternal(sourceId);
                }
            }

            /// <summary>
            /// Looping over Keys works here because CancelJobsInternal clears the inner
            /// dictionaries and never adds or removes outer keys.
            /// </summary>
            public void CancelAllJobs()
            {
                lock (_jobs)
                {
                    foreach (long key in _jobs.Keys)
                    {
                        CancelJobsInternal(key);
                    }
                }
            }

            /// <summary>
            /// Each pass requeues jobs that finished while their service is NotNotified, once their
            /// countdown runs out, and drops jobs with a fatal error. The status check is per
            /// service, so a later success or a fresh RaiseEvent to the same service stops retries
            /// of that service's other failed jobs.
            /// </summary>
            public void RescheduleJobs()
            {
                lock (_jobs)
                {
                    if (!_serviceSet.SuspendReschedule)
                    {
                        foreach (Dictionary<ServiceID, ServiceNotifyJob> jobs in _jobs.Values)
                        {
                            List<ServiceID> rmList = null;
                            foreach (var kvp in jobs)
                            {
                                if (kvp.Value.bFinished && _serviceSet.GetNotificationStatus(kvp.Key) == EventNotifyStatus.NotNotified)
                                {
                                    if (kvp.Value.bFatalError == false)
                                    {
                                        // Clamps a count left at -1 by an earlier requeue, so such
                                        // a job is requeued on this pass.
                                        if (kvp.Value.iRescheduleAttempt < 0)
                                        {
                                            kvp.Value.iRescheduleAttempt = 0;
                                        }

                                        // This is a post-decrement. A count of 2 logs 1 and then 0
                                        // on the next two passes, and the job is requeued on the
                                        // third, leaving -1. bFinished is cleared first, so later
                                        // passes skip the job until it runs again.
                                        if (kvp.Value.iRescheduleAttempt-- == 0)
                                        {
                                            _serviceSet.LogMsg(string.Format("Requeuing event to Service id {0} {1}", kvp.Key, kvp.Value.ToString()));
                                            kvp.Value.bFinished = false;
                                            JobProcessor.QueueJobWithMaxActiveJobLimit(kvp.Value);
                                        }
                                        else
                                        {
                                            _serviceSet.LogMsg(() => { return string.Format("Will requeue event to Service id {0} in {1} {2}", kvp.Key, kvp.Value.iRescheduleAttempt, kvp.Value.ToString()); });
                                        }
                                    }
                                    else
                                    {
                                        _serviceSet.LogAlways(string.Format("Removing event due to fatal error Service id {0} {1}", kvp.Key, kvp.Value.ToString()));
                                        // Removal waits until the loop ends because a Dictionary
                                        // cannot be changed while it is being enumerated.
                                        if (rmList == null)
                                        {
                                            rmList = new List<ServiceID>();
                                        }
                                        rmList.Add(kvp.Key);
                                    }
                                }
                            }
                            if (rmList != null)
                            {
                                foreach (ServiceID id in rmList)
                                {
                                    jobs.Remove(id);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Callers hold the _jobs lock. Finished jobs are left alone since there is nothing to
            /// cancel. All entries are then cleared, so neither cancelled nor finished jobs are
            /// rescheduled afterwards.
            /// </summary>
            private void CancelJobsInternal(long sourceId)
            {
                Dictionary<ServiceID, ServiceNotifyJob> jobs = null;
                if (_jobs.TryGetValue(sourceId, out jobs))
                {
                    foreach (ServiceNotifyJob job in jobs.Values)
                    {
                        if (!job.bFinished)
                        {
                            _serviceSet.LogMsg(() => { return String.Format("Canceling service event {0}", job.ToString());  });
                            JobProcessor.CancelJob(job);
                        }
                        else
                        {
                            _serviceSet.LogMsg(() => { return String.Format("Service Event not canceled as already finished {0}", job.ToString()); });
                        }
                    }
                    jobs.Clear();
                    // don't remove this sourceId as we need it for RaiseEvent cancels
                }
            }
        }
    }
}
