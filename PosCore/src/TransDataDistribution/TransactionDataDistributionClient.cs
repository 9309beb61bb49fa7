using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Elmetor.LES.EGateway;
using Elmetor.LES.EGateway.EGatewayClient;
using Elmetor.TotalsPosting;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Eof.Datastore.Service;
using Elmetor.LES.SystemServices;
using Elmetor.LES.WorkstationManager;
using Elmetor.PosCore.TransDataDistribution;
using SimphonyUtilities.Settings;
using EMC.Data.Sql;
using System.Data;


namespace Elmetor.PosCore.TransDataDistribution
{
    /// <summary>
    /// Object containing data required to support an
    /// EGateway client request.  Each worker thread
    /// will use this data to submit the request to the 
    /// EGateway and process the response
    /// </summary>
    class TransDataDistributionEGatewayRequest
    {
        public EGatewayClientWS Client { get; set; }
        public CGwTDDRequest Request { get; set; }
    }



    /// <summary>
    /// The DataDistributionService is part of the client/server/provider pattern created to deal with updates to 
    /// transactional data which needs to be distributed within the system. For a full explanation of the pattern you
    /// can reference O:Shared Documents:wxppos:wxpTranDataDist -> OVERVIEW.docx.  
    /// 
    /// The service provider handles several responsibilities
    /// 
    /// 1.  Maintain a queue containing the last N transactions.  (Queue.  First in first out. Contains revision, CgwWksNotificationType, 
    ///     logicalrecord ID, and workstation ID of the workstation that originated the data)
    ///     Notes:
    ///         N is contained in the webconfig.  key="DataDistributionServiceMaxQueueRecords"
    /// 
    /// 2.  Handle requests from Client to generate database SQL read calls.  The Data Distribution Service will 
    ///     delegate responsibility to IReadData DataAccess that are sent along during the data distribution client
    ///     initialization to generate the database calls. The IReadDataAccess interfaces allows code to be 
    ///     entity specific versus infrastructural.
    /// </summary>


    public class DataDistributionService
    {
        //Datastructures to maintain our records
        private int mMaxNumberOfQueueRecords = 5000;
        /// <summary>
        /// Queue and sorted dictionary hold the same records in revision order; every add or remove
        /// must touch both, or lookups by revision and the working-set scan disagree.
        /// </summary>
        private Queue<TransDataDistributionRevisionRecord> mTransDataDistributionRecordQueue;
        private SortedDictionary<long, TransDataDistributionRevisionRecord> mSortedTransDataDistributionRecords;
        /// <summary>
        /// Highest revision committed to the database; read and written only under mMyLock.
        /// </summary>
        private long mRevision;
        private int mTargetRevisionCacheSize = 500;

        private Dictionary<TransactionalDataType, IDistributionReadDataAccess> mTransDataTypeReadDataAccesors;
        private static List<CGwWksNotificationType> mGMSTypes;
        private static List<CGwWksNotificationType> mECMTypes;
        private static List<CGwWksNotificationType> mGroupEventTypes;

        //Some files needed form non-read data atttributes
        private SimphonyUtilities.Settings.DatabaseSettings mDbSettings;
        private Elmetor.PosCore.DataStore.DataStoreClient mDataStoreClient;

        private object mMyLock = new object();
        private RevisionCache mRevisionCache;
        /// <summary>
        /// Database trimming is batched: the delete runs only after this many records have been
        /// dequeued past the limit.
        /// </summary>
        private int mMinNumberOfRecordsForDeletion = 50;
        private int mNextDeleteCount = 0;
        private DateTime? mTimeLastTrimmed = null;
        private int mMinTrimCacheMinutes = 5;



