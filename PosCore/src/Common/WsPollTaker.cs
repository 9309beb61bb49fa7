/*
 * Fans a poll out across a set of workstations and blocks the caller until every workstation has a
 * result or the overall wait runs out. PollWSs builds one status entry per workstation, plus an id
 * 0 entry carrying the CAPS client, then calls ProcessPolls while holding the object lock to queue
 * background jobs, up to a cap on how many run at once. Each WsPollTakerJob calls the IPollWs
 * handler and reports back through ProcessPollResponse, which records the result, frees a slot,
 * and either signals the wait event or starts more pending polls. A workstation with no usable
 * client gets an immediate simulated Failed response instead of a job. The counters, the status
 * dictionary and mPollActive are only changed while lock(this) is held.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.LES.MWS.SystemServices.Jobs;
using Elmetor.LES.EGateway;
using static Elmetor.LES.EGateway.EGatewayDefs;
using Elmetor.LES.EGateway.EGatewayClient;
using Elmetor.LES.EGateway.EGatewayDB.InstanceDB;
using Elmetor.LES.EGateway.EGatewayDB.InstanceDB.DbRecords;
using Elmetor.LES.EGateway.EGatewayDB.InstanceDB.DbRecords.DbKey;
using SimphonyUtilities.Common;

namespace Elmetor.PosCore.Common
{
    /// <summary>
    /// Class to handle processing multiple overlapping CAL polls
    /// </summary>
    public class WsPollTaker : LogHelper
    {
        // CAL syncs can be all-write so can take long time to complete!
        public int MaxWaitTimeMs = EGatewayEnvironment.Instance.GetIntConfigValue("MaxWaitTimeMs", 100000);
        /// <summary>
        /// Caps how many polls count as outstanding at once; ProcessPolls stops dispatching when
        /// mPollsOutstanding reaches it, and each recorded response frees a slot.
        /// </summary>
        public int MaxNumPollsOutstanding = EGatewayEnvironment.Instance.GetIntConfigValue("MaxNumPollsOutstanding", 15);
        /// <summary>
        /// Set by ProcessPollResponse once every entry has a result; PollWSs waits on it for up to
        /// MaxWaitTimeMs.
        /// </summary>
        private WaitEvent mEvent = new WaitEvent(true, false);
        /// <summary>
        /// Counts recorded responses, simulated failures included; it only appears in log messages.
        /// </summary>
        private int mNumPollsProcessed;
        /// <summary>
        /// Raised for each queued job and each simulated failure, and lowered once per recorded
        /// response, never below zero.
        /// </summary>
        private int mPollsOutstanding;
        /// <summary>
        /// One entry per polled workstation; key 0 stands for the CAPS client rather than a real
        /// workstation.
        /// </summary>
        private Dictionary<WorkstationID, WsPollStatus> mWorkstationStatus;
        /// <summary>
        /// True from dispatch until the wait ends; a response arriving while it is false is logged
        /// and dropped.
        /// </summary>
        protected bool mPollActive;
        private string mPollJobName;
        private IPollWs mPollWsHandler;
        private RvcEventNotifyWsSet mWsSet;
        /// <summary>
        /// Per-workstation timeout in seconds that each job passes to the handler.
        /// </summary>
        private int mWsPollTimeoutSec;
        /// <summary>
        /// Collects the ids whose poll ended in a communication error; this class only adds to it.
        /// </summary>
        public List<WorkstationID> mUnresponsiveWSs = new List<WorkstationID>();
        /// <summary>
        /// Set when the wait ends before every entry has a result, so a caller can tell a partial
        /// poll from a full one.
        /// </summary>
        public bool mIncompletePoll;

        public WsPollTaker() : base()
        {
            // Over-ride base class log settings
            this.LogContext = "WsPollTaker";
            this.LogZone = "WsPollTaker";
        }

        /// <summary>
        /// Returns false when the handler is null, the list is empty, every id was excluded, or
        /// setup throws (for example a duplicate id in wsList, which makes Dictionary.Add throw).
        /// Otherwise it returns true after the wait ends, even on timeout, so callers check
        /// mIncompletePoll.
        /// </summary>
        public bool PollWSs(string name, RvcEventNotifyWsSet wsSet, List<WorkstationID> wsList, IPollWs pollWsHandler,
            EGatewayClientWS capsClient,
            // Caller may want to exclude POS API WSs
            bool excludePosApiWsIds)
        {
            bool retVal = false;
            try
            {
                if (pollWsHandler == null)
                {
                    this.LogAlways("No handler for poll !");
                    return false;
                }

                if ((wsList == null) || (wsList.Count == 0))
                {
                    this.LogAlways("No WSs in WS list !");
                    return false;
                }

                this.mWsSet = wsSet;

                // Build count and status for all WSs in wsList
                WsPollStatus versInfo = null;
                this.mWorkstationStatus = new Dictionary<WorkstationID, WsPollStatus>();
                
                foreach (WorkstationID wsid in wsList)
                {
                    // Other-service workstations are skipped only when the caller asks for it.
                    if (this.mWsSet.IsOtherService((int)wsid) && excludePosApiWsIds)
                        continue;

                    WsPollStatus wsps = new WsPollStatus(wsid);
                    // Remember an entry with id 0 so the CAPS client can be attached to it instead
                    // of adding a second key 0.
                    if ((int)wsid == 0)
                    {
                        versInfo = wsps;
                    }
                    this.mWorkstationStatus.Add(wsid, wsps);
                }

                // CAPS is a special case
                if (capsClient != null)
                {

                    // Only add the id 0 entry when the list did not already supply one, since
                    // adding the key twice would throw.
                    if (versInfo == null)
                    {
                        // We don't have cloud in the current WS list (normal case)... add it 
                        WorkstationID wsid = new WorkstationID(0);
                        versInfo = new WsPollStatus(wsid);
                        this.mWorkstationStatus.Add(wsid, versInfo);
                    }

                    versInfo.mCapsClient = capsClient;
                }

                // Reached when every listed id was excluded and no CAPS client was given.
                if (this.mWorkstationStatus.Count == 0)
                {
                    this.LogAlways("No WSs to poll !");
                    return false;
                }


                this.mPollWsHandler = pollWsHandler;
                this.mPollJobName = name;
                // The per-workstation timeout is kept just under the overall wait so handlers give
                // up first. Example: 100000 ms gives 100 s, reduced to 98 s; 8000 ms gives 8 s,
                // unchanged.
                this.mWsPollTimeoutSec = MaxWaitTimeMs / 1000;
                if (this.mWsPollTimeoutSec > 8)
                {
                    this.mWsPollTimeoutSec -= 2;
                }
                this.LogMsg(() => String.Format("Using overall poll timeout {0} ws poll timeout {1}",
                        MaxWaitTimeMs, this.mWsPollTimeoutSec * 1000));

                // Holding the lock during dispatch keeps responses from jobs that start quickly
                // from changing counters or the dictionary until the first batch is queued.
                lock (this)
                {
                    this.LogStatus("Pre poll");

                    // Start new poll
                    this.mPollActive = true;
                    // This can record simulated failures synchronously and may already set the
                    // event before the wait below begins.
                    this.ProcessPolls("Pre poll");
                }
            }
            catch (Exception e)
            {
                CoreLogging.LogAlways(String.Format("PollWSs exception pre poll {0}", e));
                return false;
            }

            // Poll complete event signalled when all polls complete
            if (!this.mEvent.WaitOne(this.MaxWaitTimeMs))
            {
                // Timing out is not an error here; the incomplete case is handled under the lock
                // below.
                this.LogAlways(String.Format("Poll timout {0}", this.MaxWaitTimeMs));
            }

            try
            {
                lock (this)
                {
                    // From here on, late responses from jobs still running are ignored by
                    // ProcessPollResponse.
                    this.mPollActive = false;
                    if (!this.OverallPollComplete())
                    {
                        this.LogAlways(String.Format("Incomplete poll - polled {0} but only received {1} responses - MaxWaitTimeMs {2} MaxNumPollsOutstanding {3}",
                                this.mWorkstationStatus.Count, this.mNumPollsProcessed,
                                this.MaxWaitTimeMs, this.MaxNumPollsOutstanding));
                        this.LogStatus("Incomplete poll - ", true);
                        this.mIncompletePoll = true;
                    }
                    else
                    {
                        this.LogStatus("Post good poll");
                    }
                    // Queued jobs keep their own WsPollStatus references, so clearing the
                    // dictionary does not affect them.
                    this.mWorkstationStatus.Clear();
                    retVal = true;
                }
            }
            catch (Exception e)
            {
                CoreLogging.LogAlways(String.Format("PollWSs exception post poll {0}", e));
                retVal = false;
            }

            return retVal;

        }

        /// <summary>
        /// Each loop pass scans for the first entry with neither a result nor a job, stopping when
        /// none remain or the cap is hit. Callers hold the lock; ProcessPollResponse calls this
        /// again after each job finishes, which dispatches the entries left waiting.
        /// </summary>
        public void ProcessPolls(string context)
        {
            try
            {
                while (true)
                {
                    // Get next WS to poll
                    WsPollStatus wsToPoll = null;
                    foreach (WsPollStatus wsps in this.mWorkstationStatus.Values)
                    {
                        if (wsps.PollPending())
                        {
                            wsToPoll = wsps;
                            break;
                        }
                    }

                    if (wsToPoll == null)
                    {
                        // No more WSs to poll - will be called again when poll responses rxd
                        break;
                    }

                    // Also limit how many polls outstanding at once
                    if (this.mPollsOutstanding >= this.MaxNumPollsOutstanding)
                    {
                        // Entries left pending here are picked up when a later response frees a
                        // slot.
                        this.LogMsg(() => String.Format("{0} Max number of polls outstanding {1} {2}", context,
                            this.mPollsOutstanding, this.MaxNumPollsOutstanding));
                        break;
                    }

                    // Normally find client or no if WS is down
                    EGatewayClientWS clientToPoll;
                    // Real workstations get their client from the workstation set; id 0 uses the
                    // CAPS client stored on its entry.
                    if ((int)wsToPoll.mWsId != 0)
                    {
                        bool isClientIsInitialized;
                        // A client that is missing, not initialized or disconnected is treated as
                        // down and nulled, so it takes the simulated failure path below.
                        clientToPoll = this.mWsSet.GetClient(wsToPoll.mWsId, true, out isClientIsInitialized);
                        if (clientToPoll == null)
                        {
                            this.LogAlways(String.Format("{0} Failed to get client for WS id {1}", context, wsToPoll.mWsId));
                        }
                        else if (!isClientIsInitialized)
                        {
                            this.LogAlways(String.Format("{0} Client is not initialized for WS id {1}", context, wsToPoll.mWsId));
                            clientToPoll = null;
                        }
                        else if (!clientToPoll.Connected)
                        {
                            this.LogMsg(() => String.Format("{0} WS id {1} is down", context, wsToPoll.mWsId));
                            clientToPoll = null;
                        }
                    }
                    else
                    {
                        clientToPoll = wsToPoll.mCapsClient;
                        if (clientToPoll == null)
                        {
                            this.LogAlways(String.Format("{0} No CAPS client provided", context));
                        }
                    }
   
                    // The counter is raised before the response so the decrement there balances
                    // it. initiateNewPolls is false because this loop keeps dispatching itself.
                    // The nested lock(this) succeeds because Monitor locks are reentrant on the
                    // same thread.
                    if (clientToPoll == null)
                    {
                        // Failed to get a good client - poll now with --ve result
                        this.LogMsg(() => String.Format("{0} Not polling WS id {1} - simulate failed response",
                                context, wsToPoll.mWsId));
                        this.mPollsOutstanding++;
                        this.ProcessPollResponse(wsToPoll, PosCoreResult.Failed, false, null /* client */);
                        continue;
                    }

                    // Do actual poll
                    WsPollTakerJob newJob = new WsPollTakerJob(wsToPoll, clientToPoll, this.mPollWsHandler, this, this.mPollJobName);
                    // Storing the queue item makes PollPending false, so this entry is not
                    // dispatched twice.
                    wsToPoll.mJobItem = JobProcessor.QueueJob(newJob);
                    this.mPollsOutstanding++;
                    this.LogMsg(() => String.Format("{0} Poll job created for WS id {1} {2}", context,
                        wsToPoll.mWsId.ToString(), this.mPollsOutstanding));
                }
            }
            catch (Exception ex)
            {
                // Dispatch stops here; any entries still pending wait for a later response to
                // resume dispatch or for the overall timeout.
                CoreLogging.LogAlways(String.Format("ProcessPolls exception pre poll {0}", ex));
                return;
            }

        }

        /// <summary>
        /// Called from job threads with initiateNewPolls true and from ProcessPolls with false. A
        /// null result is recorded as Failed, so every call that reaches the recording step makes
        /// the entry complete.
        /// </summary>
        public void ProcessPollResponse(WsPollStatus wsps, PosCoreResult pcr, bool initiateNewPolls, EGatewayClientWS client)
        {
            try
            {
                lock (this)
                {
                    if (wsps == null)
                    {
                        this.LogAlways("Cannot poll response as wsps is null");
                        return;
                    }
                    // Substituting Failed ensures HaveResult becomes true and the poll can still
                    // finish.
                    if (pcr == null)
                    {
                        this.LogAlways(String.Format("No PCR provided for WS id {0}", wsps.mWsId.ToString()));
                        pcr = PosCoreResult.Failed;
                    }
                    this.LogMsg(() => String.Format("Processing poll response for WS id {0} {1} {2} {3}",
                        wsps.mWsId.ToString(), pcr.ToString(), this.mNumPollsProcessed, this.mWorkstationStatus.Count));

                    // We need to rx each poll response - even if times out and poll cycle has moved on
                    if (!this.mPollActive)
                    {
                        // Late responses must not touch counters of a poll that has already ended.
                        this.LogAlways(String.Format("Poll response for WS id {0} rxd after poll cycle done", wsps.mWsId.ToString()));
                        return;
                    }

                    // Log the URL used when the poll failed with a communication error
                   if (PosCoreResult.IsCommuncationError(pcr))
                    {
                        // "?" is logged when no client or URL is available.
                        string url = "?";
                        if (client != null)
                        {
                            NetCredentials nl = client.GetCurrentNetCredentials();
                            if (nl != null)
                            {
                                string poll_url = nl.GetUrl();
                                if (!String.IsNullOrEmpty(poll_url))
                                    url = poll_url;
                            }
                        }
                        
                        this.LogMsg(() => String.Format("Comm error trying to poll WS id {0} at URL {1}", wsps.mWsId.ToString(), url));
                       // The same id can be added more than once across calls, since the list is
                       // never cleared here.
                       if (mUnresponsiveWSs != null)
                       {
                           this.mUnresponsiveWSs.Add(wsps.mWsId);
                       }
                    }

                    // Process this poll response first
                    wsps.mResult = pcr;
                    // With mResult set and the job cleared, the entry is neither pending nor in
                    // flight.
                    wsps.mJobItem = null;
                    if (this.mPollsOutstanding > 0)
                    {
                        this.mPollsOutstanding--;
                    }
                    this.mNumPollsProcessed++;

                    // Check if all polls done - in which case its a good/complete poll - otherwise initiate further polls
                    if (this.OverallPollComplete())
                    {
                        this.LogMsg(() => String.Format("All polls done after processing response for WS id {0} {1} {2}",
                            wsps.mWsId.ToString(), this.mNumPollsProcessed, this.mWorkstationStatus.Count));
                        // Releases the wait in PollWSs.
                        this.mEvent.Set();
                    }
                    else if (initiateNewPolls)
                    {
                        // A finished job frees a slot, so try to queue more pending workstations.
                        this.ProcessPolls(String.Format("PostPoll-{0}", wsps.mWsId.ToString()));
                    }
                }
            }
            catch (Exception e)
            {
                CoreLogging.LogAlways(String.Format("ProcessPollResponse exception {0}", e));
                return;
            }

        }

        /// <summary>
        /// True only when every entry has a result; an empty dictionary yields true, and so does an
        /// exception during the scan.
        /// </summary>
        private bool OverallPollComplete()
        {
            try
            {
                // See if all WSs are polled

                foreach (WsPollStatus wsps in this.mWorkstationStatus.Values)
                {
                    if (!wsps.HaveResult())
                    {
                        return false;
                    }
                }

            }
            catch (Exception e)
            {
                CoreLogging.LogAlways(String.Format("AllWSsPolled exception {0}", e));
            }
            return true;
        }

        /// <summary>
        /// Logs only when ShouldLog allows it.
        /// </summary>
        private void LogStatus(string s)
        {
            this.LogStatus(s, false);
        }

        /// <summary>
        /// Appends each entry's status to the message; alwaysLog bypasses ShouldLog, for example
        /// when a poll ends incomplete.
        /// </summary>
        private void LogStatus(string s, bool alwaysLog)
        {
            if (!alwaysLog && !this.ShouldLog())
            {
                return;
            }

            try
            {
                foreach (WsPollStatus wsps in this.mWorkstationStatus.Values)
                {
                    s += wsps.ToString();
                }
                this.LogMsg(s);
            }
            catch (Exception e)
            {
                CoreLogging.LogAlways(String.Format("LogStatus exception {0}", e));
            }
        }

        // We wrap WS poll in OS level job as if it takes long time will need more job threads
        public class WsPollTakerJob : Job
        {
            /// <summary>
            /// Runs one workstation poll on a job thread and always reports exactly one response
            /// back to the owning taker.
            /// </summary>
            private IPollWs mPollWsHandler;
            private EGatewayClientWS mClient;
            private WsPollTaker mPollTaker;
            private WsPollStatus mWsToPoll;

            public WsPollTakerJob(WsPollStatus wsToPoll, EGatewayClientWS client, IPollWs pollWsHandler,
                WsPollTaker pollTaker, string pollJobName)
            {
                this.mWsToPoll = wsToPoll;
                this.mClient = client;
                this.mPollWsHandler = pollWsHandler;
                this.mPollTaker = pollTaker;
                this.Name = pollJobName;
            }

            /// <summary>
            /// The result starts as Failed, so a null handler or a thrown exception still reports a
            /// failure and the entry completes.
            /// </summary>
            public override void Run()
            {
                PosCoreResult pcr = PosCoreResult.Failed;
                if (this.mPollWsHandler != null)
                {
                    try
                    {
                        // Uses the reduced per-workstation timeout computed in PollWSs.
                        pcr = this.mPollWsHandler.PollWs(this.mWsToPoll.mWsId, this.mClient, this.mPollTaker.mWsPollTimeoutSec);
                    }
                    catch (Exception e)
                    {
                        CoreLogging.LogAlways(String.Format("WsPollTakerJob exception calling poll handler {0}", e));
                    }
                }

                // initiateNewPolls is true so finishing this poll can start the next pending one.
                this.mPollTaker.ProcessPollResponse(this.mWsToPoll, pcr, true, this.mClient);
            }
        }

        /// <summary>
        /// Tracks one workstation through three states: pending (no job, no result), in flight (job
        /// set) and done (result set).
        /// </summary>
        public class WsPollStatus
        {
            public WorkstationID mWsId;
            public JobQueueItem mJobItem;
            public PosCoreResult mResult;
            public EGatewayClientWS mCapsClient;

            public WsPollStatus(WorkstationID wsId)
            {
                this.mWsId = wsId;
            }

            /// <summary>
            /// True only before any job is queued and before any result is recorded.
            /// </summary>
            public bool PollPending()
            {
                if ((this.mResult == null) && (this.mJobItem == null))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Any non-null result, Failed included, counts as done.
            /// </summary>
            public bool HaveResult()
            {
                if (this.mResult != null)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Starts with a line break so LogStatus prints each entry on its own line.
            /// </summary>
            public override string ToString()
            {
                string result = "\r\n";
                result += String.Format("WS id: {0}", this.mWsId);

                if (this.mJobItem != null)
                {
                    result += " Job active";
                }

                if (this.mResult != null)
                {
                    result += String.Format(" Result: {0}", this.mResult.ToString());
                }
                return result;
            }
        }

        // Aggregated poll sync response just has overall status as WSs return individually
        public interface IPollWs
        {
            /// <summary>
            /// Performs one workstation poll and returns its result. The timeout is in seconds, and
            /// the client can be the CAPS client when wsId is 0.
            /// </summary>
            PosCoreResult PollWs(WorkstationID wsId, EGatewayClientWS client, int timeoutSec);
        }

    }
}
