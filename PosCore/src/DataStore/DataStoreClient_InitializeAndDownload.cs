/*
 * Brings a data store client up for one of several hosts and downloads the data it needs. The
 * hosts are a workstation, a property service, a KDS service or a DCAL service. Each entry point
 * first decides through SyncSchema whether a full download is needed. It then downloads files per
 * property and per revenue center hierarchy, and finishes a batch in m_DbDataStore that may load
 * the files into memory. Only after all of that succeeds does it record that the full download
 * completed. The shared fields m_PropertyHierStrucID, mRvcIdList and the download counters are
 * written along the way and read by later steps, so the calls must keep their order.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.MWS.Utils;
using Elmetor.DataStore;
using Elmetor.PosCore;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Common;
using Elmetor.LES.EGateway;
using Elmetor.Ops;
using Elmetor.PosCore.Notifier;
using Elmetor.PosCore.CheckSharing;
using System.IO;
using System.Data;
using System.Reflection;
using System.Globalization;
using SimphonyUtilities;
using SimphonyUtilities.Settings;
using SimphonyDataStore.Security;
using OpsSharedIntelCurrencyLib;
using OpsSharedIntelCurrencyUtil;
using Elmetor.Payment;
using Elmetor.PosCore.Common.Common_Classes;
using static Elmetor.PosCore.Text.StartupMessages;
using Elmetor.HMS.Common;

#endregion // Using Directives

namespace Elmetor.PosCore.DataStore
{
    /// <summary> General data store client, does not hold connections to databases opened </summary>
    public partial class DataStoreClient
    {
        /// <summary>
        /// Starts the client for one workstation and returns its WorkstationID as read back from
        /// the cached data. It resolves the property and the workstation's revenue centers,
        /// downloads and caches the property and RVC files, and starts the local scheduler unless
        /// hasExtScheduler is true. It reports read errors, then marks the database connected.
        /// Throws if the workstation row is missing, if it has no revenue center with a hierarchy,
        /// or if the property GUIDs disagree and no errMessageFunc is given.
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbKey.WorkstationID InitializeForWorkstation(
            int workstationID,
            IDataStoreDbFileSyncCallback dbFileSyncCallback,
            ShowErrorMessage errMessageFunc,
            bool runEffectivityJob,
            bool doFullDownload,
            bool multipleRvcSupport,
            bool hasExtScheduler = false)
        {
            // A caller's request for a full download is kept, and SyncSchema can only add to it.
            // For example, false from the caller with SyncSchema true gives true.
            doFullDownload |= this.SyncSchema("DATASTORE_DB_DOWNLOAD_COMPLETED", "Datastore");

            // Stored before any download because DownloadAndReadDbFiles and
            // UpdateTableDownloadStatus report progress through this callback.
            m_DbFileSyncCallback = dbFileSyncCallback;

            // Prepare to subscribe for all hierarchy changes at database level
            // for all tables which affect workstations. (Ex: Menus, revenue centers, parameters, prices etc.)
            m_DbDataStore.InitializeHierarchyViews( workstationID, 0, 0, doFullDownload);

            // Get property ID from workstation and from that determine hier struc for property.
            string propertyGUID = null;
            int propertyID = 0;
            // Fills m_PropertyHierStrucID, propertyID and propertyGUID through the ref arguments.
            // Later steps such as the ancestor lookup and FinishBatch depend on them.
            m_DbDataStore.GetWorkstationProperty( workstationID, doFullDownload, ref m_PropertyHierStrucID, ref propertyID, ref propertyGUID);

            //read PROPERTY meta data table:
            BinaryDataSet dsProperty = m_DbDataStore.ReadRecordsFromDb("PROPERTY", new DataStoreFilter("PropertyID", TypeCode.Int32, propertyID));
            // Exactly one PROPERTY row means the table is already present, so its GUID is checked.
            // A null result or any other row count falls to the else branch, which subscribes
            // PROPERTY under hierarchy 0.
            if(dsProperty!=null && dsProperty.Rows==1)
            {
                string propGuid = dsProperty.GetString(0, "PropertyGuid");
                //check the consistency
                if(propGuid!=propertyGUID)
                {
                    // The message holds the GUID from the PROPERTY table first and the GUID
                    // resolved from the workstation second.
                    string message = string.Format(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.DBPropertyGuidError),
                        propGuid, propertyGUID);
                    // The error is recorded in the data store before reporting, so it also counts
                    // toward DataStoreHasErrors later in this method.
                    m_DbDataStore.AddError(message);
                    // With a callback the mismatch is shown and start-up continues. Without one it
                    // becomes a thrown exception that stops start-up.
                    if (errMessageFunc != null)
                    {
                        errMessageFunc( PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.DBConsistencyError), message,
                            StdDlgButtonType.OK, StdDlgIconType.ERROR);
                    }
                    else throw new Exception(message);
                }
            }
            else
            {
                // Must download PROPERTY first in a batch.
                SubscribeFileGroup group = m_DbDataStore.CreateGroup(0);
                // PROPERTY is subscribed alone in its own group so that it is in place before the
                // workstation-level groups below.
                m_DbDataStore.AddFileToGroup(group, "PROPERTY");
                m_DbDataStore.SubscribeGroup(group, doFullDownload);
            }
            //
            if(!m_DbDataStore.IsOffline)
            {   // Only this should be hier strucid, WORKSTATION_REV_CTR_TOUCHSCRN also uses hierstrucid as parent.
                // Skipped when offline, so the WORKSTATION reads below then rely on data already
                // held locally.
                SubscribeFileGroup group = m_DbDataStore.CreateGroup(Property_HierStrucID());
                    m_DbDataStore.AddFileToGroup(group, "WORKSTATION");
                    m_DbDataStore.AddFileToGroup(group, "WORKSTATION_REV_CTR_TOUCHSCRN");
                    m_DbDataStore.SubscribeGroup(group, doFullDownload);
            }
            // Find all ancestors for the rvc so that the database filters can be set.
            Dictionary<long, int> propAncestors = m_DbDataStore.GetAncestorHierarchies(m_PropertyHierStrucID);
        
            // Download the hierarchies for the rvc and then cache the data in memory.
            int serviceID = 0;

            // Despite its name this filter selects rows by workstation ID. It is reused for both
            // the WORKSTATION and the WORKSTATION_REV_CTR_TOUCHSCRN reads.
            DataStoreFilter ancestorFilter = new DataStoreFilter("WorkstationID", TypeCode.Int32, workstationID);
            BinaryDataSet dsWorkstation = m_DbDataStore.ReadRecordsFromDb("WORKSTATION", ancestorFilter);
            // No row for this workstation is fatal, because ServiceID and its revenue centers
            // cannot be found without it.
            if(dsWorkstation.Rows==0)
                throw new Exception(string.Format(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.ItemNotFound),
                    workstationID));
            // ServiceID is kept for the scheduler started below.
            serviceID = dsWorkstation.GetInt32(0, "ServiceID");
            BinaryDataSet dsRvc = m_DbDataStore.ReadRecordsFromDb("WORKSTATION_REV_CTR_TOUCHSCRN", ancestorFilter);


            // rvcHierarchies keeps rvcParamList free of duplicate hierarchy IDs. Two revenue
            // centers that map to the same hierarchy produce only one download parameter entry.
            List<long> rvcHierarchies = new List<long>();
            List<RvcDownloadParameters> rvcParamList = new List<RvcDownloadParameters>();
            for (int i = 0; i < dsRvc.Rows; i++)
            {
                int rvcId = dsRvc.GetInt32(i, "RevCtrID");
                long rvcHierStrucId = m_DbDataStore.RvcToHierStrucID(rvcId);
                RevCtrID newRvcId = new RevCtrID(rvcId);
                // Only revenue centers with a non-zero ID and a resolved hierarchy join
                // mRvcIdList. The list is not cleared here, so IDs from earlier calls or from
                // SetRvcIdList stay in it.
                if((int)newRvcId != 0 && rvcHierStrucId != 0)
                {
                    bool found = false;
                    // Linear duplicate check by integer value, so each revenue center ID appears
                    // in mRvcIdList at most once.
                    foreach (RevCtrID rvcHolder in mRvcIdList)
                    {
                        if ((int)rvcHolder == rvcId)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        mRvcIdList.Add(newRvcId);
                    }
                }
                if (rvcHierStrucId != 0 && !rvcHierarchies.Contains(rvcHierStrucId))
                {
                    rvcHierarchies.Add(rvcHierStrucId);
                    // Each entry carries the RVC hierarchy ID and its ancestor map. The download
                    // and the HIERARCHY_PARAMETER step below use both.
                    rvcParamList.Add(new RvcDownloadParameters(rvcHierStrucId, m_DbDataStore.GetAncestorHierarchies(rvcHierStrucId)));
                }
            }

            // A workstation whose rows all yield a zero hierarchy has nothing to download for, so
            // start-up stops here.
            if (rvcParamList.Count == 0)
            {
                throw new Exception(string.Format(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.WorkstationError),
                    workstationID));
            }

            // Property file names come first, then RVC file names. The count sets the progress
            // total, and the same list is handed to FinishBatch as the files to upload to memory.
            List<string> filesToUpload = new List<string>();
            foreach (SubscriptionEntry entry in m_PropertyFileList)
            {
                filesToUpload.Add(entry.FileName);
            }
            foreach (SubscriptionEntry entry in m_RvcFileList)
            {
                filesToUpload.Add(entry.FileName);
            }

            DownloadAndReadDbFiles(workstationID, runEffectivityJob, propAncestors,
                rvcParamList,
                filesToUpload, doFullDownload);

            // The log line is written whether or not the local scheduler is started.
            LogAlways("DataStoreClient: Starting scheduler for DataStore scheduled events, called via OPSProcessor= " + hasExtScheduler.ToString());
            // With an external scheduler none of the following is wired up, including the
            // EOD_SETTLEMENT handler and the post-event refresh.
            if (!hasExtScheduler)
            {
                mScheduler = new DataStoreScheduler();
                // Maps the scheduler event name to RunEODSettlement, which the scheduler can then
                // invoke by that key.
                Dictionary<string, Delegate> sd = new Dictionary<string, Delegate>()
                                                      {
                                                       { "EOD_SETTLEMENT", new RunGenericHandler(RunEODSettlement) }
                                                      };

                mScheduler.StartScheduler(mDataStoreDbSettings, serviceID, 7, sd);
                // File reloads are forwarded to the scheduler, and when a scheduled event ends
                // RefreshCheckInformations runs.
                m_DbDataStore.OnReloadFile += mScheduler.OnRefreshContent;
                mScheduler.OnDataStoreSchedulerEventEnd += RefreshCheckInformations;
            }

            // Built after the files are downloaded and cached, then initialized once for each
            // revenue center in mRvcIdList.
            _condimentGroupAndSluCache = new CondimentGroupAndSluLookupCache(this);
            foreach(RevCtrID rvcId in mRvcIdList)
            {
                int _rvcId = (int)rvcId;
                _condimentGroupAndSluCache.Initialize(_rvcId);
            }

            bool perfSettings = PerformanceSettings.IsPerformanceTesting();
            bool silentSkipItems = false;
            // When offline with m_SilentOfflineLoad set, read errors are not shown to the user.
            if (m_SilentOfflineLoad && m_DbDataStore.IsOffline)
            {
                silentSkipItems = true;
            }
            // Error dialogs are also skipped during performance testing.
            if (!perfSettings && DataStoreHasErrors && !silentSkipItems)
            {
                Exception[] errors = DataStoreErrors;
                if(errors != null && errMessageFunc != null)
                {  
                    // The first dialog asks whether to see the list. YES steps through the errors
                    // one at a time.
                    if (errMessageFunc(
                        PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.DBConsistencyError),
                        PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.DBReadErrorList), 
                        StdDlgButtonType.YESNO, StdDlgIconType.ERROR)
                        == StdDlgButtonType.YES)
                    {
                        for (int i = 0; i < errors.Length; i++)
                        {
                            Exception e = errors[i];

                            // Each error gets its own YES/NO dialog. Any answer other than YES
                            // stops showing the remaining errors.
                            if (errMessageFunc(
                                PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.DBConsistencyError),
                                e.Message + PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.DBReadErrorCont), 
                                StdDlgButtonType.YESNO, StdDlgIconType.ERROR)
                                != StdDlgButtonType.YES)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            // The default language is read after caching so that it comes from the data just
            // loaded.
            DbLanguages readLang = ReadLanguages();
            DefaultLangID = readLang.DefaultLangID;

            if(!m_DbDataStore.IsOffline)
            {
                // download detail info used for utility functions only after the full download.
                foreach (RvcDownloadParameters rvcItem in rvcParamList)
                {
                    // The download flag is passed as true whatever doFullDownload is, so this
                    // table is fetched for every RVC hierarchy on each online start.
                    m_DbDataStore.DownloadFile("HIERARCHY_PARAMETER", rvcItem.RvcHierStrucId, rvcItem.RvcAncestors, true);
                }
            }

            // Publishes the RVC hierarchy IDs from rvcParamList to the data store.
            SetDataStoreRevenueCenters(rvcParamList);
            AfterDbRead();

            // The state is set to Connected only after downloading, caching and error reporting
            // have finished.
            ClientDbState.SetDbState(DbSettings, DbStates.Connected);

            DbWorkstation workstation = ReadWorkstationByID(new WorkstationID(new WorkstationID(workstationID)));

            // if this is a Full DB Download, update the FullDbDownloadCompleted value
            if(doFullDownload)
            {
                UpdateFullDbDownloadCompletedTrackingValue("DATASTORE_DB_DOWNLOAD_COMPLETED");
            }

            return workstation.WorkstationID;
        }

        /// <summary>
        /// Sends a manual end-of-day settlement through each loadable credit card driver found in
        /// the payment configuration of every revenue center. Each non-null merchant number is
        /// settled at most once per run, even when several revenue centers or assemblies share it.
        /// </summary>
        public void RunEODSettlement()
        {
            List<DbRvcConfiguration> l_DbRvcConfig = ReadRvcConfigurations();

            // One PaymentConfig object is reused and refilled for every revenue center in the
            // loop.
            PaymentConfig paymentConfig = new PaymentConfig();
            List<string> merchantsProcessed = new List<string>();

            // An empty DbWorkstation is passed to the driver configuration reader.
            DbWorkstation workstation = new DbWorkstation();

            //Added support for multiple rvc
            foreach(DbRvcConfiguration config in l_DbRvcConfig)
            {
                PaymentConfigurationHelpers.ReadPaymentConfigFromDb(paymentConfig, this, (int)config.RevCtrID);
                PaymentConfigurationHelpers.ReadPaymentDriverConfigFromDb(paymentConfig, this,(int) config.RevCtrID, workstation);

                foreach (PaymentAssembly paymentAssembly in paymentConfig.PaymentDriverConfig.DriverAssemblies)
                {
                    Assembly assembly = null;
                    // A driver assembly whose path does not exist is skipped without error.
                    if (File.Exists(paymentAssembly.Path))
                    {
                        assembly = Assembly.LoadFrom(paymentAssembly.Path);
                    }

                    if (assembly == null)
                        continue;

                    // Types are matched by the full interface name. Each matching type is created
                    // with its default constructor through CreateInstance.
                    foreach (Type paymentDriverType in assembly.GetTypes().Where(item =>
                        PaymentBase.ImplementsInterface(item, "Elmetor.Payment.ILoadableCreditCardOPIDriver")))
                    {
                        ILoadableCreditCardOPIDriver loadableCreditCardOPIDriver =
                            assembly.CreateInstance(paymentDriverType.FullName) as ILoadableCreditCardOPIDriver;
                        if (loadableCreditCardOPIDriver != null)
                        {
                            LoadableDriverConfigBase paymentDriverConfig = null;
                            // The loop does not break, so when several configurations name the
                            // same type, the last one wins.
                            foreach (
                                LoadableDriverConfigBase configurationEntry in
                                    paymentConfig.PaymentDriverConfig.DriverConfigurations)
                            {
                                if (configurationEntry.Type == paymentDriverType.ToString())
                                {
                                    paymentDriverConfig = configurationEntry;
                                }
                            }

                            if (paymentDriverConfig != null)
                            {
                                string merchantNumber = null;
                                LoadableCreditCardDriverConfigBase commonConfig =
                                    paymentDriverConfig as LoadableCreditCardDriverConfigBase;
                                // Only credit card configurations supply a merchant number. For
                                // the others merchantNumber stays null.
                                if (commonConfig != null)
                                {
                                    merchantNumber = commonConfig.MerchantNumber;
                                    // The terminal number is overwritten with this client's
                                    // WorkstationID before the driver is initialized.
                                    commonConfig.TerminalNumber = Convert.ToString(WorkstationID);
                                }

                                // A null merchant number is never added to merchantsProcessed, so
                                // drivers without one settle every time. For example, two revenue
                                // centers with merchant "M1" settle once, but two with null settle
                                // twice.
                                if (!merchantsProcessed.Contains(merchantNumber))
                                {
                                    loadableCreditCardOPIDriver.InitializeConfiguration(paymentDriverConfig, new CommonCreditCardModuleConfigBase());
                                    string transactionNumber = string.Empty;
                                    // The returned transaction number is not used.
                                    loadableCreditCardOPIDriver.SendManualEODSettlementRequest(out transactionNumber);
                                }

                                if (merchantNumber != null)
                                {
                                    merchantsProcessed.Add(merchantNumber);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether a full database download is needed on start-up and logs the result
        /// </summary>
        /// <param name="globalParameterNames">Name of the global parameter.</param>
        /// <param name="databaseSchemaName">Name of the database schema.</param>
        /// <returns></returns>
        private bool SyncSchema(string globalParameterNames, string databaseSchemaName)
        {
            // For example, if SchemaSync returns false but the completion parameter is not yet
            // set, the result is true and a full download follows.
            bool doFullDownload = this.SchemaSync(databaseSchemaName) || !this.IsFullDbDownloadCompleted(globalParameterNames);
            LogUtils.LogAlways(String.Format("Does {0} need a full db download on start-up? {1}", databaseSchemaName, doFullDownload),
                EGatewayAppParams.LOG_ZONE_INDEX.DATASTORE);
            return doFullDownload;
        }

        /// <summary>
        /// Runs when a scheduled data store event ends, as wired in InitializeForWorkstation. It
        /// updates check information for all revenue centers and clears the offline financial
        /// calendar cache.
        /// </summary>
        public void RefreshCheckInformations()
        {
            LogUtils.LogDetailFlow("CLEAR TOTALS: Start refreshing Check informations.", EGatewayAppParams.LOG_ZONE_INDEX.DATASTORE);

            // Update the check Info table on start of business.
            P2PCheckInfoRepository.Instance.UpdateP2PCheckInfoAllRvcs();
            // Clear out Financial Calendar cache
            ClearFinancialCalendarOfflineCache();

            LogUtils.LogDetailFlow("CLEAR TOTALS: End refreshing Check informations.", EGatewayAppParams.LOG_ZONE_INDEX.DATASTORE);
        }

        /// <summary>
        /// Replaces the contents of mRvcIdList. Later InitializeForWorkstation calls add to the
        /// list rather than clearing it.
        /// </summary>
        public void SetRvcIdList(List<int> rvcIdList)
        {
            mRvcIdList.Clear();
            foreach(int rvcId in rvcIdList)
            {
                mRvcIdList.Add(RevCtrID.FromValue(rvcId));
            }
        }

        // These values are not used in the offline DB reads, 
        // as the driver only has a single z database, where as online it has
        // an entry per RVC
        private void SetDataStoreRevenueCenters(List<RvcDownloadParameters> rvcParamList)
        {
            List<long> rvcHierStructIds = new List<long>();

            // A null list leaves the data store with an empty hierarchy list rather than null.
            if(rvcParamList != null)
            {
                rvcParamList.ForEach(delegate(RvcDownloadParameters rvcItem)
                                     {
                                         rvcHierStructIds.Add(rvcItem.RvcHierStrucId);
                                     });
            }

            m_DbDataStore.RevenueCenterHierStrucIDList = rvcHierStructIds;
        }


        /// <summary>
        /// Runs two progress phases: downloading the files, then finishing the batch that caches
        /// them. Both share m_DownloadTotalCount. Each phase closes the progress callback in a
        /// finally block, so the progress display ends even when a step throws.
        /// </summary>
        private void DownloadAndReadDbFiles(int workstationID, bool runEffectivityJob,
            Dictionary<long,int> propAncestors, List<RvcDownloadParameters> rvcParamList, 
            List<string> filesToUpload, bool doDownload)
        {
            // Offline there is no server to download from, so only locally held data is read.
            if (m_DbDataStore.IsOffline)
            {
                doDownload = false;
            }

            if (doDownload)
            {
                Log("Doing a full database download ");
            }
            // For example, 30 file names plus 12 sync files during a full download give a total of
            // 42. Without a download the total is 30.
            m_DownloadTotalCount = filesToUpload.Count;
            if (doDownload)
            {
                m_DownloadTotalCount += m_SyncFileList.Length;
            }
            try
            {
                // The counter is reset so that the download phase starts from 0%.
                m_DownloadCurrentCount = 0;
                m_DbFileSyncCallback.Start(m_DownloadTotalCount, StartupMessages.DownloadingData);
                DownloadNoneWorkstationFiles(propAncestors, rvcParamList, doDownload);
            }
            finally
            {
                m_DbFileSyncCallback.End();
            }

            try
            {
                m_DownloadCurrentCount = 0;
                // The counter and last percent step are reset, so the caching phase counts from
                // zero and always shows its first update.
                m_PreviousPercent = -1;

                m_DbFileSyncCallback.Start(m_DownloadTotalCount, StartupMessages.CachingData);

                BatchArguments args = new BatchArguments("OPS", workstationID, m_PropertyHierStrucID );
                args.RunEffectivityJob = runEffectivityJob;
                args.FilesToUploadToMemory = filesToUpload;
                // FinishBatch reports each cached file through FinishBatchCallBack, which advances
                // the counter and the progress text.
                args.Callback = new IDataStoreProgressCallback(FinishBatchCallBack);
                // QuickFirstUpdate and the uploaded file list tell FinishBatch to load these
                // tables into memory.
                args.QuickFirstUpdate = true;
                m_DbDataStore.FinishBatch( args );
            }
            finally
            {
                m_DbFileSyncCallback.End();
                // Records when the database content was last refreshed, even if caching threw.
                _lastDbStringUpdate = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Downloads, for a workstation, the property-level files once and the RVC-level files for
        /// every revenue center in rvcParamList. With doDownload, the file structures in
        /// m_SyncFileList are synced first. Every file advances m_DownloadCurrentCount once for
        /// progress.
        /// </summary>
        private void DownloadNoneWorkstationFiles(Dictionary<long, int> propAncestors,
            List<RvcDownloadParameters> rvcParamList,
            bool doDownload)
        {
            string reason = StartupMessages.DownloadingData;
            if (doDownload)
            {
                // Structure sync happens only for a full download, unlike InitializeForProperties,
                // which always syncs.
                foreach (string fileName in m_SyncFileList)
                {
                    m_DownloadCurrentCount++;
                    UpdateTableDownloadStatus(reason, fileName);
                    m_DbDataStore.SyncFileStructure(fileName);
                }
            }

            // Property first to get the file definition set up
            foreach (SubscriptionEntry fileEntry in m_PropertyFileList)
            {
                m_DownloadCurrentCount++;
                UpdateTableDownloadStatus(reason, fileEntry.FileName);
                // Files without a hierarchy ID are requested under hierarchy 0 with no ancestor
                // map.
                if (fileEntry.HasHierStrucID)
                {
                    m_DbDataStore.DownloadFile(fileEntry.FileName, 
                        m_PropertyHierStrucID, propAncestors, doDownload);
                }
                else
                {
                    m_DbDataStore.DownloadFile(fileEntry.FileName,
                        0,
                        null, doDownload);
                }
            }
            // Each RVC file is counted once for progress even though it is fetched once per
            // revenue center.
            foreach (SubscriptionEntry fileEntry in m_RvcFileList)
            {
                m_DownloadCurrentCount++;
                UpdateTableDownloadStatus(reason, fileEntry.FileName);
                fileEntry.FileName.Equals("TEAM_MEMBER_DEF");
                bool delete = true;
                // download this data for each rvc we monitor.
                foreach (RvcDownloadParameters rvcItem in rvcParamList)
                {
                    // delete is true only for the first revenue center's call for a given file and
                    // false for all the others.
                    m_DbDataStore.DownloadFile(fileEntry.FileName, rvcItem.RvcHierStrucId, rvcItem.RvcAncestors, doDownload, delete);
                    delete = false;
                }
            }
        }

        /// <summary>
        /// Either shows every file by name, or shows only the percentage and updates it when it
        /// crosses a five-percent step.
        /// </summary>
        private void UpdateTableDownloadStatus(string prefix, string file)
        {
            if (_UpdatePerTableStatus)
            {
                m_DbFileSyncCallback.Update(string.Format("{0}: {1}: {2}",
                    FormatDownloadPercent(), prefix, FixName(file)));
            }
            else
            {
                int fiveTenthsPercentageChange = 5;
                bool update = false;
                // Integer division into five-percent steps. For example, with 7 of 40 files the
                // percent is 17 and the step is 3. At 8 of 40 it is 20 and step 4, so the text
                // changes.
                int currentPercent = m_DownloadCurrentCount * 100 / m_DownloadTotalCount / fiveTenthsPercentageChange;
                // A negative previous step means the phase just started, so the first file always
                // produces an update.
                if (m_PreviousPercent < 0 || //first time run always update
                    currentPercent != m_PreviousPercent)
                {
                    update = true;
                }
                m_PreviousPercent = currentPercent;

                if (update)
                {
                    string updatedMsg = string.Format("{0} {1}", prefix, FormatDownloadPercent());
                    m_DbFileSyncCallback.Update(updatedMsg);
                }
            }
        }

        /// <summary>
        /// Invoked by FinishBatch for each file it caches. It counts that file toward the current
        /// phase's total and refreshes the progress text.
        /// </summary>
        private void FinishBatchCallBack(string filename)
        {
            m_DownloadCurrentCount++;

            string reason = StartupMessages.CachingData;
            UpdateTableDownloadStatus(reason, filename);
        }

        private string FormatDownloadPercent()
        {
            // A zero total cannot give a percentage, so a placeholder is shown instead of
            // dividing.
            if (m_DownloadTotalCount == 0)
            {
                return "?%";
            }
            else
            {
                // Integer arithmetic truncates. For example, 17 of 40 gives 1700 / 40 = 42%.
                return ( ( m_DownloadCurrentCount * 100) / m_DownloadTotalCount ).ToString() + "%";
            }
        }

        private void AfterDbRead()
        {

        }

        /// <summary>
        /// Reads state data by casting m_DbDataStore to IStateData and passing null.
        /// </summary>
        public Dictionary<object, object> GetStateData()
        {
            return ((IStateData)m_DbDataStore).GetStateData(null);
        }

        /// <summary>
        /// Called when the workstation name has been chosen (base already connected)
        /// </summary>
        public void InitializeFromServiceID(string descriptor, string globalParameterNames, long serviceID, 
            IDataStoreDbFileSyncCallback dbFileSyncCallback, ShowErrorMessage errMessageFunc, bool runEffectivityJob,
            SubscribeProcessHandler onReloadHandler, bool bUploadIntoMemory)
        {
            // Must run before the GMS_PARAMETER read below, because GetPropertyListFromServiceId
            // sets the m_PropertyHierStrucID that the read uses.
            bool doFullDbDownload = this.SyncSchema(globalParameterNames, descriptor);
            List<int> propertyList = GetPropertyListFromServiceId(serviceID, doFullDbDownload);
            // Only the "ChkPost" descriptor, compared case-insensitively, lets the database decide
            // whether files are uploaded into memory.
            if (string.Compare(descriptor, "ChkPost", true) == 0)
            {
                try
                {
                    BinaryDataSet ds = m_DbDataStore.ReadRecordsDirect("GMS_PARAMETER",
                        this.m_PropertyHierStrucID, null, null);

                    // An existing row's IsEnabled decides the setting. No row or a null result
                    // turns uploading off.
                    if(ds != null && ds.Rows > 0)
                    {
                        bUploadIntoMemory = ds.GetBoolean(0, "IsEnabled");
                    }
                    else
                    {
                        bUploadIntoMemory = false;
                    }
                }
                catch
                {
                    // do nothing, keep the caller's setting.
                }
                // When memory upload is off, reads go live to the database and the cache is
                // disabled.
                m_DbDataStore.UploadDataToMemory = bUploadIntoMemory;
                if (!m_DbDataStore.UploadDataToMemory)
                {
                    _LiveDatabaseReads = true;
                    DisableCache();
                }
            }

            // The flag passed on may have been overridden above for ChkPost.
            InitializeForProperties(descriptor, propertyList, dbFileSyncCallback, errMessageFunc, runEffectivityJob, 
                onReloadHandler, bUploadIntoMemory, doFullDbDownload);

            //If the full database download was completed then update the respective tracking value
            if(doFullDbDownload)
            {
                this.UpdateFullDbDownloadCompletedTrackingValue(globalParameterNames);
            }
        }

        //HotelControl
        public void InitializeFromKdsServiceID(long serviceID, IDataStoreDbFileSyncCallback dbFileSyncCallback, 
            ShowErrorMessage errMessageFunc, bool runEffectivityJob, SubscribeProcessHandler onReloadHandler, bool bUploadIntoMemory)
        {
            // The same sequence as InitializeFromServiceID, but with the fixed KDS schema and
            // completion key and no memory-upload override.
            bool doFullDbDownload = this.SyncSchema("KDS_DB_DOWNLOAD_COMPLETED", "KDS");
            List<int> propertyList = GetPropertyListFromServiceId(serviceID, doFullDbDownload);

            InitializeForKds(propertyList, dbFileSyncCallback, errMessageFunc, runEffectivityJob, 
                onReloadHandler, bUploadIntoMemory, doFullDbDownload, (int)serviceID);

            //If the full database download was completed then update the respective tracking value
            if(doFullDbDownload)
            {
                this.UpdateFullDbDownloadCompletedTrackingValue("KDS_DB_DOWNLOAD_COMPLETED");
            }
        }

        public void InitializeFromDCALServiceID(int serviceID, IDataStoreDbFileSyncCallback dbFileSyncCallback, 
            ShowErrorMessage errMessageFunc, SubscribeProcessHandler onReloadHandler)
        {
            // DCAL has no property list step. InitializeForDCAL resolves the enterprise from the
            // service ID itself.
            bool doFullDbDownload = this.SyncSchema("DCAL_DB_DOWNLOAD_COMPLETED", "DCAL");

            InitializeForDCAL(serviceID, dbFileSyncCallback, errMessageFunc, onReloadHandler, doFullDbDownload);

            //If the full database download was completed then update the respective tracking value
            if(doFullDbDownload)
            {
                // Written only when InitializeForDCAL returned without throwing.
                this.UpdateFullDbDownloadCompletedTrackingValue("DCAL_DB_DOWNLOAD_COMPLETED");
            }
        }

        /// <summary>
        /// Resolves the single property served by the service. As a side effect it sets
        /// m_PropertyHierStrucID through the out argument, which later steps rely on. The returned
        /// list always holds exactly one ID.
        /// </summary>
        private List<int> GetPropertyListFromServiceId(long serviceID, bool doFullDbDownload)
        {
            int propertyID;
            string propertyGUID;
            m_DbDataStore.GetServiceProperty(serviceID, out m_PropertyHierStrucID, out propertyID, out propertyGUID, doFullDbDownload);

            List<int> propertyList = new List<int>(1);
            propertyList.Add(propertyID);
            return propertyList;
        }

        /// <summary>
        /// Sets the tracking value representing the database has completed download <br />
        /// TRUE means the database has completed download <br />
        /// FALSE means the database has not yet completed download or does not contain the respective value
        /// </summary>
        /// <param name="paramCode"></param>
        /// <returns></returns>
        public bool UpdateFullDbDownloadCompletedTrackingValue(string paramCode)
        {
            // Forwards to the data store. The initialize methods call this only after a successful
            // full download.
            return this.m_DbDataStore.UpdateFullDbDownloadCompletedTrackingValue(paramCode);
        }

        /// <summary>
        /// Indicates if the full DB download has already been completed.<br />
        /// TRUE means the database has completed download <br />
        /// FALSE means the database has not yet completed download or does not contain the respective value
        /// </summary>
        /// <param name="paramCode"></param>
        /// <returns></returns>
        public bool IsFullDbDownloadCompleted(string paramCode)
        {
            // Forwards to the data store. SyncSchema treats a false result as a reason to do a
            // full download.
            return this.m_DbDataStore.IsFullDbDownloadCompleted(paramCode);
        }

        /// <summary>
        /// Caches data needed for the properties provided.
        /// </summary>
        public void InitializeForProperties(string descriptor, 
            List<int> propertyList, IDataStoreDbFileSyncCallback dbFileSyncCallback, 
            ShowErrorMessage errMessageFunc, bool runEffectivityJob,
            SubscribeProcessHandler onReloadHandler,
            bool bUploadFilesIntoMemory, bool doFullDbDownload)
        {
            // Progress and sync callbacks for later steps use this field, so it is set first.
            m_DbFileSyncCallback = dbFileSyncCallback;

            // InitializeProperty runs before the downloads, so property state is in place when
            // DownloadFiles reads V_HIERARCHY.
            InitializeProperty(propertyList, errMessageFunc, bUploadFilesIntoMemory);

            // Schema sync, this should create the file if needed.
            foreach (string fileName in m_SyncFileList)
            {
                // Unlike the workstation path, structures are synced on every start here, not only
                // for a full download.
                m_DbDataStore.SyncFileStructure(fileName);
            }

            List<SubscriptionEntry> filesToDownload = new List<SubscriptionEntry>( propertyList.Count + 1);
            foreach (SubscriptionEntry entry in m_PropertyFileList)
            {
                filesToDownload.Add(entry);
            }
            // DownloadFiles returns every property and RVC file name, and these become the upload
            // list when memory upload is on.
            List<string> hierFiles = DownloadFiles(propertyList, filesToDownload.ToArray(), m_RvcFileList,
                doFullDbDownload);

            // The workstation ID is 0 because this batch serves a property-level service rather
            // than a workstation.
            BatchArguments args = new BatchArguments(descriptor, 0, this.m_PropertyHierStrucID);
            args.RunEffectivityJob = runEffectivityJob;
            // Null means no files are uploaded to memory, matching the live-read mode set in
            // InitializeFromServiceID.
            args.FilesToUploadToMemory = bUploadFilesIntoMemory ? hierFiles : null;
            if (bUploadFilesIntoMemory)
            {
                args.UploadToMemoryImmediately = true;
            }
            m_DbDataStore.FinishBatch( args );
            ClientDbState.SetDbState(DbSettings, DbStates.Connected);
            // The reload handler is subscribed only after the batch has finished.
            if (onReloadHandler != null)
            {
                m_DbDataStore.OnReloadFile += onReloadHandler;
            }
        }

        //HotelControl
        private void InitializeForKds(List<int> propertyList, IDataStoreDbFileSyncCallback dbFileSyncCallback,
            ShowErrorMessage errMessageFunc, bool runEffectivityJob, SubscribeProcessHandler onReloadHandler, bool bUploadFilesIntoMemory,
            bool doFullDownload, int kdsServiceID)
        {
            // Starts a KDS service with the KDS file lists. Its batch always uploads the
            // downloaded files to memory immediately, whatever bUploadFilesIntoMemory says. That
            // flag still reaches InitializeProperty.
            m_DbFileSyncCallback = dbFileSyncCallback;

            // Only GLOBAL_PARAMETER has its structure synced on this path.
            m_DbDataStore.SyncFileStructure("GLOBAL_PARAMETER");    // this is needed for ClientDb.
            InitializeProperty(propertyList, errMessageFunc, bUploadFilesIntoMemory);

            List<string> hierFiles = DownloadFiles(propertyList, m_KdsPropertyFileList, m_KdsRvcFileList,
                doFullDownload);

            // Carries the KDS service ID alongside the property hierarchy so the batch is tied to
            // this service.
            BatchArguments args = new BatchArguments("KDS", 0, this.m_PropertyHierStrucID, 0, kdsServiceID);
            args.RunEffectivityJob = runEffectivityJob;
            args.FilesToUploadToMemory = hierFiles;
            args.UploadToMemoryImmediately = true;
            m_DbDataStore.FinishBatch( args );
            ClientDbState.SetDbState(DbSettings, DbStates.Connected);
            if (onReloadHandler != null)
            {
                m_DbDataStore.OnReloadFile += onReloadHandler;
            }
        }

        /// <summary>
        /// Starts a DCAL service at enterprise level. It syncs four fixed structures, downloads
        /// enterprise and property files for the service, and finishes a batch with no effectivity
        /// job and no memory upload.
        /// </summary>
        private void InitializeForDCAL(int serviceID, IDataStoreDbFileSyncCallback dbFileSyncCallback, 
            ShowErrorMessage errMessageFunc,
            SubscribeProcessHandler onReloadHandler, bool doFullDownload)
        {
            m_DbFileSyncCallback = dbFileSyncCallback;

            // Schema sync, this should create the file if needed.
            m_DbDataStore.SyncFileStructure("GLOBAL_PARAMETER");
            // These structures are synced unconditionally, before anything is downloaded into
            // them.
            m_DbDataStore.SyncFileStructure("CAL_PACKAGES_INSTALL_STATUS");
            m_DbDataStore.SyncFileStructure("WORKSTATION_STATE");
            m_DbDataStore.SyncFileStructure("DCAL_DOWNLOAD_STATUS");

            // The enterprise must be initialized before DownloadEnterpriseFiles uses it.
            InitializeEnterpriseFromServiceID(serviceID, errMessageFunc, false);
            DownloadEnterpriseFiles(m_DCALEnterpriseFileList, m_DCALPropertyFileList,
                doFullDownload, serviceID);

            BatchArguments args = new BatchArguments("DCAL", 0, 0, serviceID);
            args.RunEffectivityJob = false;
            args.FilesToUploadToMemory = null;
            args.UploadToMemoryImmediately = false;
            m_DbDataStore.FinishBatch( args );
            if (onReloadHandler != null)
            {
                m_DbDataStore.OnReloadFile += onReloadHandler;
            }
        }

        /// <summary>
        /// Download data from Enterprise and Properties to cache based on PropertyHierStruc Id:
        /// </summary>
        private List<string> DownloadFiles(List<int> propertyList, 
            SubscriptionEntry[] propFileList, SubscriptionEntry[] rvcFileList,
            bool doDownload)
        {
            // For each property it downloads the property files, then the RVC files for every
            // revenue center under it. It returns the names of all file entries, whether or not
            // any property was found. m_PropertyHierStrucID ends up holding the last property that
            // was found.
            for (int p = 0; p < propertyList.Count; p++)
            {
                int propertyId = propertyList[p];

                // Get the property
                BinaryDataSet dsSet = m_DbDataStore.ReadRecordsFromDb("V_HIERARCHY",
                    new DataStoreFilter("PropertyID", TypeCode.Int32, propertyId));

                // A property missing from V_HIERARCHY is logged and skipped rather than treated as
                // an error.
                if (dsSet.Rows == 0)
                {
                    CoreLogging.LogAlways(string.Format("Property not found with ID {0}", propertyId));
                    continue;
                }

                // Overwrites the shared field, which the RVC query below and later BatchArguments
                // read.
                m_PropertyHierStrucID = dsSet.GetInt64(0, "PropHierStrucID");
                Dictionary<long, int> propAncestors = m_DbDataStore.GetAncestorHierarchies(m_PropertyHierStrucID);

                //HotelControl+
                LogAlways("Download for property hierstrucid = " + m_PropertyHierStrucID.ToString());
                //HotelControl-
                foreach (SubscriptionEntry fileEntry in propFileList)
                {
                    // Files without a hierarchy ID are requested under hierarchy 0 with no
                    // ancestors.
                    if (fileEntry.HasHierStrucID)
                    {
                        m_DbDataStore.DownloadFile(fileEntry.FileName, m_PropertyHierStrucID, propAncestors, doDownload);
                    }
                    else
                    {
                        m_DbDataStore.DownloadFile(fileEntry.FileName, 0, null, doDownload);
                    }
                }                

                //download the hierarchy paramters from rvc hier struc id and registers data store client
                BinaryDataSet allRvc = m_DbDataStore.ReadRecordsFromDb( "V_HIERARCHY",
                        new DataStoreFilter("PropHierStrucID", TypeCode.Int64, this.m_PropertyHierStrucID ) );

                // Used to hold new processed Rvc ancestors. Only add the once we haven't added field.
                bool first = true;
                // Holds the ancestor hierarchy IDs already covered under this property, so no
                // hierarchy is requested twice for the RVC files. It and first are reset for each
                // property.
                Dictionary<long, long> checkDuplicates = new Dictionary<long, long>();
               
                for (int i = 0; i < allRvc.Rows; i++)
                {
                    int rvcId = allRvc.GetInt32(i, "RevCtrID");
                    // Rows with RevCtrID 0 are the property or other non-RVC levels and are
                    // skipped.
                    if (rvcId != 0)
                    {
                        long rvcHierStrucId = allRvc.GetInt64(i, "HierStrucID");
                        Dictionary<long, int> rvcAncestors = m_DbDataStore.GetAncestorHierarchies(rvcHierStrucId);
                        //HotelControl+
                        LogAlways("Download for rvc hierstrucid " + rvcHierStrucId.ToString());
                        //HotelControl-
                        if (first)
                        {
                            // The first revenue center downloads each RVC file with its full
                            // ancestor map.
                            foreach (SubscriptionEntry fileEntry in rvcFileList)
                            {
                                m_DbDataStore.DownloadFile(fileEntry.FileName, rvcHierStrucId, rvcAncestors, doDownload);
                            }

                            foreach (long value in rvcAncestors.Keys)
                            {
                                // Add would throw on a duplicate key, but each key comes from one
                                // dictionary's keys, so all are distinct.
                                checkDuplicates.Add(value, value);
                            }
                        }
                        else
                        {
                            // For example, if the first RVC's ancestors are {1, 10, 20} and this
                            // one's are {1, 10, 21}, only 21 is new and is downloaded.
                            List<long> newAncestors = new List<long>();
                            foreach(long ancestorId in rvcAncestors.Keys)
                            {
                                // only process the new values.
                                if (!checkDuplicates.ContainsKey(ancestorId))
                                {
                                    newAncestors.Add(ancestorId);
                                    checkDuplicates.Add(ancestorId, ancestorId);
                                }
                            }

                            foreach (SubscriptionEntry fileEntry in rvcFileList)
                            {
                                foreach(long ancestorId in newAncestors)
                                {
                                    //the null value here is to prevent a performance issue where the ancestors list is always re-built.
                                    // since these are new values they won't be in there anyway.
                                    m_DbDataStore.DownloadFile(fileEntry.FileName, ancestorId, null, doDownload, first);
                                }
                            }
                        }
                        // Set once a revenue center has been handled, so every later RVC goes
                        // through the new-ancestor branch.
                        first = false;
                    }
                }                
            }
            // Names are listed in the order of propFileList and then rvcFileList, and callers use
            // them as the memory upload list.
            List<string> fileList = new List<string>();
            for (int i = 0; i < propFileList.Length; i++)
            {
                fileList.Add(propFileList[i].FileName);
            }

            for (int i = 0; i < rvcFileList.Length; i++)
            {
                fileList.Add(rvcFileList[i].FileName);
            }
            return fileList;
        }

        /// <summary>
        /// Helper func to make sure error log is generated.
        /// </summary>
        /// <returns></returns>
        private long GetEnterpriseHierStrucIDHelper()
        {
            // Reads V_HIERARCHY straight from the database with no filter, so every hierarchy row
            // is scanned.
            BinaryDataSet dsSet = m_DbDataStore.ReadRecordsDirect("V_HIERARCHY", null);

            if(dsSet == null)
            {
                throw new Exception(String.Format(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.HierarchyError), "V_HIERARCHY"));
            }

            long enterpriseHierStrucID = 0;
            for (int i = 0; i < dsSet.Rows; i++)
            {
                long myHierStrucID = dsSet.GetInt64(i, "HierStrucID");

                //assuming enterprise does not have a parent
                if (dsSet.GetInt64(i, "Parent1") == 0)
                {
                    enterpriseHierStrucID = myHierStrucID;
                    break;
                }
            }

            // No parentless row, or one whose HierStrucID is 0, ends in the same not-found
            // exception.
            if (enterpriseHierStrucID == 0)
            {
                throw new Exception(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.HierarchyNotFoundError));
            }

            return enterpriseHierStrucID;
        }
    }
}