        /// <summary>
        /// The Constructor
        /// </summary>
        /// 
        public DataDistributionService(Dictionary<TransactionalDataType, IDistributionReadDataAccess> transTypeReadDataAccesors, SimphonyUtilities.Settings.DatabaseSettings dbSettings, DataStore.DataStoreClient dataStore)
        {
            //Building the queues*************************************************
            //Build the queue datastructure to make sure we only have N number of records to criss cross 2 hours
            mMaxNumberOfQueueRecords = EGatewayEnvironment.Instance.GetIntConfigValue("DataDistributionServiceMaxQueueRecords", mMaxNumberOfQueueRecords);
            // Config values override the field defaults; an absent key keeps the default shown in
            // the field initializer.
            mTargetRevisionCacheSize = EGatewayEnvironment.Instance.GetIntConfigValue("DataDistributionServiceTargetRevisionCacheSize", mTargetRevisionCacheSize);
            mMinNumberOfRecordsForDeletion = EGatewayEnvironment.Instance.GetIntConfigValue("DataDistributionServiceMinNumberOfRecordsForDeletion", mMinNumberOfRecordsForDeletion);
            mMinTrimCacheMinutes = EGatewayEnvironment.Instance.GetIntConfigValue("DataDistributionServiceMinTrimCacheMinutes", mMinTrimCacheMinutes);

            // Capacity is only an initial size hint; the queue length is actually held at the
            // maximum by DistributeRecordByServiceID.
            mTransDataDistributionRecordQueue = new Queue<TransDataDistributionRevisionRecord>(mMaxNumberOfQueueRecords);
            //********************************************************************

            //Build the read data accessors
            mTransDataTypeReadDataAccesors = transTypeReadDataAccesors;

            //Build the revision cache
            mRevisionCache = new RevisionCache(mTargetRevisionCacheSize);

            //Save off the database settings
            mDbSettings = dbSettings;

            //Save off the datastoreclient
            mDataStoreClient = dataStore;

            //Intialize our database with the data contained within the record table
            InitializeData();

        }

