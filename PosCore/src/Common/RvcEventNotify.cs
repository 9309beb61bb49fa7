/*
 * Pushes event notifications from this workstation to other workstations and retries the ones that
 * fail. A RaiseEvent call serializes the event once into a shared datagram and creates one
 * EventNotifyJob per destination. Each job is registered in WorkstationNotificationJobs, keyed by
 * source id and then by destination, and queued to JobProcessor. A job sends the datagram
 * synchronously and records the outcome as the destination's notification status. A periodic
 * EventNotifyRescheduleJob walks the registry and requeues failed jobs after a random countdown.
 * SuspendReschedule keeps that walk out while RaiseEvent is rebuilding the job set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.LES.EGateway;
using Elmetor.LES.MWS.SystemServices.Jobs;
using Elmetor.LES.MWS.AppServices;
using Elmetor.LES.MWS.Utils;
using SimphonyUtilities.Common;

namespace Elmetor.PosCore.Common
{
    /// <summary>
    /// Init must run before events are raised, because it starts the reschedule job that drives
    /// retries.
    /// </summary>
    public class RvcEventNotify : RvcEventNotifyWsSet
    {
        /// <summary>
        /// While true, RescheduleJobs returns at once, so no stale job is requeued while jobs are
        /// being cancelled and recreated. The RaiseEvent overloads set it and clear it again in
        /// their finally blocks.
        /// </summary>
        internal bool SuspendReschedule;
        /// <summary>
        /// Registry of outstanding jobs. Its instance is also the lock object that serialises the
        /// RaiseEvent overloads and CancelNotifications.
        /// </summary>
        internal WorkstationNotificationJobs NotificationJobs;
        /// <summary>
        /// Serialized form of EventToSend. It is replaced on every CreateNewRequest, and the jobs
        /// keep their own reference to the datagram they were given.
        /// </summary>
        NetDatagram DgToSend;
        EventNotifyBase EventToSend;
        /// <summary>
        /// Handle to the periodic retry job, kept so that it can be cancelled. Null means no retry
        /// job is queued.
        /// </summary>
        JobQueueItem RescheduleJob;

        bool _debugDisableEventNotify = false;

        public RvcEventNotify()
        {
    	    LogContext = LogZone = "Events";
            NotificationJobs = new WorkstationNotificationJobs(this);
        }

        /// <summary>
        /// Re-initialising cancels the previous reschedule job and all pending notifications before
        /// a new reschedule job is queued, so that two retry loops never run at the same time.
        /// </summary>
        public override bool Init(int thisWsID, DataStoreClient dsClient)
        {
			_debugDisableEventNotify = (EGatewayEnvironment.Instance.
					GetConfigValue("Debug.DisableEventNotify", "false") == "true");

            if (RescheduleJob != null)
            {
                CancelNotifications();
            }

            // With the debug flag set, no reschedule job is queued and every RaiseEvent and
            // CancelCurrentEvent returns true without doing anything.
            if (!_debugDisableEventNotify)
            {
                RescheduleJob = JobProcessor.QueueJob(new EventNotifyRescheduleJob(this));
            }

            return base.Init(thisWsID, dsClient);
        }

        /// <summary>
        /// Does nothing unless a reschedule job exists, so a second call after the first is
        /// harmless. Exceptions are logged, not thrown.
        /// </summary>
        public void CancelNotifications()
        {
            try
            {
                if (RescheduleJob != null)
                {
                    JobProcessor.CancelJob(RescheduleJob);
                    RescheduleJob = null;

                    // Takes the same lock as RaiseEvent, so a cancel cannot interleave with an
                    // event being rebuilt.
                    lock (NotificationJobs)
                    {
                        NotificationJobs.CancelAllJobs();
                        SuspendReschedule = false; //shd be this now but be paranoid
                        DgToSend = null;
                        EventToSend = null;
                    }
                }
            }
            catch (Exception e)
            {
                CoreLogging.LogAlways(string.Format("CancelNotifications exception {0}", e));
            }
        }


        /// <summary>
        /// Raise a new event to all primaries or backups depending upon the event.
        /// Cancel any events currently being sent.  The cancelled events will not 
        /// be marked as notified.
        /// </summary>
        /// <param name="evt">The event to raise</param>
        /// <returns></returns>
        public bool RaiseEvent(EventNotifyBase evt)
        {
			// Queues a new send of evt to each workstation whose status is Unknown or NotNotified.
			// Returns true in all cases, even when an exception was logged.
			if (_debugDisableEventNotify)
			{
				return true;
			}

            try
            {
                lock (NotificationJobs)
                {
                    LogMsg(() => string.Format("Raising general event {0}", evt.ToString()));

                    // Set inside the lock, so the reschedule pass (which locks only the inner
                    // dictionary) can still run. It is this flag that makes that pass skip the
                    // half-rebuilt registry.
                    SuspendReschedule = true; // do not resend events 
                    CancelCurrentEvent(evt.SourceID);
                    // The order matters: pending jobs for this source are cancelled before the
                    // statuses are reset, and the statuses are reset before the workstation lists
                    // are read below.
                    ResetAllWsStatus();
                    CreateNewRequest(evt);


                    //Create jobs for Workstations that never received the current event, either because the 
                    //route was previously unknown or because the event was cancelled before being transmitted.
                    foreach (var kvp in GetWorkstationListWithSpecifiedState(EventNotifyStatus.Unknown))
                    {
                        // The final true sets retryOnError, so jobs created by this overload are
                        // always retried on failure.
                        QueueJob(kvp.Key, DgToSend, EventToSend.SourceID, EventToSend.EventID, 
							EventNotifyStatus.Unknown, true);
                    }


                    //Create jobs for Workstations that have previously received an event 
                    //that was not the current event.
                    foreach (var kvp in GetWorkstationListWithSpecifiedState(EventNotifyStatus.NotNotified))
                    {
                        QueueJob(kvp.Key, DgToSend, EventToSend.SourceID, EventToSend.EventID, 
							EventNotifyStatus.NotNotified, true);
                    }
                }
            }
            catch (Exception e)
            {
                CoreLogging.LogAlways(string.Format("RaiseEvent exception {0}", e));
            }
            finally
            {
                // Cleared even when an exception was thrown, otherwise retries would stay
                // suspended for good.
                SuspendReschedule = false;
            }

            return true;
        }

        /// <summary>
        /// Sends only to the workstations in wsList and ignores their current status. The caller
        /// chooses whether failures are retried.
        /// </summary>
        public bool RaiseEvent(EventNotifyBase evt, 
			bool retryOnError, List<WorkstationID> wsList)
        {
			if (_debugDisableEventNotify)
			{
				return true;
			}

            try
            {
                lock (NotificationJobs)
                {
                    LogMsg(() => string.Format("Raising general event to WS list size {0} event {1}", 
						wsList.Count, evt.ToString()));

                    SuspendReschedule = true; // do not resend events 
                    CancelCurrentEvent(evt.SourceID);
                    ResetAllWsStatus();
                    CreateNewRequest(evt);

                    foreach (WorkstationID wsId in wsList)
                    {
						// Each job is logged with status Unknown. The status argument of QueueJob
						// is used only for the log message.
						QueueJob(wsId, DgToSend, EventToSend.SourceID, 
							EventToSend.EventID, EventNotifyStatus.Unknown, 
							retryOnError);
					}
                }
            }
            catch (Exception e)
            {
                CoreLogging.LogAlways(string.Format("RaiseEvent to ws list exception {0}", e));
            }
            finally
            {
                SuspendReschedule = false;
            }
            return true;
        }

        /// <summary>
        /// Sends to one workstation. Unlike the other overloads, it does not cancel other jobs or
        /// reset other statuses, but it still replaces the shared DgToSend and EventToSend.
        /// </summary>
        public void RaiseEvent(WorkstationID wsId, EventNotifyBase evt)
        {
            // Set before the lock is taken, unlike the other overloads.
            SuspendReschedule = true; // do not resend events
            try
            {
                lock (NotificationJobs)
                {
                    LogMsg(() => string.Format("Raising event {0} to WS {1}",
                        evt.ToString(), wsId));

                    SetNotificationStatus(wsId, EventNotifyStatus.Unknown);
                    CreateNewRequest(evt);
                    QueueJob(wsId, DgToSend, EventToSend.SourceID, EventToSend.EventID,
						EventNotifyStatus.Unknown, true);
                }
            }
            catch (Exception e)
            {
                CoreLogging.LogAlways(string.Format("RaiseEvent - id, exception {0}", e));
            }
            finally
            {
                SuspendReschedule = false;
            }
            return;
        }

        /// <summary>
        /// Builds the request, serializes it into a MemoryStream and wraps the bytes in a new
        /// NetDatagram. Callers read DgToSend and EventToSend immediately afterwards.
        /// </summary>
        private void CreateNewRequest(EventNotifyBase evt)
        {
            EventNotifyRequest req = new EventNotifyRequest(evt, null);
            EventToSend = evt;
            // 500 is only the starting capacity, and the stream grows for larger events.
            using (MemoryStream ms = new MemoryStream(500))
            {
                req.Serialize(ms);
                // GetBuffer returns the whole internal buffer, which can be longer than the data.
                // ms.Position gives the number of bytes actually written: for example, 320 bytes
                // written into a 500-byte buffer are sent as length 320.
                DgToSend = new NetDatagram(
                      8033,
                      1,
                      EGatewayDefs.EServiceClass.CORE,
                      ms.GetBuffer(), 0, (int)ms.Position,
                      20); //long0 is source
            }
            LogMsg(() => String.Format("Created new event {0} Seq {1}", EventToSend.ToString(), 
				DgToSend.mSeqNumber));  
        }

        /// <summary>
        /// Registers the job before queuing it, so that the reschedule pass and cancellation can
        /// find it.
        /// </summary>
        private void QueueJob(WorkstationID wsId, NetDatagram dgToSend, long sender, string eventId, 
			EventNotifyStatus status, bool retryOnError)
        {
            EventNotifyJob jb =  new EventNotifyJob(this, wsId, dgToSend,
                sender, eventId, retryOnError);

            LogMsg(() => String.Format("Queuing event to {0} status {1} job {2}", wsId, status, ((object)jb).ToString()));
            // An existing job for the same sender and destination is overwritten in the registry
            // without being cancelled.
            NotificationJobs.AddJob(sender, wsId, jb);
            JobProcessor.QueueJobWithMaxActiveJobLimit(jb);
        }

        /// <summary>
        /// Cancel jobs for a specific source (e.g. eod, but not eod worksheets)
        /// </summary>
        /// <returns>true if cancelled ok, false otherwise
        public bool CancelCurrentEvent(Int64 sourceId)
        {
			// Always returns true. Only jobs registered under this source id are cancelled, and
			// jobs from other sources keep running.
			if (_debugDisableEventNotify)
			{
				return true;
			}

            NotificationJobs.CancelJobs(sourceId);
            return true;
        }

        /// <summary>
        /// Cancel all jobs
        /// </summary>
        /// <returns>true if cancelled ok, false otherwise
        public bool CancelCurrentEvent()
        {
			if (_debugDisableEventNotify)
			{
				return true;
			}

            // Always returns true, like the overload above.
            NotificationJobs.CancelAllJobs();
            return true;
        }

        /// <summary>
        /// One delivery attempt of a datagram to one workstation, which the reschedule pass can
        /// requeue. The same instance is reused for every retry.
        /// </summary>
        internal class EventNotifyJob : Job
        {
            /// <summary>
            /// bFinished is set at the end of every Run. The reschedule pass looks only at finished
            /// jobs, and cancellation skips them.
            /// </summary>
            internal bool bFinished = false;
            internal bool bFatalError = false;
            internal int iFailureCount = 0;
            /// <summary>
            /// Countdown in reschedule ticks until the job is requeued. It becomes -1 after a
            /// requeue and is set again on the next failure.
            /// </summary>
            internal int iRescheduleAttempt = 0;
            internal bool bRetryOnError = true;
            internal DateTime dtmCreateTime = DateTime.UtcNow;
            internal WorkstationID DestWsId;

            RvcEventNotify WSSet;
            NetDatagram DgToSend;
            /// <summary>
            /// Created lazily on the first failure and seeded from Environment.TickCount. The job
            /// keeps the same generator for all its later retries.
            /// </summary>
            Random random = null;
            long iSender;
            string sEventId = "";

            public EventNotifyJob(RvcEventNotify wsSet, WorkstationID wsId, NetDatagram dgToSend,
                long sender, string eventID, bool retryOnError)
                : base(null)
            {
                DestWsId = wsId;
                DgToSend = dgToSend;
                WSSet = wsSet;
                iSender = sender;
                sEventId = eventID;
                bRetryOnError = retryOnError;
                // Any exception while building the name is swallowed, so the constructor never
                // throws for that reason.
                try
                {
                    StringBuilder sb = new StringBuilder(100);
                    sb = sb.Append(" Dst:"); sb = sb.Append((int)DestWsId);
                    sb = sb.Append(" "); sb = sb.Append(sEventId);
                    sb = sb.Append(" Seq:"); sb = sb.Append(DgToSend.mSeqNumber);
                    sb = sb.Append(" CT:"); sb = sb.Append(dtmCreateTime.ToString());
                    Name = sb.ToString();
                }
                catch
                {
                }
            }

            /// <summary>
            /// Records the outcome through the workstation set: Notified on success, NotNotified on
            /// a failure when retries are enabled.
            /// </summary>
            public override void Run()
            {
                bool bSuccess = false;
                try
                {
                    WSSet.LogMsg(() => String.Format("Event running {0}", ToString()));

                    //send the notify message
                    if (Notify())
                    {
                        WSSet.LogMsg(() => String.Format("Event notified {0}", ToString()));
                        WSSet.SetNotificationStatus(DestWsId, EventNotifyStatus.Notified);
                        bSuccess = true;
                    }
                    else
                    {
                        WSSet.LogMsg(() => String.Format("Event not notified {0}", ToString()));
                    }
                }
                catch (Exception e)
                {
                   WSSet.LogAlways(string.Format("Event notify exception {0} {1}",
                       ToString(), e));
                }

                // Without retry, a failed job leaves the status unchanged and is only marked
                // finished.
                if (!bSuccess && bRetryOnError)
                {
                    if (random == null) { random = new Random(Environment.TickCount); }

                    // The NotNotified status is what makes the reschedule pass consider this job
                    // again.
                    WSSet.SetNotificationStatus(DestWsId, EventNotifyStatus.NotNotified);
                    // The upper bound of Random.Next is exclusive, so the delay range widens as
                    // failures build up. On the first failure the range is 1 to 2, and from the
                    // eighth failure on it is 1 to 9. Because the pass requeues when the countdown
                    // reaches zero, a value of 2 waits three ticks.
                    iRescheduleAttempt = random.Next(1, 2 + Math.Min(8, ++iFailureCount));

                    WSSet.LogMsg(() => String.Format("Event reschedule iRescheduleAttempt {0} iFailureCount {1} {2}", 
						iRescheduleAttempt, iFailureCount, ToString()));
				}

                // Set last, so the reschedule pass never sees a job as finished while it is still
                // sending.
                this.bFinished = true;
            }

            /// <summary>
            /// Returns true only when the peer replies with status Notified. A send failure, a
            /// missing response, or any other status counts as a failure.
            /// </summary>
            bool Notify()
            {
                Elmetor.LES.EGateway.EGatewayClient.EGatewayClientWS egc = WSSet.GetClient(DestWsId);
				// A missing client is treated as fatal: the reschedule pass removes such a job
				// instead of retrying it.
				if (egc == null)
				{
					WSSet.LogMsg(() => String.Format("Notify failed - no egc {0}", ((object)this).ToString()));
					bFatalError = true;
					return false;
				}

				// A disconnected client is not fatal, so the job stays eligible for retry.
				if (!egc.Connected)
				{
					WSSet.LogMsg(() => String.Format("Notify failed - not connected {0}", ((object)this).ToString()));
					return false;
				}

				NetDatagram dgRsp = null;
				Elmetor.LES.EGateway.EGatewayDefs.EGatewayRC rc;
				// The send is blocking, so the job thread waits here for the reply.
				if ((rc = egc.SendSyncRequest(DgToSend, out dgRsp, false)) == Elmetor.LES.EGateway.EGatewayDefs.EGatewayRC.RC_OK)
                {
                    if ((dgRsp != null) && (dgRsp.mData != null))
                    {
                        // Only the slice of the response buffer from mOffset for mLength bytes is
                        // deserialized.
                        MemoryStream ms = new MemoryStream(dgRsp.mData, dgRsp.mOffset, dgRsp.mLength);
                        EventNotifyResponse rsp = new EventNotifyResponse(EventNotifyStatus.Unknown);
                        rsp.Deserialize(ms);

                        // The response status starts as Unknown, so anything other than Notified
                        // after deserializing counts as a failure.
                        if (rsp.Status == EventNotifyStatus.Notified)
                        {
                            WSSet.LogMsg(() => String.Format("Notify success {0}", ((object)this).ToString()));
                            return true;
                        }
                        else
                        {
                            WSSet.LogMsg(() => String.Format("Notify failed - bad rsp {0} {1}", 
								rsp.Status, ((object)this).ToString()));
                        }
                    }
                    else
                    {
                        WSSet.LogMsg(() => String.Format("Notify failed - no rsp {0}", ((object)this).ToString()));
                    }
                }
                else
                {
                    WSSet.LogMsg(() => String.Format("Notify failed - bad send {0} {1}", rc,
						((object)this).ToString()));
                }

                return false;
            }

            /// <summary>
            /// Also used as the log text for the job. Any exception while formatting is returned as
            /// the message instead of being thrown.
            /// </summary>
            public override string ToString()
            {
                try
                {
                    StringBuilder sb = new StringBuilder(100);
                    sb = sb.Append(" Dst:");    sb = sb.Append((int)DestWsId);
                    sb = sb.Append(" ");        sb = sb.Append(sEventId);
                    sb = sb.Append(" Seq:");    sb = sb.Append(DgToSend.mSeqNumber);
                    sb = sb.Append(" Src:");    sb = sb.Append(iSender);
                    sb = sb.Append(" Retry:");  sb = sb.Append(bRetryOnError);
                    sb = sb.Append(" CT:");     sb = sb.Append(dtmCreateTime.ToString());

                    return sb.ToString();
                }
                catch (Exception e)
                {
                    return e.Message;
                }
            }
        }

        /// <summary>
        /// Periodic job that triggers the retry pass over the registry.
        /// </summary>
        internal class EventNotifyRescheduleJob : Job
        {
            RvcEventNotify WSSet;
			/// <summary>
			/// Read once, in the constructor. When the setting is "true", Run skips every retry
			/// pass, but the job itself stays queued.
			/// </summary>
			private bool mbDisableEventNotifyRetransmission = false;

            public EventNotifyRescheduleJob(RvcEventNotify wsSet)
                : base(wsSet, 10000, 10000) //do reschedule every 10 secs
            {
                WSSet = wsSet;
				mbDisableEventNotifyRetransmission = (AppSettings.GetInstance().GetValue(
					AppSettingsKeyConstants.DEBUG_DISABLE_EVENT_NOTIFY_RETRANSMISSION) == "true");
            }

            public override void Run()
            {
                if (mbDisableEventNotifyRetransmission)
                {
                    return;
                }

                try
                {
                    // Exceptions are logged, so one failing pass does not stop later ticks.
                    WSSet.NotificationJobs.RescheduleJobs();
                }
                catch (Exception e)
                {
                    WSSet.LogAlways(string.Format("EventNotifyRescheduleJob exception {0}", e));
                }
            }
        }

        /// <summary>
        /// Registry of jobs for each source id and destination workstation, holding at most one job
        /// per pair. All access goes through the _jobs lock.
        /// </summary>
        internal class WorkstationNotificationJobs
        {
			/// <summary>
			/// Outer key is the source id and inner key is the destination workstation. The inner
			/// dictionaries are cleared but never removed, so the set of source keys only grows.
			/// </summary>
			private Dictionary<Int64, Dictionary<WorkstationID, EventNotifyJob>> _jobs;
            private RvcEventNotify _wsSet;

            public WorkstationNotificationJobs(RvcEventNotify WSSet)
            {
                _wsSet = WSSet;
                _jobs = new Dictionary<Int64, Dictionary<WorkstationID, EventNotifyJob>>();
            }

            public void AddJob(Int64 sourceWsId, WorkstationID destWsId, EventNotifyJob job)
            {
                lock (_jobs)
                {
					Dictionary<WorkstationID, EventNotifyJob> jobList = null;
                    // Reuses the inner dictionary when the source already has one; otherwise a new
                    // one is created and added.
                    if (_jobs.TryGetValue(sourceWsId, out jobList))
                    {
                        jobList[destWsId] = job;
                    }
                    else
                    {
                        jobList = new Dictionary<WorkstationID, EventNotifyJob>();
                        jobList.Add(destWsId, job);
                        _jobs.Add(sourceWsId, jobList);
                    }
                }
            }

            public void CancelJobs(Int64 sourceWsId)
            {
                lock (_jobs)
                {
                    CancelJobsInternal(sourceWsId);
                }
            }

            public void CancelAllJobs()
            {
                lock (_jobs)
                {
                    // Safe to enumerate Keys here, because CancelJobsInternal clears the inner
                    // dictionaries and never changes the outer one.
                    foreach (Int64 sourceId in _jobs.Keys)
                    {
                        CancelJobsInternal(sourceId);
                    }

                }
            }

            /// <summary>
            /// Runs on every reschedule tick. For each finished job whose destination is
            /// NotNotified, it either counts down, requeues the job, or removes it after a fatal
            /// error.
            /// </summary>
            public void RescheduleJobs()
            {
                lock (_jobs)
                {
                    // Checked under the _jobs lock. A RaiseEvent in progress turns the whole pass
                    // into a no-op.
                    if (_wsSet.SuspendReschedule)
                    {
                        return;
                    }

                    // The status is looked up for each destination workstation, not for each
                    // source.
                    foreach (Dictionary<WorkstationID, EventNotifyJob> jobDictionary in _jobs.Values)
                    {
                        List<WorkstationID> removeJobWsId = null;

                        foreach (KeyValuePair<WorkstationID, EventNotifyJob> kvp in jobDictionary)
                        {
                            EventNotifyJob job = kvp.Value;
                            //do not schedule jobs that have been canceled. Even if the event is still sitting in the
                            //list we will have already created a new event to the workstation (significant race
                            //condition). Jobs that are finished but not marked as notified should be removed.
                            if (job.bFinished &&
                                _wsSet.GetNotificationStatus(kvp.Key) == EventNotifyStatus.NotNotified)
                            {
                                // Jobs that failed fatally are never requeued.
                                if (!job.bFatalError)
                                {
                                    // Clamps the -1 left by a previous requeue, so the
                                    // post-decrement test below can reach zero again.
                                    if (job.iRescheduleAttempt < 0) { job.iRescheduleAttempt = 0; }//just in case
                                    // A post-decrement: a value of 0 requeues on this tick, and a
                                    // value of 1 becomes 0 and requeues on the next tick.
                                    if (job.iRescheduleAttempt-- == 0)
                                    {
                                        _wsSet.LogMsg(string.Format("Requeuing event to WS id {0} {1}",
                                            kvp.Key, ((object)kvp.Value).ToString()));
                                        // Cleared before requeuing, so later passes skip the job
                                        // until it runs again.
                                        job.bFinished = false;
                                        JobProcessor.QueueJobWithMaxActiveJobLimit(job);
                                    }
                                    else
                                    {
                                        _wsSet.LogMsg(() => String.Format("Will requeue event to WS id {0} in {1} {2}",
                                            kvp.Key, kvp.Value.iRescheduleAttempt, ((object)kvp.Value).ToString()));
                                    }
                                }
                                else
                                {
                                    // Removals are only collected here, because removing entries
                                    // from jobDictionary while enumerating it would throw.
                                    _wsSet.LogAlways(string.Format("Removing event due to fatal error WS id {0} {1}",
                                        kvp.Key, ((object)kvp.Value).ToString()));
                                    if (removeJobWsId == null)
                                    {
                                        removeJobWsId = new List<WorkstationID>();
                                    }
                                    removeJobWsId.Add(kvp.Key);
                                }
                            }
                        }

                        // The collected destinations are removed after the inner loop has
                        // finished.
                        if (removeJobWsId != null)
                        {
                            foreach (WorkstationID destWsId in removeJobWsId)
                            {
                                jobDictionary.Remove(destWsId);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Callers must already hold the _jobs lock. Cancels every registered job for the
            /// source that has not finished, then empties its dictionary.
            /// </summary>
            private void CancelJobsInternal(Int64 sourceWsId)
            {
                Dictionary<WorkstationID, EventNotifyJob> jobList = null;
                if (_jobs.TryGetValue(sourceWsId, out jobList))
                {
                    foreach (EventNotifyJob job in jobList.Values)
                    {
                        // Finished jobs are just dropped from the registry, because there is
                        // nothing left to cancel.
                        if (!job.bFinished)
                        {
                            _wsSet.LogMsg(() => string.Format("Canceling event {0}", ((object)job).ToString()));
                            JobProcessor.CancelJob(job);
                        }
                        else
                        {
                            _wsSet.LogMsg(() => string.Format("Event not canceled as already finished {0}", 
								((object)job).ToString()));
                        }
                    }
                    // Clearing the list unregisters finished jobs too, so they can no longer be
                    // requeued.
                    jobList.Clear();
                }
            }
        }
    }
}
