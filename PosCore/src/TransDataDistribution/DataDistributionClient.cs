/*
 * Tracks a local revision number for each transactional data type, stored in a database, and lets
 * components register for those types with optional error and requestor callbacks. The constructor
 * loads the stored revisions. PerformTransactionalProcessing groups the tracked types by the
 * gateway client that serves them, sends one synchronous request per client, and passes the
 * responses it could deserialize to ProcessResponses. For each type in a response,
 * ProcessResponses either writes the returned notifications through that type's write accessor, or
 * only advances the revision, or raises error callbacks and throws. The registry and the revision
 * dictionary are shared state guarded by mMyLock, and that lock is also held while the network
 * requests are sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using EMC.Data.Sql;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.LES.EGateway.EGatewayClient;
using Elmetor.Ops.PosCoreText;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Text;
using Elmetor.TotalsPosting;
using SimphonyUtilities.Settings;

namespace Elmetor.PosCore.TransDataDistribution
{
    /// <summary>
    /// Holds one workstation's view of data distribution: who is interested in each data type, what
    /// revision of each type is held locally, and how to persist the incoming records for each
    /// type.
    /// </summary>
    public class DataDistributionClient
    {
        /// <summary>
        /// Stays -1 until the constructor assigns it, and is sent as the requesting workstation in
        /// every request.
        /// </summary>
        private int mWorkstationID = -1;

        /// <summary>
        /// Maps each data type to the service that distributes it. Only the two types added here
        /// have an entry, so a tracked type missing from this map makes the lookup in
        /// PerformTransactionalProcessing throw KeyNotFoundException, which ends that whole pass in
        /// its outer catch.
        /// </summary>
        static DataDistributionClient()
        {
            // We are currently completely server state so everything goes to the EJServices
            mTransDataToServiceTypeLookup = new Dictionary<TransactionalDataType, EMC.Data.Constants.ServiceType>();
            mTransDataToServiceTypeLookup.Add(TransactionalDataType.GMSData, EMC.Data.Constants.ServiceType.EJService);
            mTransDataToServiceTypeLookup.Add(TransactionalDataType.GroupEventData, EMC.Data.Constants.ServiceType.EJService);
        }

        /// <summary>
        /// The fields are assigned before InitializeData runs because it needs mDbSettings to open
        /// a connection. If loading the stored revisions fails, the exception is only logged and
        /// mTransactionalDataTypeRevision stays null.
        /// </summary>
        public DataDistributionClient(
            int workstationID, DatabaseSettings dbSettings, DataStoreClient dataStoreClient,
            Dictionary<TransactionalDataType, IDistributionWriteDataAccess> transDataTypeWriteDataAccessors)
        {
            mComponentTransactionalDataTypeRegistry = new Dictionary<string, ComponentTransDataTypeRegistration>();
            mTransDataTypeWriteDataAccessors = transDataTypeWriteDataAccessors;
            mWorkstationClients = new Dictionary<DataStore.DbRecords.DbKey.WorkstationID, EGatewayClientWS>();
            mDbSettings = dbSettings;
            mWorkstationID = workstationID;
            mDataStoreClient = dataStoreClient;
            InitializeData();
        }

        /// <summary>
        /// Registers a component for one data type, keyed by the component's hash code string and
        /// the type, so a second registration of the same pair is only logged. The first
        /// registration of a type with no stored revision creates a revision record at 0. Any
        /// exception is logged and not rethrown.
        /// </summary>
        public void RegisterForDataType(TransactionalDataType dataType, object requestingComponent, TDDSynchronizationErrorCallback errorProcessingMethod, TDDSynchronizationRequestorCallback requestorMethod)
        {
            try
            {
                lock (mMyLock)
                {
                    // Uses the component's hash code rather than the object itself.
                    // DeRegisterForAll depends on the text before '|' in the key being this hash
                    // code string.
                    ComponentTransDataTypeRegistration componentRegistration = new ComponentTransDataTypeRegistration(requestingComponent.GetHashCode().ToString(), dataType, errorProcessingMethod, requestorMethod);
                    if (!mComponentTransactionalDataTypeRegistry.ContainsKey(componentRegistration.GetRegistrationKey()))
                    {
                        mComponentTransactionalDataTypeRegistry.Add(componentRegistration.GetRegistrationKey(), componentRegistration);

                        // A revision loaded by InitializeData is kept as is, so after a restart
                        // the type resumes from its stored number instead of starting again from
                        // 0.
                        if (!mTransactionalDataTypeRevision.ContainsKey(dataType))
                        {
                            using (DatabaseConnection conn = CreateDbConnection())
                            {
                                using (IDbTransaction transaction = conn.Connection.BeginTransaction())
                                {
                                    // Starting at revision 0 makes the next request set
                                    // mReturnForAllServices for this type. The record enters the
                                    // in-memory dictionary before the transaction commits.
                                    mTransactionalDataTypeRevision.Add(dataType, TDDDataAccess.CreateDataDistributionLocalRevision(dataType, 0, conn, transaction));
                                    transaction.Commit();
                                }
                            }
                        }
                        else
                        {
                            LogUtils.Log(ELogLevel.LOGSYS_DEBUG, $"Some other component was already registerd for this type: {dataType.ToString()} did not need to add this to the revision tracking list.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                        }
                    }
                    else
                    {
                        LogUtils.Log(ELogLevel.LOGSYS_DEBUG, $"The requesting Component was already registerd for this type: {dataType.ToString()} duplicate registations of component and data type are not allowed", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                    }
                    // Dumps the whole registry, one data type per line, after every registration
                    // attempt, including a duplicate.
                    LogUtils.Log(ELogLevel.LOGSYS_DEBUG, $"There are {mComponentTransactionalDataTypeRegistry.Count} components registered.  Each registerd data type will follow.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                    foreach (KeyValuePair<string, ComponentTransDataTypeRegistration> item in mComponentTransactionalDataTypeRegistry)
                    {
                        LogUtils.Log(ELogLevel.LOGSYS_DEBUG, item.Value.TransactionalDataType.ToString(), EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtils.LogException("Exception in DataDistributionClient RegisterForDataType.  ", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ex, ErrorCode.NOT_OK);
            }
        }

        /// <summary>
        /// Registers without callbacks. Data for the type is still requested and written, but no
        /// callback runs for this component.
        /// </summary>
        public void RegisterForDataType(TransactionalDataType dataType, object component)
        {
            RegisterForDataType(dataType, component, null, null);
        }

        /// <summary>
        /// Removes one registration. The type stops being tracked in memory only when no other
        /// component is still registered for it. Unlike RegisterForDataType, exceptions here are
        /// not caught.
        /// </summary>
        public void DeRegisterForDataType(TransactionalDataType dataType, object component)
        {
            lock (mMyLock)
            {
                // The static key builder must produce the same string as the instance key built at
                // registration, or the lookup below never matches.
                string registrationKey = ComponentTransDataTypeRegistration.GetRegistrationKey(component, dataType);
                bool isKeyStillNeeded = false;
                if (mComponentTransactionalDataTypeRegistry.ContainsKey(registrationKey))
                {
                    mComponentTransactionalDataTypeRegistry.Remove(registrationKey);
                    foreach (KeyValuePair<string, ComponentTransDataTypeRegistration> item in mComponentTransactionalDataTypeRegistry)
                    {
                        if (item.Value.TransactionalDataType == dataType)
                        {
                            isKeyStillNeeded = true;
                            break;
                        }
                    }

                    // Only the in-memory revision entry is removed. If the type is registered
                    // again later, it is not in the dictionary, so RegisterForDataType calls
                    // CreateDataDistributionLocalRevision again with 0.
                    if (!isKeyStillNeeded)
                    {
                        // The null-conditional covers the case where InitializeData failed and the
                        // dictionary was never created.
                        mTransactionalDataTypeRevision?.Remove(dataType);
                    }
                }
                else
                {
                    LogUtils.Log(ELogLevel.LOGSYS_DEBUG, $"The component deregistering for this type: {dataType.ToString()} was not previously registerd", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                }
                LogUtils.Log(ELogLevel.LOGSYS_DEBUG, $"There are {mComponentTransactionalDataTypeRegistry.Count} components registered.  Each registerd data type will follow.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                foreach (KeyValuePair<string, ComponentTransDataTypeRegistration> item in mComponentTransactionalDataTypeRegistry)
                {
                    LogUtils.Log(ELogLevel.LOGSYS_DEBUG, item.Value.TransactionalDataType.ToString(), EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                }
            }
        }

        /// <summary>
        /// Removes every registration whose key begins with this component's hash code string. Keys
        /// are collected first, because removing entries while the foreach enumerates the
        /// dictionary would throw InvalidOperationException.
        /// </summary>
        public void DeRegisterForAll(object component)
        {
            lock (mMyLock)
            {
                List<string> keysToRemove = new List<string>();

                foreach (KeyValuePair<string, ComponentTransDataTypeRegistration> item in mComponentTransactionalDataTypeRegistry)
                {
                    string[] keys = new string[2];
                    keys = item.Key.Split('|');

                    // Compares only the first '|' segment, so the data type part of the key plays
                    // no role in the match.
                    if (keys[0] == component.GetHashCode().ToString())
                    {
                        keysToRemove.Add(item.Key);
                    }
                }
                //now invalidate the registration
                foreach (string keyToRemove in keysToRemove)
                {
                    // The type is read from the registration before DeRegisterForDataType removes
                    // it. Re-entering lock(mMyLock) on the same thread is allowed, because C#
                    // monitors are re-entrant.
                    DeRegisterForDataType(mComponentTransactionalDataTypeRegistry[keyToRemove].TransactionalDataType, component);
                }
            }
        }

        /// <summary>
        /// Runs one synchronization pass. It iterates the revision dictionary rather than the
        /// registry, so a type loaded from the database with no current registration is still
        /// requested. Every exception, including those thrown by ProcessResponses, ends the pass in
        /// the catch at the bottom.
        /// </summary>
        public void PerformTransactionalProcessing()
        {
            try
            {
                // Key is the gateway client's hash code string, so types served by the same client
                // instance share one request. For example, if the locator returns the same client
                // for GMSData and GroupEventData, one request carries two data entries; if it
                // returns two clients, two requests are sent.
                Dictionary<string, TransDataDistributionEGatewayRequest> requestDictionaryByWorkstationServer = new Dictionary<string, TransDataDistributionEGatewayRequest>();
                List<CGwTDDResponse> responses = new List<CGwTDDResponse>();
                CGwTDDRequest request = null;
                CGwTDDRequestData requestData = null;
                CGwTDDResponse response = new CGwTDDResponse();
                EMsgTypes msgType = EMsgTypes.EGW_MSG_TYPE_EX_TRANSACTIONAL_DATA_DISTRIBUTION_REQUEST;
                NetDatagram dgOut = null;
                lock (mMyLock)
                {
                    // Nothing is sent unless there is at least one registration and at least one
                    // tracked revision. Responses then stays empty and ProcessResponses does
                    // nothing.
                    if (mComponentTransactionalDataTypeRegistry != null &&
                        mComponentTransactionalDataTypeRegistry.Count > 0 &&
                        mTransactionalDataTypeRevision != null &&
                        mTransactionalDataTypeRevision.Count > 0)
                    {
                        request = new CGwTDDRequest();
                        request.mRequestingWorkstationID = mWorkstationID;
                        request.mTDDRequestData = new System.Collections.ArrayList();
                        foreach (KeyValuePair<TransactionalDataType, TransDataDistributionLocalRevisionRecord> item in mTransactionalDataTypeRevision)
                        {
                            requestData = new CGwTDDRequestData();
                            EGatewayClientWS gatewayClient = SimphonyServiceLocator.GetClientByServiceType(mTransDataToServiceTypeLookup[item.Key], mDataStoreClient);
                            // A local revision of 0, the value given at first registration, asks
                            // for data from all services.
                            requestData.mReturnForAllServices = (item.Value.LocalRevisionNumber == 0) ? true : false;

                            if (gatewayClient != null)
                            {
                                string workstationServerID = gatewayClient.GetHashCode().ToString();
                                LogUtils.Log(ELogLevel.LOGSYS_INFORM, $"INFORMATION: The EGatewayClient has a connection state of {gatewayClient.Connected.ToString()}.  It has a connection clientID of {gatewayClient.ClientID}, and a connection serviceID of {gatewayClient.ServiceID}.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                                // Both branches fill requestData the same way. They differ only in
                                // whether a new per-client request is created.
                                if (requestDictionaryByWorkstationServer.ContainsKey(workstationServerID))
                                {
                                    //just add this to the existing request
                                    requestData.mTransactionDataType = (int)item.Key;
                                    requestData.mLocalRevisionNumber = item.Value.LocalRevisionNumber;
                                    requestDictionaryByWorkstationServer[workstationServerID].Request.mTDDRequestData.Add(requestData);
                                }
                                else
                                {
                                    //add this type and create a new request
                                    requestData.mTransactionDataType = (int)item.Key;
                                    requestData.mLocalRevisionNumber = item.Value.LocalRevisionNumber;
                                    request = new CGwTDDRequest();
                                    request.mRequestingWorkstationID = mWorkstationID;
                                    request.mTDDRequestData = new System.Collections.ArrayList();
                                    request.mTDDRequestData.Add(requestData);
                                    TransDataDistributionEGatewayRequest requestBodyPart = new TransDataDistributionEGatewayRequest();
                                    requestBodyPart.Client = gatewayClient;
                                    requestBodyPart.Request = request;
                                    requestDictionaryByWorkstationServer.Add(workstationServerID, requestBodyPart);
                                }
                            }
                            else
                            {
                                // One missing client aborts the whole pass before anything is
                                // sent, so no type is synchronized until the service definitions
                                // resolve.
                                throw new Exception($"Exception:  The EGatewayClient is null.  Please check the service definitions for Transactional Data Type {item.Key.ToString()}.");
                            }
                        }

                        LogUtils.Log(ELogLevel.LOGSYS_INFORM, "INFORMATION: Preparing to Send the EGateway Request", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                        // Requests go out one after another, synchronously, while mMyLock is held.
                        // Registration and deregistration calls on other threads wait until every
                        // send has returned.
                        foreach (KeyValuePair<string, TransDataDistributionEGatewayRequest> item in requestDictionaryByWorkstationServer)
                        {
                            dgOut = CreateRequestNetDatagram(item.Value.Request, msgType);
                            response = new CGwTDDResponse();
                            bool responseDeserialized;
                            PosCoreResult requestResult;
                            SendEGatewayRequest(item.Value.Client, dgOut, response, out requestResult, out responseDeserialized);
                            // A response that failed to arrive or deserialize is dropped without
                            // further handling here. Its type keeps its old revision and is
                            // requested again on the next pass.
                            if (responseDeserialized)
                            {
                                responses.Add(response);
                            }
                        }
                        LogUtils.Log(ELogLevel.LOGSYS_INFORM, $"INFORMATION: All EGateway Requests have been sent the resonses are at a count of {responses.Count}", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                    }
                }

                // Runs outside the lock. The success handlers take mMyLock again themselves, while
                // the error paths in ProcessResponses do not.
                ProcessResponses(responses);
            }
            catch (Exception ex)
            {
                LogUtils.LogException("Exception in DataDistributionClient ProcessResponses.  ", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ex, ErrorCode.NOT_OK);
            }
        }

        /// <summary>
        /// Replaces the revision dictionary with what the database holds, which is the starting
        /// point for resuming after a restart.
        /// </summary>
        private void InitializeData()
        {
            try
            {
                using (DatabaseConnection conn = CreateDbConnection())
                {
                    mTransactionalDataTypeRevision = TDDDataAccess.ReadDataDistributionLocalRevision(conn);
                }
            }
            catch (Exception ex)
            {
                LogUtils.LogException("Exception in DataDistributionClient InitializeData.  ", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ex, ErrorCode.NOT_OK);
            }
        }

        /// <summary>
        /// Acts on each per-type result in each response. SUCCESS writes data and advances the
        /// revision. UPTODATE only advances the revision. MATCHES only logs. REQUESTOR_NEWER and
        /// REVISION_TOO_OLD raise error callbacks and then throw, which skips every entry after it
        /// in this pass.
        /// </summary>
        private void ProcessResponses(List<CGwTDDResponse> responses)
        {
            if (responses != null && responses.Count > 0)
            {
                LogUtils.Log(ELogLevel.LOGSYS_INFORM, $"INFORMATION: the EGateway Responses were not null and the count is {responses.Count}", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                foreach (CGwTDDResponse eGatewayResponse in responses)
                {
                    if (eGatewayResponse.mDistrubutionData != null)
                    {
                        foreach (CGwTDDResponseData responseData in eGatewayResponse.mDistrubutionData)
                        {
                            switch (responseData.mRevisionResultCode)
                            {
                                case TDD_REVISION_RESULT_CODE.TDD_REVISION_RESULT_SUCCESS:
                                    LogUtils.Log(ELogLevel.LOGSYS_INFORM, $"INFORMATION: PreProcess Successful Response with operations to be completed.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                                    ProcessSuccessfulResponseOperations(responseData);
                                    LogUtils.Log(ELogLevel.LOGSYS_INFORM, $"INFORMATION: Post Process Successful Reponse with operations completed.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                                    break;
                                case TDD_REVISION_RESULT_CODE.TDD_REVISION_RESULT_UPTODATE:
                                    LogUtils.Log(ELogLevel.LOGSYS_INFORM, $"INFORMATION: PreProcess Revision No Delta Response with no operations to be completed.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                                    ProcessSuccessfulResponseNoOperations(responseData);
                                    LogUtils.Log(ELogLevel.LOGSYS_INFORM, $"INFORMATION: Post Process Revision No Delta Reponse with no operations completed.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                                    break;
                                // The local revision is left unchanged, and nothing is written to
                                // the database.
                                case TDD_REVISION_RESULT_CODE.TDD_REVISION_RESULT_MATCHES:
                                    LogUtils.Log(ELogLevel.LOGSYS_INFORM, $"The revisions are matching Local Revision Number is {responseData.mRequestorsRevisionNumber} Remote Revision Number is {responseData.mCurrentRevisionNumber}", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                                    break;
                                case TDD_REVISION_RESULT_CODE.TDD_REVISION_RESULT_REQUESTOR_NEWER:
                                    {
                                        string message = $"The Revision sent to DataDistributionService was too new.  Local Revision Number is {responseData.mRequestorsRevisionNumber} Remote Revision Number is {responseData.mCurrentRevisionNumber}";
                                        LogUtils.Log(ELogLevel.LOGSYS_ERROR, message, EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                                        // Error callbacks run before the throw, so registered
                                        // components learn both revision numbers even though the
                                        // pass stops here.
                                        ProcessErrorCallBacks((TransactionalDataType)responseData.mTransactionalDataType, responseData.mRequestorsRevisionNumber, responseData.mCurrentRevisionNumber);
                                        throw new Exception(message);
                                    }
                                case TDD_REVISION_RESULT_CODE.TDD_REVISION_RESULT_REVISION_TOO_OLD:
                                    {
                                        string message = $"The Revision sent to DataDistributionService was too old.  Local Revision Number is {responseData.mRequestorsRevisionNumber} Remote Revision Number is {responseData.mCurrentRevisionNumber}";
                                        LogUtils.Log(ELogLevel.LOGSYS_ERROR, message, EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                                        ProcessErrorCallBacks((TransactionalDataType)responseData.mTransactionalDataType, responseData.mRequestorsRevisionNumber, responseData.mCurrentRevisionNumber);
                                        throw new Exception(message);
                                    }
                                // An unknown result code is logged and skipped, and processing
                                // continues with the next entry.
                                default:
                                    LogUtils.Log(ELogLevel.LOGSYS_ERROR, $"The result code {responseData.mRevisionResultCode.ToString()} was not supported in the DataDistributionClient ProcessResponses.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes each notification in its own committed transaction, then stores the response's
        /// current revision in memory and in the database, then runs the requestor callbacks.
        /// Because the catch below only logs, a failure partway through leaves earlier
        /// notifications committed while the revision is not advanced, so the next request still
        /// carries the old number.
        /// </summary>
        private void ProcessSuccessfulResponseOperations(CGwTDDResponseData responseData)
        {
            try
            {
                // A missing accessor dictionary or a missing accessor for the type is turned into
                // an exception, which the catch below only logs. The revision then stays unchanged
                // for this type.
                if (mTransDataTypeWriteDataAccessors != null)
                {
                    LogUtils.Log(ELogLevel.LOGSYS_INFORM, "INFORMATION: The TransDataTypeWriteDataAccessors was not null.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                    if (mTransDataTypeWriteDataAccessors.ContainsKey((TransactionalDataType)responseData.mTransactionalDataType))
                    {
                        TransactionalDataType dataType = (TransactionalDataType)responseData.mTransactionalDataType;
                        LogUtils.Log(ELogLevel.LOGSYS_INFORM, string.Format("INFOMATION: The TransDataTypeWriteDataAccessors contained the key {0}", dataType.ToString()), EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                        // One connection serves all the notification writes and the revision
                        // update. It stays open through the callbacks, because they run inside the
                        // using block.
                        using (DatabaseConnection conn = CreateDbConnection())
                        {
                            lock (mMyLock)
                            {
                                LogUtils.Log(ELogLevel.LOGSYS_INFORM, "Pre notification database writes.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                                foreach (CGwNotification item in responseData.mNotifications)
                                {
                                    // A transaction per notification means each record set is
                                    // committed on its own, not all or nothing.
                                    using (IDbTransaction transaction = conn.Connection.BeginTransaction())
                                    {
                                        mTransDataTypeWriteDataAccessors[(TransactionalDataType)responseData.mTransactionalDataType].WriteDataRecords(item, conn, transaction);
                                        transaction.Commit();
                                    }
                                }
                                LogUtils.Log(ELogLevel.LOGSYS_INFORM, "Post notification database writes.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                                // The revision is advanced only after every notification write has
                                // committed. If the type was deregistered after the request was
                                // built, this indexer throws, and the catch logs it after the
                                // notifications were already written.
                                mTransactionalDataTypeRevision[(TransactionalDataType)responseData.mTransactionalDataType].LocalRevisionNumber = responseData.mCurrentRevisionNumber;
                                LogUtils.Log(ELogLevel.LOGSYS_INFORM, $"The local revision number will be set to {responseData.mCurrentRevisionNumber} and wrote to the database.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                                using (IDbTransaction transaction = conn.Connection.BeginTransaction())
                                {
                                    TDDDataAccess.UpdateDataDistributionLocalRevision(mTransactionalDataTypeRevision[(TransactionalDataType)responseData.mTransactionalDataType], conn, transaction);
                                    transaction.Commit();
                                }
                                LogUtils.Log(ELogLevel.LOGSYS_INFORM, "The database was updated with the revision number.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                            }
                            // Callbacks run after the lock is released, so a callback can call
                            // back into this class without waiting on mMyLock.
                            LogUtils.Log(ELogLevel.LOGSYS_INFORM, "Pre Requestor Call Back.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                            ProcessRequestorCallBacks(responseData);
                            LogUtils.Log(ELogLevel.LOGSYS_INFORM, "Post Requestor Call Back.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                        }
                    }
                    else
                    {
                        throw new Exception($"Exception: in DataDistributionClient the TransDataTypeWriteDataAccessors does not contain a key for the Transactional Data Type {(TransactionalDataType)responseData.mTransactionalDataType}.  Please verify that the GenerateTransTypeWriteDataAccesors method in OpsProcessor contains the type listed and the correct write data accesssor.");
                    }
                }
                else
                {
                    throw new Exception("Exception: in DataDistributionClient the TransDataTypeWriteDataAccessors is null.  Please verify that the GenerateTransTypeWriteDataAccesors method in OpsProcessor is generating this dictionary correclty.");
                }
            }
            catch (Exception ex)
            {
                LogUtils.LogException("Exception in DataDistributionClient ProcessSuccessfulResponseOperations.  ", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ex, ErrorCode.NOT_OK);
            }
        }

        /// <summary>
        /// Handles the up-to-date result: it adopts the remote current revision and persists it,
        /// with no data writes.
        /// </summary>
        private void ProcessSuccessfulResponseNoOperations(CGwTDDResponseData responseData)
        {
            try
            {
                lock (mMyLock)
                {
                    // Throws KeyNotFoundException, which the catch logs, if the type was removed
                    // from tracking after the request was sent.
                    mTransactionalDataTypeRevision[(TransactionalDataType)responseData.mTransactionalDataType].LocalRevisionNumber = responseData.mCurrentRevisionNumber;
                    LogUtils.Log(ELogLevel.LOGSYS_INFORM, $"The local revision number will be set to {responseData.mCurrentRevisionNumber} and wrote to the database. Due to a non operational message being processed.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                    using (DatabaseConnection conn = CreateDbConnection())
                    {
                        using (IDbTransaction transaction = conn.Connection.BeginTransaction())
                        {
                            TDDDataAccess.UpdateDataDistributionLocalRevision(mTransactionalDataTypeRevision[(TransactionalDataType)responseData.mTransactionalDataType], conn, transaction);
                            transaction.Commit();
                        }
                    }
                    LogUtils.Log(ELogLevel.LOGSYS_INFORM, "The database was updated with the revision number. Due to the non operational message being processed.", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                }
            }
            catch (Exception ex)
            {
                LogUtils.LogException("Exception in DataDistributionClient ProcessSuccessfulResponseNoOperations.  ", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ex, ErrorCode.NOT_OK);
            }
        }

        /// <summary>
        /// Calls the error callback of every registration for the type, passing the local and
        /// remote revision numbers. Each call is wrapped on its own, so one failing callback does
        /// not stop the rest. It enumerates the registry without taking mMyLock.
        /// </summary>
        private void ProcessErrorCallBacks(TransactionalDataType dataType, long localRevisionNumber, long currentRevsionNumber)
        {
            foreach (KeyValuePair<string, ComponentTransDataTypeRegistration> item in mComponentTransactionalDataTypeRegistry)
            {
                if (item.Value.TransactionalDataType == dataType)
                {
                    if (item.Value.ErrorProcessingMethod != null)
                    {
                        try
                        {
                            item.Value.ErrorProcessingMethod.Invoke(localRevisionNumber, currentRevsionNumber);
                        }
                        catch (Exception ex)
                        {
                            LogUtils.LogException($"Exception calling ErrorProcessingMethod for Transactional Data Type: {dataType}", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ex, ErrorCode.NOT_OK);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the whole notification list to every registration for the type that has a
        /// requestor callback. Nothing is called when the list is null or empty.
        /// </summary>
        private void ProcessRequestorCallBacks(CGwTDDResponseData responseData)
        {
            if (responseData.mNotifications == null || responseData.mNotifications.Count == 0)
            {
                return;
            }

            foreach (KeyValuePair<string, ComponentTransDataTypeRegistration> item in mComponentTransactionalDataTypeRegistry)
            {
                // The response carries the type as an int, so the registration's enum value is
                // cast for the comparison.
                if ((int)item.Value.TransactionalDataType == responseData.mTransactionalDataType)
                {
                    if (item.Value.RequestorMethod != null)
                    {
                        try
                        {
                            item.Value.RequestorMethod.Invoke(responseData.mNotifications);
                        }
                        catch (Exception ex)
                        {
                            LogUtils.LogException($"Exception calling RequestorMethod for Transactional Data Type: {item.Value.TransactionalDataType}", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ex, ErrorCode.NOT_OK);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Serializes the request and wraps it in a datagram of the given message type. GetBuffer
        /// can return a buffer longer than the data written, so the stream Length bounds the
        /// payload.
        /// </summary>
        private NetDatagram CreateRequestNetDatagram(CGwTDDRequest request, EMsgTypes msgType)
        {
            NetDatagram dgOut = null;
            using (MemoryStream requestStream = new MemoryStream())
            {
                request.Serialize(requestStream);
                dgOut = new NetDatagram((int)msgType,
                            request.sVersion,
                            EGatewayDefs.EServiceClass.EGW_SERVICE_CLASS_CONNECTION_HANDSHAKE_SERVICE,
                            requestStream.GetBuffer(), 0, (int)requestStream.Length);
            }
            return dgOut;
        }

        /// <summary>
        /// Sends one datagram synchronously through the given client. It reports the outcome
        /// through requestResult and respDeserialized, fills resp when the reply parses, and
        /// returns the reply datagram, or null after an exception.
        /// </summary>
        private NetDatagram SendEGatewayRequest(EGatewayClientWS client, NetDatagram dgIn, SerializeableBase resp, out PosCoreResult requestResult, out bool respDeserialized)
        {
            // this is just a copy and paste of posting interface
            requestResult = new PosCoreResult(EPosCoreResultIds.NO_ERROR);
            // Starts false so that any early exit, including the exception path, reports the
            // response as not deserialized.
            respDeserialized = false;
            int requestType = dgIn.mMsgType;
            NetDatagram dgOut;
            // Starts as an error code, so the log in the catch shows an error code if
            // SendSyncRequest itself throws.
            EGatewayDefs.EGatewayRC rc = EGatewayDefs.EGatewayRC.EGW_ERROR;

            try
            {
                rc = client.SendSyncRequest(dgIn, out dgOut);

                LogUtils.Log(ELogLevel.LOGSYS_COMM, string.Format("SendSyncRequest msgType={0} {1} returned {2} {3}", requestType, (EMsgTypes)requestType, rc, (int)rc), EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                //Errors will be reported and logged if the return is anything but a success code
                requestResult = PosCoreResult.ErcToResult(rc);
                //pass the failure info to resp serializeable to potentially be deserialize as a derived type of CGsError
                CheckResult(resp, ref requestResult, ref respDeserialized, dgOut, rc);

                return dgOut;
            }
            catch (Exception ex)
            {
                LogUtils.Log(ELogLevel.LOGSYS_ERROR, string.Format("Exception sending/parsing SendSyncRequest msgType={0} {1} returned {2} {3}", requestType, (EMsgTypes)requestType, rc, (int)rc), EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ErrorCode.NO_ERROR);
                LogUtils.LogException(ex.Message, EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_EJ, ex, ErrorCode.NOT_OK);
                requestResult = new PosCoreResult(EPosCoreResultIds.ERR_EG_UNKNOWN_EX, new object[] { ex.Message });
            }
            return null;
        }

        /// <summary>
        /// Inspects a reply only when one exists and the return code is not EGW_SERVICE_WALLED;
        /// otherwise the result from the return code stands. An error-response datagram becomes an
        /// ERR_EG_UNKNOWN_EX result, and any other reply is deserialized into resp.
        /// </summary>
        private void CheckResult(SerializeableBase resp, ref PosCoreResult requestResult, ref bool respDeserialized, NetDatagram dgOut, EGatewayDefs.EGatewayRC rc)
        {
            // this is just a copy and paste from the posting interface
            if (dgOut != null && rc != EGatewayDefs.EGatewayRC.EGW_SERVICE_WALLED)
            {
                if (dgOut.mMsgType == (int)EMsgTypes.EGW_MSG_TYPE_EX_ERROR_RESPONSE)
                {
                    // Falls back to the general program error text when the error reply has no
                    // payload.
                    string errorMsg = PosCoreTransText.Text.GetString(EErrorsIds.ERR_GENERAL_PROGRAM_ERROR);
                    if (dgOut != null && dgOut.mData != null)
                        errorMsg = new System.Text.UnicodeEncoding().GetString(dgOut.mData, 0, dgOut.mData.Length);
                    requestResult = new PosCoreResult(EPosCoreResultIds.ERR_EG_UNKNOWN_EX, new object[] { errorMsg });
                }
                else
                    respDeserialized = DeserializeResponseFromDgOut(dgOut, resp);

                // Runs for both branches, so the result is passed through ConvertAppErrorResult
                // together with resp and the deserialized flag.
                requestResult = PosCoreResult.ConvertAppErrorResult(requestResult, resp, respDeserialized);
            }
        }

        /// <summary>
        /// Returns false for a missing datagram, a missing target, or an empty payload. Otherwise
        /// it fills resp from the payload and returns true once DeserializeStream returns.
        /// </summary>
        private bool DeserializeResponseFromDgOut(NetDatagram dgOut, SerializeableBase resp)
        {
            if (dgOut == null || resp == null)
                return false;
            if (dgOut.mData == null)
                return false;
            if (dgOut.mLength == 0)
                return false;

            CompactDataSupport.DeserializeStream("PostingInterface", LogUtils.mLogger, resp, dgOut.mData);

            return true;
        }

        /// <summary>
        /// Opens a connection from mDbSettings and throws when no settings were supplied. Every
        /// caller disposes the returned connection with using.
        /// </summary>
        private DatabaseConnection CreateDbConnection()
        {
            DatabaseConnection conn = null;

            if (mDbSettings != null)
            {
                try
                {
                    conn = new DatabaseConnection(mDbSettings);

                    if (conn == null)
                    {
                        throw new Exception();
                    }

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

            return (conn);
        }

        /// <summary>
        /// Static, so every instance shares the same data type to service mapping.
        /// </summary>
        private static Dictionary<TransactionalDataType, EMC.Data.Constants.ServiceType> mTransDataToServiceTypeLookup;
        /// <summary>
        /// Keyed by registration key. Each value holds the component's data type and its optional
        /// error and requestor callbacks.
        /// </summary>
        private Dictionary<string, ComponentTransDataTypeRegistration> mComponentTransactionalDataTypeRegistry;
        /// <summary>
        /// Filled from the database at construction, gains an entry on the first registration of a
        /// type, and loses it when the last registration of that type is removed. It is null if the
        /// initial load failed.
        /// </summary>
        private Dictionary<TransactionalDataType, TransDataDistributionLocalRevisionRecord> mTransactionalDataTypeRevision;
        /// <summary>
        /// Supplied by the constructor, with one write accessor per data type, used to persist the
        /// notifications in a successful response.
        /// </summary>
        private Dictionary<TransactionalDataType, IDistributionWriteDataAccess> mTransDataTypeWriteDataAccessors;
        private DataStoreClient mDataStoreClient;
        private DatabaseSettings mDbSettings;
        private Dictionary<DataStore.DbRecords.DbKey.WorkstationID, EGatewayClientWS> mWorkstationClients;
        /// <summary>
        /// Guards the registry and the revision dictionary. Registration, deregistration, the
        /// request-building and sending phase, and the revision updates all take it.
        /// </summary>
        private object mMyLock = new object();
    }
}