        /// <summary>
        /// Return to the requestor the information it needs to process the data
        /// </summary>
        /// <param name="request">The containing the TransactionalDataType and the revision the client has last seen</param>
        /// <returns>The response containing the data the client needs to process</returns>
        public CGwTDDResponse GetDataForDistribution(CGwTDDRequest request)
        {
            CGwTDDResponse response = new CGwTDDResponse();

            CGwNotification returningData = null;

            //Get the current revision in a thread safe way
            long currentRevision = 0;
            lock (this.mMyLock)
            {
                // The revision is snapshotted once so every request entry in this call is answered
                // against the same ending revision, even if new records arrive meanwhile.
                currentRevision = this.mRevision;
            }

            //Loop through all the requests
            foreach (CGwTDDRequestData data in request.mTDDRequestData)
            {
                // A null list (None or an unknown type) skips the entry entirely, so the response
                // gets no data for it.
                List<CGwWksNotificationType> notificationTypes = GetNotificationTypes((TransactionalDataType)data.mTransactionDataType);
                try
                {
                    if (notificationTypes != null)
                    {
                        // Three cases: client behind (send changes), client equal
                        // (REQUEST_REVISION_CURRENT), client ahead (REQUEST_REVISION_INVALID).
                        if (data.mLocalRevisionNumber < currentRevision)
                        {
                            //Get a list of the distribution records i.e. the xref of transaction to guid.  If this means a large number of records 
                            //i.e. Offline, Licenses, etc the result will be null
                            List<TDDNotification> notificationReqests =
                                GetDistiributionRecordIDs(notificationTypes, data.mLocalRevisionNumber, currentRevision, request.mRequestingWorkstationID,
                                data.mReturnForAllServices);

                            if (notificationReqests != null && notificationReqests.Count > 0)
                            {
                                // mDistrubutionData is created once and shared by all request entries,
                                // so each entry's results are appended to it.
                                if (response.mDistrubutionData == null) { response.mDistrubutionData = new ArrayList(); }

                                using (DatabaseConnection connection = CreateDbConnection())
                                {

                                    //Retreive all the records we need and put them in our response
                                    foreach (TDDNotification notificationReqest in notificationReqests)
                                    {
                                        if (mTransDataTypeReadDataAccesors != null) //This will be null during unit test.
                                        {
                                            if (mTransDataTypeReadDataAccesors.ContainsKey((TransactionalDataType)data.mTransactionDataType))
                                            {
                                                foreach (TDDNotificationEntry entry in notificationReqest.TDDNotificationEntrys)
                                                {
                                                    // Cached notifications are keyed by revision, so a
                                                    // repeat request for the same revision skips the
                                                    // database read.
                                                    returningData = this.mRevisionCache.GetCacheEntry(entry.Revision);
                                                    if (returningData == null)
                                                    {
                                                        returningData =
                                                            mTransDataTypeReadDataAccesors[(TransactionalDataType)data.mTransactionDataType].ReadDataRecords
                                                            (notificationReqest.NotificationType, entry.LogicalRecordID, connection);
                                                    }

                                                    response.mDistrubutionData.Add(CreateCGwTDDRepsoneData(returningData
                                                            , (TransactionalDataType)data.mTransactionDataType, currentRevision,
                                                            data.mLocalRevisionNumber, TDD_REVISION_RESULT_CODE.CURRENT_REVISION_WITH_DATA));

                                                    // Re-adding on a cache hit as well as a miss keeps
                                                    // the entry in the cache.
                                                    this.mRevisionCache.AddCacheEntry(entry.Revision, returningData);

                                                    DateTime timeNow = DateTime.Now;
                                                    TimeSpan cacheTimeDelta = new TimeSpan();
                                                    if (this.mTimeLastTrimmed.HasValue)
                                                    {
                                                        cacheTimeDelta = timeNow - mTimeLastTrimmed.Value;
                                                    }
                                                    // The cache is trimmed at most once per
                                                    // mMinTrimCacheMinutes; the first call always trims
                                                    // because no trim time is recorded yet.
                                                    if (!this.mTimeLastTrimmed.HasValue || cacheTimeDelta.TotalMinutes >= this.mMinTrimCacheMinutes)
                                                    {
                                                        int percentRemoved = this.mRevisionCache.TrimCache();
                                                        // A reduction of half or more means the cache fills
                                                        // faster than the trim interval, so a warning is
                                                        // logged.
                                                        if(percentRemoved >= 50)
                                                        {
                                                            LogUtils.LogAlways(String.Format
                                                            ("WARNING: The Revision Cache Trim resulted in {0}% reduction which is over half the " +
                                                            "cache the time since the last trim is {2}.  If you continue to see this " + 
                                                            "message you may consider increasing the cache size in the webConfig using this key DataDistirbutionServiceTargetRevisionCacheSize.  The cache is currently at {1}.", percentRemoved, this.mTargetRevisionCacheSize, cacheTimeDelta.ToString()));
                                                        }
                                                        this.mTimeLastTrimmed = DateTime.Now;
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                throw new Exception(String.Format("Exception: in DataDistributionService the TransDataTypeReadDataAccessors does not contain a key for the Transactional Data Type {0}.  Please verify that the GenerateTransTypeReadDataAccesors method in CommonServicesHandler contains the type listed and the correct read data accesssor.", (TransactionalDataType)data.mTransactionDataType));
                                            }
                                        }
                                        else
                                        {
                                            throw new Exception("Exception: in DataDistributionClient the TransDataTypeReadDataAccessors is null.  Please verify that the GenerateTransTypeReadDataAccesors method in CommonServicesHandler is generating this dictionary correclty.");
                                        }
                                    }
                                }
                            }
                            else if (notificationReqests != null)
                            {
                                LogUtils.Log(ELogLevel.LOG_DETAIL, String.Format("No notifications found for transaction data type {0}", data.mTransactionDataType.ToString()));
                                if (response.mDistrubutionData == null) { response.mDistrubutionData = new ArrayList(); }
                                //Building a response withthe new revision and no data to return.
                                response.mDistrubutionData.Add(CreateCGwTDDRepsoneData(new CGwNotification(), (TransactionalDataType)data.mTransactionDataType, currentRevision, data.mLocalRevisionNumber, TDD_REVISION_RESULT_CODE.CURRENT_REVISION_NO_DATA));
                            }
                            else
                            {
                                LogUtils.Log(ELogLevel.LOG_ERROR, String.Format("No notifications found for transaction data type {0}", data.mTransactionDataType.ToString()));
                                if (response.mDistrubutionData == null) { response.mDistrubutionData = new ArrayList(); }
                                response.mDistrubutionData.Add(CreateCGwTDDRepsoneData(new CGwNotification(), (TransactionalDataType)data.mTransactionDataType, currentRevision, data.mLocalRevisionNumber, TDD_REVISION_RESULT_CODE.REQUEST_REVISION_UNKNOWN));
                            }
                        }
                        else if (data.mLocalRevisionNumber == currentRevision)
                        {
                            LogUtils.Log(ELogLevel.LOG_DETAIL, String.Format("No notifications found for transaction data type {0}", data.mTransactionDataType.ToString()));
                            if (response.mDistrubutionData == null) { response.mDistrubutionData = new ArrayList(); }
                            response.mDistrubutionData.Add(CreateCGwTDDRepsoneData(new CGwNotification(), (TransactionalDataType)data.mTransactionDataType, currentRevision, data.mLocalRevisionNumber, TDD_REVISION_RESULT_CODE.REQUEST_REVISION_CURRENT));
                        }
                        else
                        {
                            LogUtils.Log(ELogLevel.LOG_ERROR, String.Format("WARNING: The local revision number {0} sent from workstationID {1} was greater then the current revision number {2}.", data.mLocalRevisionNumber, request.mRequestingWorkstationID, currentRevision));
                            if (response.mDistrubutionData == null) { response.mDistrubutionData = new ArrayList(); }
                            response.mDistrubutionData.Add(CreateCGwTDDRepsoneData(new CGwNotification(), (TransactionalDataType)data.mTransactionDataType, currentRevision, data.mLocalRevisionNumber, TDD_REVISION_RESULT_CODE.REQUEST_REVISION_INVALID));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception for one request entry is logged and the loop continues with the
                    // next entry.
                    LogUtils.LogException("Exception in DataDistributionService", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_TDD, ex, ErrorCode.GENERAL_ERROR);
                }
            }

            return response;
        }

        /// <summary>
        /// This is the master Distribution notification method.  All requests
        /// to do distribution should go through here.  IE: No outside code should 
        /// add records to the queue.  This method will take a record from the client.
        /// This should only be be called from methods within the transaction data
        /// distribution routine.
        /// </summary>
        /// <param name="dataType">The transactional data type of the record</param>
        /// <param name="notificationType">The notification type of the record</param>
        /// <param name="logicalRecordID">The logical record ID of the record needing to be distributed</param>
        /// <param name="originatingWorkstationID">The workstation that originated the record</param>
        public void DistributeRecordByWorkstationId(TransactionalDataType dataType, CGwWksNotificationType notificationType, string logicalRecordID, int originatingWorkstationID)
        {
            int serviceID = 0;
            // Zero or negative workstation IDs are passed through as service ID 0 without a
            // lookup.
            if (originatingWorkstationID > 0)
            {
                serviceID = SimphonyServiceLocator.GetServiceIDByWorkstationID(new DataStore.DbRecords.DbKey.WorkstationID(originatingWorkstationID), this.mDataStoreClient);
            }
            DistributeRecordByServiceID(dataType, notificationType, logicalRecordID, serviceID);
        }

        /// <summary>
        /// This is the master Distribution notification method.  All requests
        /// to do distribution should go through here.  IE: No outside code should 
        /// add records to the queue.  This method will take a record from the client.
        /// This should only be be called from methods within the transaction data
        /// distribution routine.
        /// </summary>
        /// <param name="dataType">The transactional data type of the record</param>
        /// <param name="notificationType">The notification type of the record</param>
        /// <param name="logicalRecordID">The logical record ID of the record needing to be distributed</param>
        /// <param name="originatingServiceID">The service that originated the record</param>
        public void DistributeRecordByServiceID(TransactionalDataType dataType, CGwWksNotificationType notificationType, string logicalRecordID, int originatingServiceID)
        {
            TransDataDistributionRevisionRecord newRecord = null;
            try
            {

                // The database insert, revision update and both in-memory structures change under
                // one lock, so revisions enter the queue in the order they are committed.
                lock (mMyLock)
                {
                    //Build a new CGwTransDataRecord
                    using (DatabaseConnection connection = CreateDbConnection())
                    {
                        using (IDbTransaction trans = connection.Connection.BeginTransaction())
                        {
                            newRecord = TDDDataAccess.CreateDataDistributionRevision(dataType, notificationType, logicalRecordID, originatingServiceID, connection, trans);
                            trans.Commit();
                        }
                    }
                    //Add our new record to the sorted dictionary for retrieval 
                    mSortedTransDataDistributionRecords.Add(newRecord.RevisionNumber, newRecord);
                    // mRevision is set only after the commit and the add, so readers never see a
                    // revision that isn't in the database and in memory.
                    mRevision = newRecord.RevisionNumber;

                    LogUtils.Log(ELogLevel.LOG_DETAIL, String.Format("Record added for distribution - TransactionalDataType {0} CGwWksNotificationType {1} LogicalRecordID {2} OriginatingServiceID {3} RevisionNumber {4}", newRecord.TransactionalDataType
                        , newRecord.NotificationType, newRecord.LogicalRecordID, newRecord.OriginatingServiceID, newRecord.RevisionNumber));

                    //Check to see if we are at our max number of records in the queue
                    if (mTransDataDistributionRecordQueue.Count == mMaxNumberOfQueueRecords)
                    {

                        //if we are time to remove the first record from the queue and the datatable
                        TransDataDistributionRevisionRecord recordToRemove = null;
                        this.mNextDeleteCount++;
                        recordToRemove = mTransDataDistributionRecordQueue.Dequeue();

                        this.mSortedTransDataDistributionRecords.Remove(recordToRemove.RevisionNumber);

                        LogUtils.Log(ELogLevel.LOG_DETAIL, String.Format("Record removed from distribution - TransactionalDataType {0} CGwWksNotificationType {1} LogicalRecordID {2} OriginatingServiceID {3} RevisionNumber {4}", recordToRemove.TransactionalDataType
                        , recordToRemove.NotificationType, recordToRemove.LogicalRecordID, recordToRemove.OriginatingServiceID, recordToRemove.RevisionNumber));

                        //Now add the new record to the queue.
                        mTransDataDistributionRecordQueue.Enqueue(newRecord);

                        //Remove only so often
                        if (this.mNextDeleteCount >= this.mMinNumberOfRecordsForDeletion)
                        {
                            using (DatabaseConnection connection = CreateDbConnection())
                            {
                                using(IDbTransaction trans = connection.Connection.BeginTransaction())
                                {
                                    TDDDataAccess.DeleteDataDistributionRevision(mMaxNumberOfQueueRecords, connection, trans);
                                    trans.Commit();
                                }
                            }
                        }
                    }
                    else //just add it
                    {
                        // Below the limit nothing is removed.
                        mTransDataDistributionRecordQueue.Enqueue(newRecord);
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller cannot tell whether the record
                // was distributed.
                LogUtils.LogException("Exception in DistributeRecord located in DataDistributionService.  ", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_TDD, ex, ErrorCode.GENERAL_ERROR);
            }
        }



        /// <summary>
        /// Gets the transaction data type for the notificaiton types applicable to that data type
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        protected static List<CGwWksNotificationType> GetNotificationTypes(TransactionalDataType dataType)
        {
            switch (dataType)
            {
                case TransactionalDataType.GMSData:
                    // Lists are built lazily and cached in static fields shared by all instances;
                    // the first build is not locked.
                    if (mGMSTypes == null)
                    {
                        mGMSTypes = new List<CGwWksNotificationType>();
                        mGMSTypes.Add(CGwWksNotificationType.GW_NOTIF_QUEUE_NUM_ADDED);
                        mGMSTypes.Add(CGwWksNotificationType.GW_NOTIF_QUEUE_NUM_DELETED);
                        mGMSTypes.Add(CGwWksNotificationType.GW_NOTIF_QUEUE_NUM_INCREMENTED);
                        mGMSTypes.Add(CGwWksNotificationType.GW_NOTIF_QUEUE_NUM_RESET);
                    }
                    return mGMSTypes;

                case TransactionalDataType.ECMData:
                    if (mECMTypes == null)
                    {
                        // ECM has no notification types, so a non-null empty list is returned and
                        // later Contains checks never match.
                        mECMTypes = new List<CGwWksNotificationType>();
                    }
                    return mECMTypes;

                case TransactionalDataType.GroupEventData:
                    if (mGroupEventTypes == null)
                    {
                        mGroupEventTypes = new List<CGwWksNotificationType>();
                        mGroupEventTypes.Add(CGwWksNotificationType.GW_NOTIF_GROUP_EVENT_ADD);
                        mGroupEventTypes.Add(CGwWksNotificationType.GW_NOTIF_GROUP_EVENT_UPDATE);
                    }
                    return mGroupEventTypes;

                case TransactionalDataType.None:
                    LogUtils.Log(ELogLevel.LOG_DETAIL, String.Format("GetNotificationTypes in the DataDistributionService received a dataType of {0}", dataType.ToString()));
                    return null;

                default:
                    LogUtils.Log(ELogLevel.LOG_ERROR, String.Format("GetNotificationTypes in the DataDistributionService received an unhandled dataType of {0}", dataType.ToString()));
                    return null;
            }
        }

        /// <summary>
        /// Holds data for the read calls whose return data can be retreived for a given NotificationType.  Populated by GetDistributionRecordIDs in
        /// the DataDistributionService which gets the data from the dictionary of notification types to revisions.
        /// </summary>
        protected class TDDNotification
        {
            public CGwWksNotificationType NotificationType { get; set; }
            public List<TDDNotificationEntry> TDDNotificationEntrys { get; set; }
        }

        /// <summary>
        /// Holds data for a given read call of for use on retrieval of thedata in the table.  Populated by GetDistributionRecordIDs in
        /// the DataDistributionService which gets the data from the dictionary of notification types to revisions.
        /// </summary>
        protected class TDDNotificationEntry
        {
            public string LogicalRecordID { get; set; }
            public long Revision { get; set; }
        }

        /// <summary>
        /// Two notifications are equal when their notification types match; the entry lists are
        /// ignored.
        /// </summary>
        private class TDDNotificationRequestComparer : IEqualityComparer<TDDNotification>
        {
            #region IEqualityComparer<TDDNotification> Members

            public bool Equals(TDDNotification x, TDDNotification y)
            {
                if (x.NotificationType == y.NotificationType)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public int GetHashCode(TDDNotification obj)
            {
                return obj.NotificationType.GetHashCode();
            }

            #endregion
        }

        /// <summary>
        /// Two entries are equal when their logical record IDs match, whatever their revisions.
        /// </summary>
        private class TDDNotificationEntryComparer : IEqualityComparer<TDDNotificationEntry>
        {
            #region IEqualityComparer<TDDNotificationEntry> Members

            public bool Equals(TDDNotificationEntry x, TDDNotificationEntry y)
            {
                if (x.LogicalRecordID == y.LogicalRecordID)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public int GetHashCode(TDDNotificationEntry obj)
            {
                return obj.LogicalRecordID == null ? 0 : obj.LogicalRecordID.GetHashCode();
            }

            #endregion
        }

      
        /// <summary>
        /// Retrieves distribution record guids which map to a given record guid of an entity type that needs to be distributed and
        /// the related CGwWksNotificationType type.
        /// </summary>
        /// <param name="notificationTypes"></param>
        /// <param name="startingRevision">Requesting client current revision</param>
        /// <param name="endingRevision">Current revision</param>
        /// <returns></returns>
        protected List<TDDNotification> GetDistiributionRecordIDs(List<CGwWksNotificationType> notificationTypes, long startingRevision, long endingRevision, int requestingWorkstationID, bool returnForAllServices)
        {
            List<TDDNotification> notificationRequests = new List<TDDNotification>();
            TDDNotification notificationRequest = null;
            TDDNotificationEntry notificationEntry = null;

            int originatingServiceID = 0;

            //Current max use case is 300
            //Error counts as 1 revision (net store, net psu, net tmed)
            //Setting Offline Transactions (net store)
            //Incrementing OT Counters (net store)
            //Resetting OT Counters (net store)
            //System Limits
            //Daily Limits
            //Event Counters
            //Cash Diversions
            //Group Diversions
            //Batched Transactions
            if (endingRevision - startingRevision <= mMaxNumberOfQueueRecords)
            {
                // If the ending revision isn't in memory an empty list is returned, which the
                // caller treats as no data.
                if (ContainsRevision(endingRevision))
                {
                    try
                    {
                        // startingRevision + 1 because the client already has its own revision;
                        // for example a client at 10 with current 13 gets 11, 12 and 13.
                        List<TransDataDistributionRevisionRecord> workingSet = GetWorkingSetFromQueue(startingRevision + 1, endingRevision);
                        if (workingSet != null && workingSet.Count > 0)
                        {

                            originatingServiceID = SimphonyServiceLocator.GetServiceIDByWorkstationID(new DataStore.DbRecords.DbKey.WorkstationID(requestingWorkstationID), this.mDataStoreClient);
                            
                            foreach (TransDataDistributionRevisionRecord record in workingSet)
                            {
                                // Records from the requester's own service are skipped unless
                                // returnForAllServices asks for them.
                                if ((record.OriginatingServiceID != originatingServiceID) || returnForAllServices)
                                {
                                    if (notificationTypes.Contains((CGwWksNotificationType)record.NotificationType))
                                    {
                                        notificationRequest = CreateTDDNotification((CGwWksNotificationType)record.NotificationType);
                                        notificationEntry = CreateTDDNotificationEntry(record.LogicalRecordID, record.RevisionNumber);
                                        notificationRequest.TDDNotificationEntrys.Add(notificationEntry);

                                        TDDNotificationRequestComparer compareNotificationRequest = new TDDNotificationRequestComparer();
                                        // Records are grouped per notification type, and within a
                                        // type per logical record ID, keeping the highest
                                        // revision; for example ID A at revisions 11 and 13
                                        // becomes one entry at 13.
                                        if (notificationRequests.Contains(notificationRequest, compareNotificationRequest))
                                        {
                                            // Single is safe here because a type is only added
                                            // when Contains found no existing group.
                                            TDDNotification existingRequest = notificationRequests.Where(x => x.NotificationType == notificationRequest.NotificationType).Single<TDDNotification>();
                                            int index = notificationRequests.IndexOf(existingRequest);

                                            if (index >= 0)
                                            {
                                                TDDNotificationEntryComparer compareEntries = new TDDNotificationEntryComparer();

                                                if (notificationRequests[index].TDDNotificationEntrys.Contains(notificationEntry, compareEntries))
                                                {
                                                    foreach (TDDNotificationEntry entry in notificationRequests[index].TDDNotificationEntrys)
                                                    {
                                                        // The working set is in ascending revision order, so
                                                        // the later record's revision always replaces the
                                                        // earlier one.
                                                        if (entry.LogicalRecordID == notificationEntry.LogicalRecordID && entry.Revision < notificationEntry.Revision)
                                                        {
                                                            entry.Revision = notificationEntry.Revision;
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    notificationRequests[index].TDDNotificationEntrys.Add(notificationEntry);
                                                }
                                            }
                                            else
                                            {
                                                LogUtils.Log(ELogLevel.LOG_DETAIL, "The list contained the request but unable to get the index of the request.");
                                            }
                                        }
                                        else
                                        {
                                            notificationRequests.Add(notificationRequest);
                                        }

                                    }
                                }
                            }
                        }
                        else
                        {
                            LogUtils.Log(ELogLevel.LOG_DETAIL, String.Format("The TransDataDistributionRecordQueue does not contain any record for revision number {0}", endingRevision));
                        }
                    }
                    catch (Exception ex)
                    {
                        LogUtils.LogAlways(String.Format("Exception in GetDistributionRecordIDs in the DataDistributionService. Starting Revision is: {0}, Ending Revision is: {1} ", startingRevision, endingRevision), ex);
                        notificationRequests = null;
                    }
                }
                else
                {
                    LogUtils.Log(ELogLevel.LOG_DETAIL, String.Format("The SortedTransDataDistributionRecords does not contain any record for revision number {0}", endingRevision));
                }
            }
            else
            {
                notificationRequests = null;
            }

            return notificationRequests;
        }

        private List<TransDataDistributionRevisionRecord> GetWorkingSetFromQueue(long startingRevision, long endingRevision)
        {
            // Collects the consecutive run starting at startingRevision, stopping after
            // endingRevision.
            List<TransDataDistributionRevisionRecord> workingSet = new List<TransDataDistributionRevisionRecord>();

            long revisiontToReturn = startingRevision;

            //Lock on our object
            lock (this.mMyLock)
            {
                foreach (TransDataDistributionRevisionRecord record in mTransDataDistributionRecordQueue)
                {
                    if (revisiontToReturn > endingRevision)
                    {
                        break;
                    }

                    // Only an exact next revision is taken; if a revision is missing, later ones
                    // are never matched, so the set ends at the first gap.
                    if (record.RevisionNumber == revisiontToReturn)
                    {
                        workingSet.Add(record);
                        revisiontToReturn++;
                    }
                }
            }

            return workingSet;
        }

        private bool ContainsRevision(long revision)
        {
            lock (this.mMyLock)
            {
                return this.mSortedTransDataDistributionRecords != null && this.mSortedTransDataDistributionRecords.ContainsKey(revision);
            }
        }

        private TDDNotification CreateTDDNotification(CGwWksNotificationType notificationType)
        {
            TDDNotification notificationRequest = new TDDNotification();
            notificationRequest.NotificationType = notificationType;
            notificationRequest.TDDNotificationEntrys = new List<TDDNotificationEntry>();

            return notificationRequest;
        }

        private TDDNotificationEntry CreateTDDNotificationEntry(string logicalRecordID, long revisionNumber)
        {
            TDDNotificationEntry entry = new TDDNotificationEntry();
            entry.LogicalRecordID = logicalRecordID;
            entry.Revision = revisionNumber;

            return entry;
        }


        private CGwTDDResponseData CreateCGwTDDRepsoneData(CGwNotification notification, TransactionalDataType transDataType, long currentRevisionNumber, long requestorsRevisionNumber, TDD_REVISION_RESULT_CODE revisionResultCode)
        {
            CGwTDDResponseData data = new CGwTDDResponseData();
            data.mCurrentRevisionNumber = currentRevisionNumber;
            data.mRequestorsRevisionNumber = requestorsRevisionNumber;
            data.mNotifications = new ArrayList();
            data.mNotifications.Add(notification);
            data.mTransactionalDataType = (int)transDataType;
            data.mRevisionResultCode = revisionResultCode;

            return data;
        }

        /// <summary>
        /// Initializes the database by delting any records that exceed the allowed max number of sync revisions [O:Dev_Source:PB2.3.0:SRT:DataStore:TDD.sql:DeleteDataDistributionRevision]
        /// </summary>
        private void InitializeData()
        {
            try
            {
                //Clear any records out that are old
                DataTableCleanUp();

                //Reload the queue after purge of old revision data
                using (DatabaseConnection connection = CreateDbConnection())
                {
                    // The dictionary is replaced by the database contents, so it reflects only the
                    // rows left after the cleanup.
                    mSortedTransDataDistributionRecords = TDDDataAccess.ReadDataDistributionRevisions(connection);
                }

                if (this.mSortedTransDataDistributionRecords.Count > 0)
                {

                    lock (mMyLock)
                    {

                        // The highest stored key becomes the current revision; with an empty table
                        // the revision stays 0.
                        mRevision = this.mSortedTransDataDistributionRecords.Last().Key;
                    }

                    lock (mMyLock)
                    {
                        foreach (KeyValuePair<long, TransDataDistributionRevisionRecord> row in this.mSortedTransDataDistributionRecords)
                        {
                            // SortedDictionary enumerates in ascending key order, so the queue is
                            // rebuilt oldest first and later dequeues remove the oldest revision.
                            mTransDataDistributionRecordQueue.Enqueue(row.Value);
                        }
                    }

                }

            }// Wrap in try catch so we are handling database connection errors and such
            catch (Exception ex)
            {
                // A failure here leaves the service running with
                // mSortedTransDataDistributionRecords possibly null; GetDistiributionRecordIDs
                // checks for that.
                LogUtils.LogException("Exception in DataDistributionSerivce InitializeData. ", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_TDD, ex, ErrorCode.GENERAL_ERROR);
            }
        }

        /// <summary>
        /// Deletes all records exceeding the allowed max number of sync revisions[O:Dev_Source:PB2.3.0:SRT:DataStore:TDD.sql:DeleteDataDistributionRevision]
        /// </summary>
        private void DataTableCleanUp()
        {
            using (DatabaseConnection connection = CreateDbConnection())
            {
                using (IDbTransaction trans = connection.Connection.BeginTransaction())
                {
                    TDDDataAccess.DeleteDataDistributionRevision(mMaxNumberOfQueueRecords, connection, trans);
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Throws when no database settings were given; callers own the returned connection and
        /// dispose it.
        /// </summary>
        private DatabaseConnection CreateDbConnection()
        {
            DatabaseConnection retValue;
            if (mDbSettings != null)
            {
                try
                {
                    DatabaseConnection connection = new DatabaseConnection(mDbSettings);
                    if (connection == null)
                    {
                        throw new Exception();
                    }

                    retValue = connection;
                }
                catch (Exception)
                {
                    throw;
                }

            }
            else
            {
                throw new Exception();
            }
            return retValue;
        }

    }
}
