/*
 * Runs one background worker that copies managed requests stored in the MREQUESTS tables to a
 * backup service, in ID order and at most ten at a time. StartJob creates the gateway client,
 * stores the database settings and starts the thread once; the thread wakes every ten seconds or
 * when signaled and calls Run under a lock. Run reads a batch with ReadData only when nothing is
 * left queued, sends each datagram until one fails, then records the last sent ID in
 * MREQUESTS_BAK_SEND with UpdateSentData and releases the sent entries. Unsent entries stay queued
 * and are retried first on the next pass. StopJob clears the running flag and wakes the thread so
 * it can exit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Elmetor.DiagnosticUtils;
using Elmetor.EGatewayHandlerCommon;
using System.Data;
using EMC.Data.Sql;
using Elmetor.LES.EGateway.EGatewayClient;
using Elmetor.LES.EGateway;
using SimphonyUtilities;
using SimphonyUtilities.Common;
using SimphonyUtilities.Settings;
using Elmetor.EGatewayHandlerCommon.PE1;
using Elmetor.LES.EGateway.Utilities;
using Elmetor.LES.MWS.Utils;
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.PosCore.Common
{
    public class SaveMRequestsBakJob
    {
        private const EGatewayAppParams.LOG_ZONE_INDEX LOG_ZONE = (EGatewayAppParams.LOG_ZONE_INDEX)22;
        private Thread _workerThread;
        /// <summary>
        /// Set from an app setting or the thread tracker; when true, Run returns at once while the
        /// thread keeps waking.
        /// </summary>
        private bool _disableJob;
        private const int PLAYBACK_INTERVAL_TIME = 10000; // 10 seconds
        /// <summary>
        /// Both statics are assigned in StartJob before the thread starts, and ReadData,
        /// UpdateSentData and Run rely on them.
        /// </summary>
        private static DatabaseSettings _dbSettings;
        private static EGatewayClientWS _egatewayClient;

        /// <summary>
        /// Created signaled, so the first wait returns at once and the first batch runs right after
        /// start.
        /// </summary>
        private AutoResetEvent _waitEvent = new AutoResetEvent(true);
        /// <summary>
        /// volatile so the worker sees the write made by StopJob without a lock.
        /// </summary>
        private volatile bool _threadRunning = true;
        /// <summary>
        /// Held by RunWork around each pass of Run made by the worker thread.
        /// </summary>
        private readonly object _threadBlocker = new object();

        private ELogLevel _currentVerbosity;
        /// <summary>
        /// Pooled MReqBakData objects hold each row and its serialized datagram; each is released
        /// by disposing its reference once the row is sent.
        /// </summary>
        private InitializeObjectPool<MReqBakData> _mReqBakDataPool = new InitializeObjectPool<MReqBakData>(10, 10);
        /// <summary>
        /// Rows read but not yet sent, in ID order; a row that failed to send stays at the head for
        /// the next pass.
        /// </summary>
        private List<InitializeObjectPoolReference<MReqBakData>> _requestsToSend = new List<InitializeObjectPoolReference<MReqBakData>>();
        /// <summary>
        /// Scratch list of rows sent during the current pass, cleared after they are released.
        /// </summary>
        private List<InitializeObjectPoolReference<MReqBakData>> _requestsSent = new List<InitializeObjectPoolReference<MReqBakData>>();

        private static readonly object _singletonLock = new Object();
        private static SaveMRequestsBakJob _instance = null;
        /// <summary>
        /// Set when the backup service reports too many open checks; GetPostingResourceError reads
        /// and clears it.
        /// </summary>
        private static bool _postingResourceError = false;

        /// <summary>
        /// Counts StartJob calls; only the call that raises it to 1 sets up the client and starts
        /// the thread.
        /// </summary>
        private static int _callProtector = 0;

        private SaveMRequestsBakJob()
        {
            // Any setting value other than the exact text "true" leaves the job enabled.
            _disableJob = AppSettings.GetInstance().GetValue(AppSettingsKeyConstants.DEBUG_DISABLE_SAVE_MREQUESTS_BAK_JOB) == "true";
            
            if (ThreadTracker.ThreadDisabled("SaveMRequestsBakJob"))
            {
                _disableJob = true; ;
            }
            // The thread is only created here; StartJob starts it.
            _workerThread = new Thread(RunThread);
            _workerThread.Name = "Ops Save Mrequests Back";
        }

        public static SaveMRequestsBakJob Instance
        {
            get
            {
                // The lock makes concurrent first callers share a single instance.
                lock (_singletonLock)
                {
                    if (_instance == null)
                    {
                        _instance = new SaveMRequestsBakJob();
                    }
                    return _instance;
                }
            }
        }

        private void RunThread()
        {
            ThreadTracker.RunThread(
                "SaveMRequestsBakJob",
                () =>
                {
                    this.DoRunThread();
                }
            );
        }
 
        private void DoRunThread()
        {
            while (_threadRunning)
            {     
                // Returns after ten seconds or as soon as the event is set; the work runs in both
                // cases, including the wake-up from StopJob, where Run then returns because the
                // running flag is false.
                _waitEvent.WaitOne(PLAYBACK_INTERVAL_TIME, false);
                ThreadTracker.RunWork(
                "SaveMRequestsBakJob",
                () =>
                {
                    this.RunWork();
                }
                );
            }
        }

        private void RunWork()
        {
            lock (_threadBlocker)
            {
                // Each pass runs under the lock and is timed by StopwatchExtensions.
                StopwatchExtensions.TimeThisActivity(
                new Action(delegate() { Run(); })
                );
            }
        }

        /// <summary>
        /// Find rows in MREQUESTS, those are rows after the last known row sent successfully. Need to read up
        /// to 10 rows, the first row at each job run will be the last attempted to be sent but failed.
        /// </summary>
        private void ReadData()
        {
            try
            {
                // Only rows with an ID above this value are read, so 0 means reading from the
                // start.
                long lastSentId = 0; // the last sent successfully
                // get the last sent row record ID
                using (DatabaseConnection conn = new DatabaseConnection(_dbSettings))
                {
                    const string sqlLastSender = "select max(lastSentID) from MREQUESTS_BAK_SEND";
                    using (IDataReader rdr = conn.ExecuteReaderSql(sqlLastSender))
                    {
                        if (rdr.Read())
                        {
                            lastSentId = DbUtils.GetInt64(rdr, 0);
                        }
                    }

                    // read at most 10 rows at each run
                    StringBuilder sqlBuild = new StringBuilder("select ");
                    // TOP is used for other providers and LIMIT for SQLite, both capping the batch
                    // at ten rows.
                    if (!conn.DbSettings.ProviderIsSQLite)
                    {
                        sqlBuild.Append("top (10) ");
                    }
                    sqlBuild.Append("m.ID, m.RecordType, m.RID, m.ReqTime, d.DataGuid, d.CheckID, d.Data1, d.ReqData "); 
                    sqlBuild.Append("from MREQUESTS m join MREQUEST_DATA d on d.RID = m.RID ");
                    // Ordering by ID keeps sending in the order the requests were stored.
                    sqlBuild.Append("where m.id > @id order by m.ID ");
                    if (conn.DbSettings.ProviderIsSQLite)
                    {
                        sqlBuild.Append("Limit 10");
                    }
                    var sqlMReqOldest = sqlBuild.ToString();

                    using (IDbCommand sqlCmd = DbUtils.CreateCommandWithParam(conn, sqlMReqOldest))
                    {
                        DbParams dbParams = new DbParams(conn.DataBaseSource);
                        dbParams.AddAndSet(sqlCmd, "id", DbType.Int64, lastSentId);
                        using (IDataReader rdr = sqlCmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                // Each row takes an object from the pool; it is added to the send
                                // queue and is released only after a successful send.
                                var reqDataPoolRef = _mReqBakDataPool.Get();
                                var reqData = reqDataPoolRef.Instance;
                                reqData.mId = DbUtils.GetInt64(rdr, 0);
                                reqData.mReq.mRecordType = DbUtils.GetInt32(rdr, 1);
                                reqData.mReq.mRequestGuid = conn.GetGuid(rdr, 2);
                                reqData.mReq.mReqTime = DbUtils.GetDateTime(rdr, 3);
                                reqData.mReq.mDataGuid = DbUtils.GetString(rdr, 4);
                                reqData.mReq.mCheckID = DbUtils.GetInt64(rdr, 5);
                                reqData.mReq.mData1 = DbUtils.GetInt64(rdr, 6);
                                reqData.mReq.mReqData = DbUtils.GetBytes(rdr, 7);
                                if (reqData.mReq.mReqData != null)
                                {
                                    reqData.mReq.mReqDataSize = reqData.mReq.mReqData.Length;
                                }
                                using (var bufferStream = new MemoryStream())
                                {
                                    // The request is serialized once here, and the bytes become
                                    // the datagram payload that SendRequest later sends unchanged.
                                    reqData.mReq.Serialize(bufferStream);
                                    var buffer = bufferStream.ToArray();
                                    reqData.mDatagram.mData = buffer;
                                    reqData.mDatagram.mLength = buffer.Length;
                                }
                                _requestsToSend.Add(reqDataPoolRef);
                                this.LogDetailFlow(string.Format("SaveMRequestsBakJob: Read row [{0}]", reqData.mId));
                            }
                        }
                    }
                    if (_requestsToSend.Count > 0)
                    {
                        this.LogDetailFlow(string.Format("SaveMRequestsBakJob: Read [{0}] rows, lastSentID = [{1}]", _requestsToSend.Count, lastSentId));
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure logs and returns; rows added before the error stay queued and are
                // still sent in this pass.
                LogUtils.LogException("SaveMRequestsBakJob ReadData exception", LOG_ZONE, ex);
                return;
            }
        }

        private void UpdateSentData(long lastSentId)
        {
            try
            {
                bool insertedRow = false;
                using (DatabaseConnection conn = new DatabaseConnection(_dbSettings))
                {
                    int sqlOk = 0;
                    // The table is used as a single-row store: the update changes every row, and
                    // when it touches none the row is inserted.
                    var sqlMReqPurge = "update MREQUESTS_BAK_SEND set lastSentID = @id";
                    using (IDbCommand cmdDelete = DbUtils.CreateCommandWithParam(conn, sqlMReqPurge))
                    {
                        DbParams dbParams = new DbParams(conn.DataBaseSource);
                        dbParams.AddAndSet(cmdDelete, "id", DbType.Int64, lastSentId);
                        sqlOk = cmdDelete.ExecuteNonQuery();
                    }
                    if (sqlOk == 0)
                    {
                        sqlMReqPurge = "insert into MREQUESTS_BAK_SEND(lastSentID) values(@id)";
                        using (IDbCommand cmdDelete = DbUtils.CreateCommandWithParam(conn, sqlMReqPurge))
                        {
                            DbParams dbParams = new DbParams(conn.DataBaseSource);
                            dbParams.AddAndSet(cmdDelete, "id", DbType.Int64, lastSentId);
                            sqlOk = cmdDelete.ExecuteNonQuery();
                        }
                        insertedRow = true;
                    }
                }
                this.LogDetailFlow(string.Format("SaveMRequestsBakJob: MREQUESTS_BAK_SEND updated with [{0}] [{1}]", lastSentId, insertedRow));
            }
            catch (Exception ex)
            {
                LogUtils.LogException("SaveMRequestsBakJob UpdateSentData exception", LOG_ZONE, ex);
                return;
            }
        }

        private void LogDetailFlow(string msg)
        {
            // Uses the verbosity captured at the start of each Run, so a change takes effect from
            // the next pass.
            if (_currentVerbosity >= ELogLevel.DETAILED_FLOW)
            {
              LogUtils.LogAlways(msg, LOG_ZONE);
            }
        }

        public void Run()
        {
            try
            {
                _currentVerbosity = CoreLogging.Verbosity;
                // Also returns after StopJob, so the last wake-up does no work.
                if (_disableJob || !_threadRunning)
                {
                    return;
                }
                // New rows are read only when the queue is empty, so rows left from a failed pass
                // are retried before anything newer.
                if (_requestsToSend.Count == 0)
                {
                    ReadData();
                }
                long lastSentId = 0;
                foreach (var reqBakRef in _requestsToSend)
                {
                    NetDatagram dgOut = null;
                    var reqBak = reqBakRef.Instance;
                    var rc = SendRequest(_egatewayClient, reqBak.mDatagram, out dgOut);
                    // The flag is recorded, but this code still counts as a send failure below.
                    if (rc == EGatewayDefs.EGatewayRC.E_TOO_MANY_OPEN_CHECKS)
                    {
                        _postingResourceError = true;
                    }
                    if (rc != EGatewayDefs.EGatewayRC.OK)
                    {
                        LogUtils.LogAlways(string.Format("SaveMRequestsBakJob failed to send for id {0}", reqBak.mId), LOG_ZONE);
                        // Stopping here keeps the order: later rows wait until this one goes
                        // through, and lastSentId holds the last row that did.
                        break; // failed to send one, stop sending
                    }
                    lastSentId = reqBak.mId;
                    _requestsSent.Add(reqBakRef);
                    if (_currentVerbosity >= ELogLevel.DETAILED_FLOW)
                    {
                        string tmpNote = string.Format("SaveMRequestsBakJob sent id {0}", reqBak.mId);
                        LogDetailFlow(tmpNote);
                    }
                }
                // When the first send fails, nothing is stored or removed. Example: rows 5, 6 and
                // 7 are queued and 7 fails, so ID 6 is stored and rows 5 and 6 are released while
                // 7 waits.
                if (lastSentId != 0)
                {
                    this.UpdateSentData(lastSentId);
                    foreach(var reqSentRef in _requestsSent)
                    {
                        _requestsToSend.Remove(reqSentRef);
                        reqSentRef.Dispose();
                    }
                    _requestsSent.Clear();
                }
            }
            catch (Exception ex)
            {
                LogUtils.LogException("SaveMRequestsBakJob exception", LOG_ZONE, ex);
                return;
            }
        }

        public static SaveMRequestsBakJob StartJob(DatabaseSettings dbSettings, string backupServiceURL)
        {
            var job = Instance;
            // Later calls just return the instance; the settings and URL passed to them are
            // ignored.
            if (Interlocked.Increment(ref _callProtector) != 1)
            {
                return job; // already called
            }
            // No user name or password is passed; the authentication, encryption and database
            // status ping flags are turned on.
            var nc = new NetCredentials("", "", backupServiceURL);
            nc.mbUseAuth = true;
            nc.mbUseEncryption = true;
            nc.mbPingDbStatus = true;
            nc.mClientId = 0;
            _egatewayClient = EGatewayClientAccessor.GetClient(nc);
            // A null client is only logged; the thread still starts, and each send then throws
            // inside SendRequest and is counted as a communications error.
            if (_egatewayClient == null)
            {
                LogUtils.LogAlways(string.Format("SaveMRequestsBakJob: Cannot create EGatewayClient for url {0}", backupServiceURL), LOG_ZONE);
            }
            else
            {
                LogUtils.LogAlways(string.Format("SaveMRequestsBakJob: Will send request to backup CAPS at URL {0}", backupServiceURL), LOG_ZONE);
            }
            _dbSettings = dbSettings;
            // Starting a Thread twice throws, which the call counter above prevents.
            job._workerThread.Start();
            
            return job;
        }

        public void StopJob()
        {
            try
            {
                // Clearing the flag before setting the event makes the woken loop exit after its
                // current pass.
                _threadRunning = false;
                _waitEvent.Set();
                // Waits at most a little over one interval; the event is closed even if the thread
                // has not finished.
                _workerThread.Join(PLAYBACK_INTERVAL_TIME + 100);
                _waitEvent.Close();
            }
            catch (Exception ex)
            {
                LogUtils.LogException("Mrequests Stop job", LOG_ZONE, ex);
                return;
            }
        }

        public static bool GetPostingResourceError()
        {
            // Each report is returned once, since the flag is cleared after it is read.
            var rc = _postingResourceError;
            _postingResourceError = false;
            return rc;
        }

        private class MReqBakData : ICanInitialize
        {
            public long mId;

            public NetDatagram mDatagram;
            public Elmetor.TotalsPosting.CGwSaveManagedRequestReq mReq;

            public MReqBakData()
            {
            }

            /// <summary>
            /// Builds the datagram with the save-request message type, plus the request object;
            /// Initialize uses both, so this must run first.
            /// </summary>
            public void FinishConstruction()
            {
                mDatagram = new NetDatagram((int)EMsgTypes.EMT_WS_OFS_SAVE_MREQUEST, 1, EGatewayDefs.EServiceClass.FIFO);
                mReq = new Elmetor.TotalsPosting.CGwSaveManagedRequestReq();
            }

            /// <summary>
            /// Resets only the per-row fields so a pooled object can be reused for another row.
            /// </summary>
            public void Initialize()
            {
                mId = 0;
                mDatagram.mData = null;
                mDatagram.mLength = 0;
                mReq.mReqData = null;
                mReq.mReqDataSize = 0;
            }
        } // class MReqBakData 

        private EGatewayDefs.EGatewayRC SendRequest(EGatewayClientWS client, NetDatagram dgIn, out NetDatagram dgOut)
        {
            var msgType = dgIn.mMsgType;
            dgOut = null;
            var rc = EGatewayDefs.EGatewayRC.FAIL;
            try
            {
                // Sends synchronously and waits for the reply; the reply datagram is handed back,
                // but Run does not read it.
                rc = client.SendSyncRequest(dgIn, out dgOut);
                if (rc != EGatewayDefs.EGatewayRC.OK)
                {
                    string tmpNote = string.Format("SaveMRequestsBakJob.SendSyncRequest msgType={0} {1} returned {2} {3}",
                                         msgType,
                                         (EMsgTypes)msgType,
                                         rc,
                                         (int)rc);
                    LogUtils.LogAlways(tmpNote, LOG_ZONE);
                    return rc;
                }
                string tmpNote2 = string.Format("SaveMRequestsBakJob.SendSyncRequest msgType={0} {1} returned {2} {3}",
                                         msgType,
                                         (EMsgTypes)msgType,
                                         rc,
                                         (int)rc);
                LogDetailFlow(tmpNote2);
            }
            catch (Exception ex)
            {
                LogUtils.LogException("Sendrequest", LOG_ZONE, ex);
                // Any exception, including one from a null client, is reported as a communications
                // error, so Run stops this pass.
                return EGatewayDefs.EGatewayRC.FAIL_COMMUNICATIONS_ERROR;
            }

            return EGatewayDefs.EGatewayRC.OK;
        }

    } // class SaveMRequestsBakJob
} // namespace Elmetor.PosCore.Common
