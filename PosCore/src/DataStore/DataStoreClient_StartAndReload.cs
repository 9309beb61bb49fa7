/*
 * Wraps the shared local data store for the POS client: it attaches to or creates the store,
 * retries batch startup until it succeeds or the client goes offline, and checks local schema and
 * software versions against the server, resyncing when needed. Reload events from the store clear
 * local caches before they reach this client's own subscribers. The file also has typed lookups
 * that reach the store through filters and keys, helper lists built from configuration records,
 * and decryption of stored payment configuration. InitDataStore must run before any member that
 * touches m_DbDataStore directly; only the error accessors check for a null store.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        #region slu read methods
        /// <summary>
        /// Reads one screen lookup record for a revenue center, mapped to its hierarchy ID. Types 4
        /// and 5 ignore the workstation device type, so one record serves all devices. Returns null
        /// when nothing matches, after recording ObjectNotFound on the result.
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbScreenLookup ReadSlu(
                                                                         Int32 revCtrID,
                                                                         Int32 sluType,
                                                                         Int32 sluIndex,
                                                                         Int32 wsDeviceType)
        {
            DataStoreResult Result = AllocateResult();
            Result.DbRecordType = DbRecordType.DbScreenLookup;
            Result.Arguments.Add("revCtrID", (long)revCtrID);

            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<String> keys = new List<String>();

            long hierarchyID = RevCtrID_To_HierStrucID(revCtrID);

            filter.Add("SluType", TypeCode.Int32, (long)sluType);
            filter.Add("SluIndex", TypeCode.Int32, (long)sluIndex);

            // The same type test appears again for the key list below, so the filter columns and
            // key columns always match.
            if (sluType != 4
                && sluType != 5)
            {
                filter.Add("DeviceType", TypeCode.Int32, (long)wsDeviceType);
            }

            keys.Add("SluIndex");
            keys.Add("SluType");

            if (sluType != 4
                && sluType != 5)
            {
                keys.Add("DeviceType");
            }

            Elmetor.PosCore.DataStore.DbRecords.DbScreenLookup Ent = null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet Bds = null;

                Bds = m_DbDataStore.ReadOneRecord("SCREEN_LOOKUP", hierarchyID, filter, keys);

                // A null read is replaced by an empty set, so the row-count check below also
                // covers the not-found case and the failure is reported in one place.
                if (Bds == null)
                {
                    Bds = m_DbDataStore.EmptyBDS("SCREEN_LOOKUP");
                }

                if (Bds.Rows > 0)
                {
                    // Only row 0 is used; if the filter matches more than one row, the others are
                    // ignored.
                    Elmetor.PosCore.DataStore.RawRecords.SCREEN_LOOKUP screenLookup = new Elmetor.PosCore.DataStore.RawRecords.SCREEN_LOOKUP(Bds, 0);
                    Ent = Elmetor.PosCore.DataStore.DbRecords.DbScreenLookup.Create(this, screenLookup.SluID, screenLookup);
                }

                if (Ent == null)
                {
                    ProcessOperationFailure(Result, DataStoreStatus.ObjectNotFound, null, RawFileType.SCREEN_LOOKUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception Ex)
            {
                ProcessOperationException(Result, Ex);
            }
            finally
            {
                // Runs on success, failure and exception alike, so every call that allocates a
                // result also completes it.
                ProcessOperationComplete(Result);
            }

            return Ent;
        }
        #endregion slu

        #region extensiondata
        public Elmetor.PosCore.DataStore.DbRecords.DbExtensionDataProperty ReadExtensionDataProperty(Int32 dbTableID, string name)
        {
            // Wraps the raw table number in its typed key and passes it to the key-based overload.
            return ReadExtensionDataProperty(new Elmetor.PosCore.DataStore.DbRecords.DbKey.DbTableID(dbTableID), name);
        }
        #endregion extensiondata

        #region

        #region DataStore
        public IDataStoreDbFileSyncCallback DbFileSyncCallback
        {
            get
            {
                return m_DbFileSyncCallback;
            }
        }

        public int WorkstationID
        {
            get;
            set;
        }

        /// <summary>
        /// Adds the "DataStore: " prefix and formats fmt with args, so a message that holds literal
        /// braces must be passed as an argument and not as fmt.
        /// </summary>
        private void LogAlways(string fmt, params object[] args)
        {
            Elmetor.EGatewayHandlerCommon.LogUtils.LogAlways(String.Format("DataStore: {0}", String.Format(fmt, args)), Elmetor.LES.EGateway.EGatewayAppParams.LOG_ZONE_INDEX.APP_THREAD);
        }

        public void Start()
        {
        }
        public void Stop()
        {
        }

        /// <summary>
        /// Reuses a data store that another service already opened for the same settings and
        /// gateway, or creates one; the database state is set only when the store is created here.
        /// A local database is created only when the app setting reads "TRUE" in any case. Returns
        /// with the store either online or marked offline with pinging off.
        /// </summary>
        public void InitDataStore(SimphonyUtilities.Settings.DatabaseSettings dbSettings, string gatewayUrl, bool dontUploadToMemory, ShowErrorMessage errMessageFunc)
        {
            string localDBSetting = Elmetor.LES.MWS.Utils.AppSettings.GetInstance().GetValue(SimphonyUtilities.Common.AppSettingsKeyConstants.CREATE_LOCAL_DB);
            bool createLocalDatabase = (!string.IsNullOrEmpty(localDBSetting) && localDBSetting.ToUpper() == "TRUE");

            m_LogCacheAccess = Elmetor.LES.MWS.Utils.AppSettings.GetInstance().GetValue(SimphonyUtilities.Common.AppSettingsKeyConstants.LOG_CACHE_ACCESS, false);

            m_DbDataStore = Elmetor.DataStore.SimphonyDataStore.FindDataStore(dbSettings, gatewayUrl);
            if (m_DbDataStore == null)
            {
                m_DbDataStore = Elmetor.DataStore.SimphonyDataStore.GetDataStore(dbSettings, gatewayUrl, !dontUploadToMemory, createLocalDatabase);
                Elmetor.EGatewayHandlerCommon.ClientDbState.SetDbState(dbSettings, Elmetor.EGatewayHandlerCommon.EDLL_TYPE.EDT_OPS);
            }
            else
            {
                Elmetor.EGatewayHandlerCommon.LogUtils.Log(Elmetor.LES.EGateway.ELogLevel.INFO, "DataStore already initialized by another service", 0);
            }

            // The callback and the reload handler are attached on each call, whether the store is
            // new or reused.
            m_DbDataStore.EffectivityChangeCallback += new Elmetor.DataStore.DataStoreEffectivityChangeCallback(ProcessDataStoreEffectivityChange);

            mDataStoreDbSettings = dbSettings;

            m_DbDataStore.IsOffline = false;
            // _LiveDatabaseReads decides whether data is kept out of memory; this replaces the
            // dontUploadToMemory choice made at creation, including for a reused store.
            m_DbDataStore.SkipUploadToMemory = _LiveDatabaseReads;

            // Makes sure the database check for the sync prompt runs at most once per call, even
            // when the user keeps choosing to retry.
            bool silentCheck = true;
            // Retries until the batch starts or one of three exits is taken: no error callback (a
            // headless start goes offline at once), a silent offline load, or the user answering
            // NO. Each exit sets the same two flags, so later calls neither ping the server nor
            // try to reach it.
            while (!m_DbDataStore.StartBatch())
            {
                if (errMessageFunc == null)
                {
                    m_DbDataStore.DontPingServerIfOffline = true;
                    m_DbDataStore.IsOffline = true;
                    break;
                }

                // The check needs a workstation ID above zero, because the query is keyed on that
                // workstation. The result is ORed into m_SilentOfflineLoad, so once it is set it
                // stays set for later calls.
                if (silentCheck && !m_SilentOfflineLoad && this.WorkstationID > 0)
                {
                    m_SilentOfflineLoad |= IsRvcDisabledSynchronizationPrompt();
                    silentCheck = false;
                }

                if (m_SilentOfflineLoad)
                {
                    m_DbDataStore.DontPingServerIfOffline = true;
                    m_DbDataStore.IsOffline = true;
                    break;
                }

                // Shows a YES/NO warning; YES goes round the loop and calls StartBatch again.
                if (errMessageFunc(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EDataStoreClientErrorsIds.PCE_DB_LOAD_ERROR_RETRY),
                                   Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EDataStoreClientErrorsIds.PCE_DB_LOAD_ERROR),
                                   StdDlgButtonType.YESNO,
                                   StdDlgIconType.WARNING) == StdDlgButtonType.NO)
                {
                    m_DbDataStore.DontPingServerIfOffline = true;
                    m_DbDataStore.IsOffline = true;
                    break;
                }
            }

            // Attached last, so reload events reach this client only after startup has finished.
            m_DbDataStore.OnReloadFile += new Elmetor.DataStore.SubscribeProcessHandler(m_DbDataStore_OnReloadFile);
        }

        /// <summary>
        /// Reads the hierarchy chain of the workstation's first revenue center (index 1) straight
        /// from the database and walks it in the order HierStrucID, Parent1, Parent2. The first
        /// level that has a CONFIRM_PARAMETER row decides the result, so a revenue center setting
        /// overrides its parents. Any exception is logged and the value found so far is returned,
        /// which is false if nothing was read.
        /// </summary>
        private bool IsRvcDisabledSynchronizationPrompt()
        {
            bool ret = false;

            using (EMC.Data.Sql.DatabaseConnection dbConn = new EMC.Data.Sql.DatabaseConnection(mDataStoreDbSettings))
            {
                try
                {
                    List<Int64> hierachyIDs = new List<Int64>();
                    String sqlCommandText = String.Format("SELECT HierStrucID, Parent1, Parent2 from V_HIERARCHY where RevCtrID in (SELECT RevCtrID from WORKSTATION_REV_CTR_TOUCHSCRN where WorkstationID = {0} and WkstaRvcTscrnIndex = 1)", WorkstationID);

                    using (IDbCommand cmd = Elmetor.EGatewayHandlerCommon.DbUtils.CreateCommandWithParam(dbConn, sqlCommandText))
                    {
                        Elmetor.EGatewayHandlerCommon.DbParams dataParams = new Elmetor.EGatewayHandlerCommon.DbParams(dbConn.DataBaseSource);
                        dataParams.AddAndSet(cmd, "db", DbType.String, mDataStoreDbSettings.DBCatalog);

                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            // Only the first row is used, and every column is taken as a hierarchy
                            // ID; a zero or null parent is still queried and simply finds no row.
                            if (reader.Read())
                            {
                                int fieldCount = 0;
                                for (fieldCount = 0; fieldCount < reader.FieldCount; fieldCount++)
                                {
                                    hierachyIDs.Add(Elmetor.EGatewayHandlerCommon.DbUtils.GetInt64(reader, fieldCount));
                                }
                            }
                        }
                    }

                    foreach (var hierachyID in hierachyIDs)
                    {
                        sqlCommandText = String.Format("SELECT OptionBits from CONFIRM_PARAMETER where HierStrucID = {0}", hierachyID);

                        using (IDbCommand cmd = Elmetor.EGatewayHandlerCommon.DbUtils.CreateCommandWithParam(dbConn, sqlCommandText))
                        {
                            Elmetor.EGatewayHandlerCommon.DbParams dataParams = new Elmetor.EGatewayHandlerCommon.DbParams(dbConn.DataBaseSource);
                            dataParams.AddAndSet(cmd, "db", DbType.String, mDataStoreDbSettings.DBCatalog);

                            using (IDataReader reader = cmd.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    Elmetor.PosCore.DataStore.DbRecords.Bits optionBits = new Elmetor.PosCore.DataStore.DbRecords.Bits(Elmetor.EGatewayHandlerCommon.DbUtils.GetString(reader, 0));
                                    ret = optionBits.CheckBit((int)Elmetor.PosCore.DataStore.DbRecords.ParameterBits.DISABLE_SYNCHRONIZATION_PROMPT);
                                    // Leaves the foreach, not only the reader block, so higher
                                    // levels are never checked once a row is found, even if its
                                    // bit is clear.
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    LogAlways("Error reading the rvc parameter values");
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns true when a resync ran or the local schema version is 0, and false when the
        /// local database is current. Example: local schema 3 and software 5 with server schema 5
        /// and data 5 passes every check and does a full resync with the remote version. Local
        /// schema 5 and software 5 resyncs only when the store reports the local data is out of
        /// date.
        /// </summary>
        public bool SchemaSync(string strService)
        {
            //see if we need to refresh the database first
            using (new SimphonyUtilities.Tracking.ApplicationProfiler.ApplicationProfilerEvent("DataStoreClient", "SchemaSync"))
            {
                LogAlways("{0}: Synchronizing DataStore schema", strService);

                int tableSchemaVersion;
                int tableDataVersion;
                int serverSchemaVersion;
                int serverDataVersion;
                string checkTableSchemaErrors;
                // SoftwareLocalVersion is a class member filled here, so its value stays available
                // after this call.
                m_DbDataStore.ReadDbVersions(out tableSchemaVersion, out SoftwareLocalVersion, out tableDataVersion, out serverSchemaVersion, out serverDataVersion, out checkTableSchemaErrors);

                LogAlways(String.Format("{0} Service schema version check returned '{1}'", strService, checkTableSchemaErrors));

                LogAlways(String.Format("Local DB Version:       Software {0},   Schema {1}", SoftwareLocalVersion, tableSchemaVersion));
                LogAlways(String.Format("Server DB Version:      Software {0},   Schema {1}", serverDataVersion, serverSchemaVersion));

                // A negative value means the local versions could not be read; this is treated as
                // a general database error.
                if ((tableSchemaVersion < 0) || (SoftwareLocalVersion < 0))
                {
                    throw new Exception(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EDataStoreClientErrorsIds.PCE_DATA_STORE_CLIENT_GENERAL_DB));
                }

                // A schema version of 0 returns true at once, with no sync.
                if (tableSchemaVersion == 0)
                {
                    return true;
                }
                else if (tableSchemaVersion >= SoftwareLocalVersion)
                {
                    if (IsLocalDbOutDate())
                    {
                        SyncWithRemoteDb(false);
                        return true;
                    }

                    return false;
                }
                else
                {
                    // The local schema is behind the software. An upgrade needs a reachable server
                    // whose schema and data versions agree and are not older than the local
                    // software; otherwise the matching error is thrown.
                    if (IsDataStoreOffline)
                    {
                        throw new Exception(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EDataStoreClientErrorsIds.PCE_DATA_STORE_CLIENT_NOT_CONNECTED));
                    }
                    else if ((serverSchemaVersion < 0) || (serverDataVersion < 0))
                    {
                        throw new Exception(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EDataStoreClientErrorsIds.PCE_DATA_STORE_CLIENT_UNABLE_TO_READ));
                    }
                    else if (serverSchemaVersion != serverDataVersion)
                    {
                        throw new Exception(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EDataStoreClientErrorsIds.PCE_DATA_STORE_CLIENT_SERVER_NEEDS_UPGRADE));
                    }
                    else if (SoftwareLocalVersion > serverDataVersion)
                    {
                        throw new Exception(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EDataStoreClientErrorsIds.PCE_DATA_STORE_CLIENT_LOCAL_NEEDS_UPGRADE));
                    }
                    else
                    {
                        SyncWithRemoteDb(true);
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a table key holding -1 when the table name is not a known file structure, so
        /// callers must check for -1 rather than null.
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbKey.DbTableID GetTableSchemaID(string strTbl)
        {
            //if the table exists in DatabaseStructure, then use that.  Otherwise, create one.
            Elmetor.EGatewayHandlerCommon.IDataStoreFileStruct fileStruct = Elmetor.DataStore.FileConstants.FileConstFinder.Find(strTbl);
            return new Elmetor.PosCore.DataStore.DbRecords.DbKey.DbTableID((fileStruct == null) ? -1 : fileStruct.SchemaID);
        }

        // OPS Action allows to reload CAPS data
        public void ReloadCAPS(bool reload)
        {
            // Only looks up a store that is already open for the alias at the default gateway URL
            // and never creates one; if none is found, the error is thrown. The KDS and DCAL
            // methods below follow the same pattern.
            string gatewayUrl = SimphonyUtilities.Settings.EGatewaySettings.DefaultEGatewayUrl;
            Elmetor.DataStore.IDataStore capsDataStore = Elmetor.DataStore.SimphonyDataStore.FindDataStore(SimphonyUtilities.Settings.DatabaseSettings.GetDbSettings(SimphonyUtilities.Settings.DatabaseSettings.DatabaseAlias.CAPS), gatewayUrl);

            if (capsDataStore != null)
            {
                if (reload == true)
                {
                    string actionName = "ChkPost"; //this action allows POS to reload all CAPS Files
                    // The action name is passed by ref, so the store may change the local
                    // variable; it is not read again afterwards.
                    capsDataStore.ReloadLocalDatabase(ref actionName);
                }
                else
                {
                    // With reload false, an incremental update runs in place of a full reload.
                    capsDataStore.RunIncrementalUpdate(true, false);
                }
            }
            else
            {
                throw new Exception(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EDataStoreClientErrorsIds.PCE_DATA_STORE_CLIENT_UNABLE_TO_READ));
            }
        }

        // OPS Action allows to reload KDS data
        public void ReloadKDS(bool reload)
        {
            string gatewayUrl = SimphonyUtilities.Settings.EGatewaySettings.DefaultEGatewayUrl;
            Elmetor.DataStore.IDataStore KDSDataStore = Elmetor.DataStore.SimphonyDataStore.FindDataStore(SimphonyUtilities.Settings.DatabaseSettings.GetDbSettings(SimphonyUtilities.Settings.DatabaseSettings.DatabaseAlias.KDS), gatewayUrl);

            if (KDSDataStore != null)
            {
                if (reload == true)
                {
                    // A full reload of every KDS file, driven by this action name.
                    string actionName = "KDS"; //this action allows POS to reload all KDS Files
                    KDSDataStore.ReloadLocalDatabase(ref actionName);
                }
                else
                {
                    KDSDataStore.RunIncrementalUpdate(true, false);
                }
            }
            else
            {
                throw new Exception(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EDataStoreClientErrorsIds.PCE_DATA_STORE_CLIENT_UNABLE_TO_READ));
            }
        }

        // OPS Action allows to reload DCAL data
        public void ReloadDCAL(bool reload)
        {
            string gatewayUrl = SimphonyUtilities.Settings.EGatewaySettings.DefaultEGatewayUrl;
            Elmetor.DataStore.IDataStore DCALDataStore = Elmetor.DataStore.SimphonyDataStore.FindDataStore(SimphonyUtilities.Settings.DatabaseSettings.GetDbSettings(SimphonyUtilities.Settings.DatabaseSettings.DatabaseAlias.DCAL), gatewayUrl);

            if (DCALDataStore != null)
            {
                if (reload == true)
                {
                    // A full reload of every DCAL file, driven by this action name.
                    string actionName = "DCAL"; //this action allows POS to reload all DCAL Files
                    DCALDataStore.ReloadLocalDatabase(ref actionName);
                }
                else
                {
                    DCALDataStore.RunIncrementalUpdate(true, false);
                }
            }
            else
            {
                throw new Exception(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EDataStoreClientErrorsIds.PCE_DATA_STORE_CLIENT_UNABLE_TO_READ));
            }
        }

        /// <summary>
        /// Runs each time the store reloads files. Local caches are cleared, or queued for
        /// clearing, and the condiment/SLU cache is told before this client's own OnReloadFile
        /// subscribers run, so subscribers do not read stale cached records.
        /// </summary>
        private void m_DbDataStore_OnReloadFile(object source, Elmetor.DataStore.SubscribeFileEventArgs args)
        {
            QueueALocalClearCacheMessage(args);

            if (_condimentGroupAndSluCache != null)
            {
                _condimentGroupAndSluCache.DataStore_OnReloadFile(args);
            }

            // A reload that includes the string table stamps _lastDbStringUpdate in UTC, so string
            // consumers can tell their copy is older.
            if (args.EventArgs.Find(x => x.mFileName == "STRING_TABLE") != null)
            {
                _lastDbStringUpdate = DateTime.UtcNow;
            }

            if (OnReloadFile != null)
            {
                OnReloadFile(source, args);
            }
        }

        public bool IsLocalDbOutDate()
        {
            return m_DbDataStore.IsLocalDbOutDate();
        }

        public void SyncWithRemoteDb(bool syncWithRemoteVersion)
        {
            m_DbDataStore.ReloadDbWithTruncateData(syncWithRemoteVersion);
        }

        /// <summary>
        /// Passes straight through to the store, so writing it changes the offline state seen by
        /// InitDataStore and SchemaSync.
        /// </summary>
        public bool IsDataStoreOffline
        {
            get
            {
                return m_DbDataStore.IsOffline;
            }

            set
            {
                m_DbDataStore.IsOffline = value;
            }
        }

        public void SetDontPingServerIfOffline(bool dontPing)
        {
            m_DbDataStore.DontPingServerIfOffline = dontPing;
        }

        /// <summary>
        /// Safe to read before InitDataStore: it gives false while no store exists.
        /// </summary>
        public bool DataStoreHasErrors
        {
            get
            {
                return m_DbDataStore != null ? m_DbDataStore.HasErrors : false;
            }
        }

        /// <summary>
        /// Gives null, not an empty array, while no store exists.
        /// </summary>
        public Exception[] DataStoreErrors
        {
            get
            {
                return m_DbDataStore != null ? m_DbDataStore.GetAllErrors() : null;
            }
        }

        public void ClearDataStoreErrors()
        {
            if (m_DbDataStore != null)
            {
                m_DbDataStore.ClearAllErrors();
            }
        }
        #endregion

        internal SimphonyUtilities.Settings.DatabaseSettings DbSettings
        { get { return mDataStoreDbSettings; } }
        #endregion

        #region MajorGroupFamilyGroupHelper methods

        /// <summary>
        /// Maps the revenue center to its hierarchy, finds the KDS revenue center record for it,
        /// then reads that record's controller; returns null if there is no KDS revenue center
        /// record.
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbKdsController ReadCurrentKDSController(Int32 rvcID)
        {
            Elmetor.PosCore.DataStore.DbRecords.DbKdsController kdsController = null;

            Elmetor.PosCore.DataStore.DbRecords.DbKey.HierStrucID hierID = new Elmetor.PosCore.DataStore.DbRecords.DbKey.HierStrucID(RevCtrID_To_HierStrucID((int)rvcID));
            Elmetor.PosCore.DataStore.DbRecords.DbKdsRevenueCenter kdsRevenueCenter = ReadKdsRevenueCenterByRvcHierID(hierID);

            if (kdsRevenueCenter != null)
            {
                kdsController = ReadKdsControllerByID(kdsRevenueCenter.KdsControllerID);
            }

            return kdsController;
        }

        /// <summary>
        /// Builds a reverse index from employee ID to the revenue centers in mRvcIdList where that
        /// employee is an operator. Example: employee 7 listed in centers 1 and 3 maps to [1, 3].
        /// An employee listed twice in one center's list gets that center twice.
        /// </summary>
        public Dictionary<long, List<Int32>> GetOperatorList()
        {
            Dictionary<long, List<Int32>> OperatorToRvcDictionary = new Dictionary<long, List<int>>();

            foreach (Elmetor.PosCore.DataStore.DbRecords.DbKey.RevCtrID rvcId in mRvcIdList)
            {
                List<Elmetor.PosCore.DataStore.DbRecords.DbOperator> dbOperList = ReadAllOperators((int)rvcId);

                if (dbOperList != null)
                {
                    for (int i = 0; i < dbOperList.Count; i++)
                    {
                        Elmetor.PosCore.DataStore.DbRecords.DbOperator dbOper = dbOperList[i];
                        if (!OperatorToRvcDictionary.ContainsKey(dbOper.EmployeeID.Value))
                        {
                            OperatorToRvcDictionary.Add(dbOper.EmployeeID.Value, new List<Int32>());
                        }
                        OperatorToRvcDictionary[dbOper.EmployeeID.Value].Add((Int32)rvcId);
                    }
                }
            }
            return OperatorToRvcDictionary;
        }

        /// <summary>
        /// Orders the devices by OrdDvcIndex and removes duplicates in two passes. Example: (index
        /// 3, id 10), (index 1, id 10), (index 2, id 11) give [id 10 at index 1, id 11 at index 2].
        /// </summary>
        public List<Elmetor.PosCore.DataStore.DbRecords.DbOrderDevice> ReadOrderDeviceList(Int32 revCtrID)
        {
            List<Elmetor.PosCore.DataStore.DbRecords.DbOrderDevice> entrieListBeforeFilter = ReadOrderDeviceListUnsorted(revCtrID);

            // Debug logging is on when the registry flag is set, or when the app setting equals
            // exactly "true" (the match is case-sensitive).
            bool wantDebug = SimphonyUtilities.Common.RegistryUtils.GetPosClientBoolValue(
                          SimphonyUtilities.Common.RegistryKeyConstants.ORDER_DEVICES, false)
                          ||
                          Elmetor.LES.MWS.Utils.AppSettings.GetInstance().GetValue(
                          SimphonyUtilities.Common.AppSettingsKeyConstants.DEBUG_ORDER_DEVICES,        /*key*/
                          /*default*/"") == "true";
            if (wantDebug)
            {
                // Logs the list before sorting and duplicate removal, so the file shows what the
                // store returned.
                OrderDevicesLog(revCtrID,entrieListBeforeFilter);
            }

            if (entrieListBeforeFilter != null)
            {
                // sort by Ord_Dvc_Index
                // create sorted
                // Clear list
                // add in order and preventing duplicates

                var sortedOrderDevices =
                    new SortedDictionary<Int16, Elmetor.PosCore.DataStore.DbRecords.DbOrderDevice>();

                foreach (var entry in entrieListBeforeFilter)
                {
                    // Writing by index means that when two entries share an OrdDvcIndex, the later
                    // one replaces the earlier.
                    sortedOrderDevices[entry.OrdDvcIndex] = entry;
                }
                entrieListBeforeFilter.Clear();
                foreach (var entry in sortedOrderDevices.Values)
                {
                    // Values come out in ascending index order, so for each device ID only the
                    // entry with the lowest index is kept.
                    if (!entrieListBeforeFilter.Where((item) => { return item.OrderDeviceID == entry.OrderDeviceID; }).Any())
                    {
                        entrieListBeforeFilter.Add(entry);
                    }
                }
            }

            return entrieListBeforeFilter;
        }

        /// <summary>
        /// Writes one text file per call to the process working directory. The file name carries
        /// the revenue center, the list count and a timestamp; an existing file with the same name
        /// is overwritten.
        /// </summary>
        private static void OrderDevicesLog(Int32 revCtrID, List<Elmetor.PosCore.DataStore.DbRecords.DbOrderDevice> list)
        {
            var dt = string.Format("{0:yyyy-MM-dd_hh-mm-ss-tt}", DateTime.Now);
            using (StreamWriter outputFile = new StreamWriter("OrderDevices.Log_RVCID(" + revCtrID + ")" + 
                                                              "_COUNT(" + list.Count + ")_" +
                                                              (list.Count > 32 ? "HOORAY_" : string.Empty) + 
                                                              dt + "_.txt", false))
            {
                var marker = string.Format("Marker PID {0}, TID {1}, Now {2}, List Count {3}",
                                  System.Diagnostics.Process.GetCurrentProcess().Id,
                                  System.Threading.Thread.CurrentThread.ManagedThreadId,
                                  DateTime.Now.ToString("yyyy.MM.dd hh.mm.ss.fff"), list.Count);
                outputFile.WriteLine(marker);
                int index = 0;
                foreach (var item in list)
                {
                    outputFile.WriteLine("--------------------------------------item[" + index + "]--------------------------------------");
                    outputFile.WriteLine("OrdDvcIndex                       " + (int)item.OrdDvcIndex);
                    outputFile.WriteLine("Id                                " + (int)item.OrderDeviceID);
                    outputFile.WriteLine("GroupId                           " + item.HierStrucID.Value);
                    outputFile.WriteLine("Name                              " + item.Header);
                    // The primary device is always shown at backup level 0, and a backup (BackupID
                    // above 0) at level 1.
                    if (item.IsKds())
                    {
                        outputFile.WriteLine("       KDS                            ");
                        outputFile.WriteLine("       Id                             " + 0); // treat left/primary as 0
                        outputFile.WriteLine("       PhysicalDeviceId               " + (int)item.PrimaryID);
                        outputFile.WriteLine("       BackupLevel                    " + 0); // treat left/primary as 0
                    }
                    if (item != null && item.BackupID > 0)
                    {
                        outputFile.WriteLine("       BACKUP KDS                     ");
                        outputFile.WriteLine("       Id                             " + 1); // treat right/backup as 1
                        outputFile.WriteLine("       PhysicalDeviceId               " + (int)item.BackupID);
                        outputFile.WriteLine("       BackupLevel                    " + 1); // treat right/backup as 1
                    }
                    ++index;
                }
            }
        }

        /// <summary>
        /// Keeps only courses with a nonzero ID and a name in the given language, keyed by
        /// ObjectNumber; two kept courses with the same ObjectNumber make Dictionary.Add throw. The
        /// major and family group lists below use the same rules.
        /// </summary>
        public Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbDiningCourse> GetDiningCourseList(int currentLangId)
        {
            Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbDiningCourse> OrderedList = new Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbDiningCourse>();
            List<Elmetor.PosCore.DataStore.DbRecords.DbDiningCourse> DecList = ReadAllDiningCourses();

            foreach (Elmetor.PosCore.DataStore.DbRecords.DbDiningCourse Entity in DecList)
            {
                if ((Entity.DiningCourseID != 0) && (!Elmetor.PosCore.Common.StringUtils.IsEmpty(Entity.Name.GetText(currentLangId))))
                {
                    OrderedList.Add(Entity.ObjectNumber, Entity);
                }
            }

            return OrderedList;
        }

        /// <summary>
        /// Skips major group ID 0 and groups with no name in the given language; a repeated
        /// ObjectNumber throws.
        /// </summary>
        public Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbMajorGroup> GetMajorGroupList(int currentLangId)
        {
            Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbMajorGroup> OrderedList = new Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbMajorGroup>();
            List<Elmetor.PosCore.DataStore.DbRecords.DbMajorGroup> MgList = ReadAllMajorGroups();

            foreach (Elmetor.PosCore.DataStore.DbRecords.DbMajorGroup Entity in MgList)
            {
                if ((Entity.MajGrpID != 0) && (!Elmetor.PosCore.Common.StringUtils.IsEmpty(Entity.Name.GetText(currentLangId))))
                {
                    OrderedList.Add(Entity.ObjectNumber, Entity);
                }
            }

            return OrderedList;
        }

        /// <summary>
        /// Skips family group ID 0 and groups with no name in the given language; a repeated
        /// ObjectNumber throws.
        /// </summary>
        public Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbFamilyGroup> GetFamilyGroupList(int currentLangId)
        {
            Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbFamilyGroup> OrderedList = new Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbFamilyGroup>();
            List<Elmetor.PosCore.DataStore.DbRecords.DbFamilyGroup> fgList = ReadAllFamilyGroups();

            foreach (Elmetor.PosCore.DataStore.DbRecords.DbFamilyGroup entity in fgList)
            {
                if ((entity.FamGrpID != 0) && (!Elmetor.PosCore.Common.StringUtils.IsEmpty(entity.Name.GetText(currentLangId))))
                {
                    OrderedList.Add(entity.ObjectNumber, entity);
                }
            }

            return OrderedList;
        }
        #endregion //#region MajorGroupFamilyGroupHelper methods

        #region Payment methods

        /// <summary>
        /// Decrypts only when no plain Configuration is set and an encrypted one exists. It returns
        /// an empty string in every other case, including a failed decrypt, so callers cannot tell
        /// a missing config from one that failed to decrypt.
        /// </summary>
        public string DecryptPaymentConfiguration(Elmetor.PosCore.DataStore.DbRecords.DbContentData contentData)
        {
            if (contentData != null && contentData.Configuration == null && contentData.EncConfiguration != null)
            {
                byte[] configRaw = null;
                // Uses machine scope rather than user scope, so any account on the same machine
                // can decrypt data encrypted there.
                SimphonyUtilities.Security.ESECRc result = SimphonyUtilities.Security.SecurityApi.SecDecryptDPAPI(
                                                               7412478320144796358,
                                                               false, // User Scope?
                                                               contentData.EncConfiguration,
                                                               out configRaw);

                if (result == SimphonyUtilities.Security.ESECRc.ESEC_SUCCESS && configRaw != null)
                {
                    return Encoding.UTF8.GetString(configRaw);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads the assembly configs of type 8 for the revenue center and uses only the first. It
        /// decrypts only when that config's content type is 26 and returns an empty string
        /// otherwise.
        /// </summary>
        public string GetCustomerInformationClientConfiguration(int rvcID)
        {
            string configuration = string.Empty;

            List<Elmetor.PosCore.DataStore.DbRecords.DbAssemblyConfig> assemblyConfigurationData = ReadAssemblyConfigByType(rvcID, 8);
            Elmetor.PosCore.DataStore.DbRecords.DbAssemblyConfig assemblyConfig = null;

            if (assemblyConfigurationData != null)
                assemblyConfig = assemblyConfigurationData.FirstOrDefault();

            if (assemblyConfig != null && assemblyConfig.ContentData.ContentTypeID == 26)
            {
                configuration = this.DecryptPaymentConfiguration(assemblyConfig.ContentData);
            }

            return configuration;
        }

        #endregion //#region Payment methods

        /// <summary>
        /// Passes effectivity changes from the store to this client's subscribers; when there are
        /// none, the change is dropped.
        /// </summary>
        private void ProcessDataStoreEffectivityChange(Elmetor.DataStore.DataStoreEffectivityItem item)
        {
            if (EffectivityChangeCallback != null)
            {
                EffectivityChangeCallback(item);
            }
        }
    }
}
