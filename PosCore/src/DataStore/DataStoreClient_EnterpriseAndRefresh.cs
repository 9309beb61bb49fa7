using System;
using System.Collections.Generic;
using System.Text;
using Elmetor.DataStore;
using Elmetor.ES.DA;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.LES.MWS.Utils;
using Elmetor.PosCore.Errors;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Types;
using Elmetor.Ops;
using Elmetor.PosCore.Text;
using SimphonyUtilities.Settings;
using Elmetor.PosCore.Globalization;
using SimphonyUtilities.Common;

namespace Elmetor.PosCore.DataStore
{
	public partial class DataStoreClient
	{
		private long GetSuperEnterpriseHierStrucID()
		{
            string superEnterpriseHierStrucIDSetting = AppSettings.GetInstance().GetValue(AppSettingsKeyConstants.SUPER_ENTERPRISE_HIERSTRUCID_KEY);

            long superEnterpriseHierStrucID;
            // If the setting is missing or unparsable, the value stays at the TryParse out default
            // of 0. A database value then replaces it when the server is reachable.
            EGatewayEnvironment.Int64TryParse(superEnterpriseHierStrucIDSetting, out superEnterpriseHierStrucID);
            
            if (!m_DbDataStore.IsOffline)
            {
                try
                {
                    long superEnterpriseHierStrucIDFromDB = m_DbDataStore.GetSuperEnterpriseHierStrucID();
                    // The local setting is written only when the database disagrees with it, so
                    // later offline starts reuse the last value seen online.
                    if (superEnterpriseHierStrucIDFromDB != superEnterpriseHierStrucID)
                    {
                        superEnterpriseHierStrucID = superEnterpriseHierStrucIDFromDB;
                        AppSettings.GetInstance().SetValue(AppSettings.EAppSettingFileChoice.eAppSettings_USER_MACHINE, AppSettingsKeyConstants.SUPER_ENTERPRISE_HIERSTRUCID_KEY, superEnterpriseHierStrucID.ToString());
                    }
                }
                catch
                {
                    // Catching all the exceptions for now. There is a chance of breaking any app at a customer site if any error occurred.
                }
            }

            return superEnterpriseHierStrucID;
		}

		/// <summary>
		/// Downloads Enterprise files, the ones that have HierStrucID from the Property HierStrucID, and the ones that do not have HierStrucID from the Enterprise HierStruc ID
		/// </summary>
		/// <param name="enterpriseFiles">List of Files that are considered enterprise</param>
		/// <param name="propertyFiles">List of files that will be considered as both enterprise and property, but will download all versions</param>
		/// <param name="doDownload">Flag to indicate whether it downloads from the server</param>
		/// <param name="serviceID">The enterprise ServiceID, from which the enterprise HierarcyID is deduced from</param>
		/// <returns>Always null</returns>
		private List<string> DownloadEnterpriseFiles(SubscriptionEntry[] enterpriseFiles, SubscriptionEntry[] propertyFiles, bool doDownload, int serviceID)
		{
			long enterpriseHierStrucID = GetEnterpriseHierStrucIDHelper();
			long superEnterpriseHierStrucID = GetSuperEnterpriseHierStrucID();

            long propertyHierStrucID; int propDBStatus; string propertyGuid;
            m_DbDataStore.GetServiceProperty(serviceID, out propertyHierStrucID, out propDBStatus, out propertyGuid, doDownload);

            Dictionary<string, List<long>> statusDictionary = new Dictionary<string, List<long>>(); // Holds list of file names vs list of HierStrucIDs

			LogAlways("DownloadEnterpriseFiles: Download Enterprise Files for hierstrucid = " + enterpriseHierStrucID.ToString());
			foreach (SubscriptionEntry sub in enterpriseFiles)
			{
                // The first entry mirrors the download below. It is the enterprise ID for
                // hierarchical files and 0 for files without a HierStrucID.
                List<long> downloadedFilesList = new List<long> { sub.HasHierStrucID ? enterpriseHierStrucID : 0 };
			    statusDictionary.Add(sub.FileName, downloadedFilesList);

			    LogAlways("DownloadEnterpriseFiles: Download Enterprise File " + sub.FileName);
				if (sub.HasHierStrucID)
				{
		            m_DbDataStore.DownloadFile(sub.FileName, enterpriseHierStrucID, null, doDownload);
                    if(superEnterpriseHierStrucID > 0 && (sub.FileName == "CAL_PACKAGES" 
                                                            || sub.FileName == "CAL_FILES" || sub.FileName == "CAL_SERVICE_TYPES"))
                    {
                        // The three CAL tables are fetched a second time under the
                        // super-enterprise hierarchy, but only when that ID is positive. The extra
                        // ID is recorded in the status list so anchor switching sees both
                        // hierarchies.
                        m_DbDataStore.DownloadFile(sub.FileName, superEnterpriseHierStrucID, null, doDownload);
                        downloadedFilesList.Add(superEnterpriseHierStrucID);
                    }
				}
				else
				{
					m_DbDataStore.DownloadFile(sub.FileName, 0, null, doDownload);
				}
			}

            // Create a list of HierStrucIDs, in order from highest to lowest prcedence for fixed tables
            List<long> hierIdsPrecedenceFixedTables = new List<long>();
            // Property comes first and enterprise second. This order is the lookup precedence for
            // fixed tables, and it is also the order the downloads run in.
            hierIdsPrecedenceFixedTables.Add(propertyHierStrucID);
            hierIdsPrecedenceFixedTables.Add(enterpriseHierStrucID);

			foreach (SubscriptionEntry sub in propertyFiles)
			{
                string fileName = sub.FileName;
                // A file present in both enterpriseFiles and propertyFiles would throw here,
                // because the name is already a key in the map.
                statusDictionary.Add(fileName, new List<long>());
				LogAlways("DownloadEnterpriseFiles: Download Property File " + sub.FileName);
                foreach (long hierStrucId in hierIdsPrecedenceFixedTables)
                {
                    statusDictionary[fileName].Add(hierStrucId);
                    m_DbDataStore.DownloadFile(fileName, hierStrucId, null, doDownload);
                }
			}
            // The status map is built before this call. It holds each file name with every
            // HierStrucID it was downloaded under, in the order the downloads ran. Each file name
            // may appear only once, because Dictionary.Add throws on a duplicate.
            m_DbDataStore.SwitchToFixedTableHierAnchors(statusDictionary);           

		    return null;
		}

		/// <summary>
		/// Determines whether to upload files for a property, depending upon whether HierStrucId is supplied
		/// </summary>
		/// <param name="propertyList">The hierStrucIds of the properties to be initialized</param>
		/// <param name="errMessageFunc">The callback function</param>
		/// <param name="bUploadFilesIntoMemory">Do we want to push full Datastore into memory</param>
		private void InitializeProperty(List<int> propertyList, ShowErrorMessage errMessageFunc, bool bUploadFilesIntoMemory) // Delegate
		{
			//IDataStore level call is not responsible for uploading all the tables! This is handled at a higher level. 			
			// InitializeCache will possibly be called to do that from this chain instead
			string sFileName;
			SubscribeFileGroup group;
			if (!m_DbDataStore.IsOffline)
			{
				//step 1. create hierarchyview 
				for (var i = 0; i < propertyList.Count; i++)
				{
					var hierarchyId = propertyList[i];
					// Hierarchy views must exist before PROPERTY is subscribed and read below.
					m_DbDataStore.InitializeHierarchyViews(0, hierarchyId, 0, true);
				}

				//step 2. update the proprerty table to the db tables (in sqllite it cache file already)
				sFileName = "PROPERTY";
				group = m_DbDataStore.CreateGroup(0);
				m_DbDataStore.AddFileToGroup(group, sFileName);
				m_DbDataStore.SubscribeGroup(group, true);

				// Check that property ID and GUID on PC matches that in database
				for (var i = 0; i < propertyList.Count; i++)
				{
					var propertyId = propertyList[i];
				    BinaryDataSet data = m_DbDataStore.ReadRecordsFromDb("PROPERTY", new DataStoreFilter("PropertyID", TypeCode.Int32, propertyId));
					// A property is checked only when exactly one PROPERTY row exists for it. Zero
					// or several rows skip the check silently.
					if (data != null && data.Rows == 1)
					{
						string pcGuid = data.GetString(0, "PropertyGuid");
						long propertyHierStrucID = 0;
						int propDBStatus = 0;
						string dbGuid = null;
						m_DbDataStore.GetPropertyGuid(propertyId, 0, ref propertyHierStrucID, ref propDBStatus, ref dbGuid);
						// A GUID mismatch is reported only for non-SQLite stores; SQLite databases
						// skip this check. With no callback, the mismatch is raised as an
						// exception instead of a dialog.
						if (pcGuid != dbGuid && mDataStoreDbSettings.DatabaseType != DatabaseSourceType.SQLiteDatabase)
						{
                            string errMsg = string.Format(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.PROPERTY_GUID_MISMATCH),
							                              pcGuid, dbGuid);
							m_DbDataStore.AddError(errMsg);
							
							if (errMessageFunc != null)
							{
                                errMessageFunc(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.PROPERTY_GUID_MISMATCH_TITLE),
                                               errMsg, StdDlgButtonType.OK, StdDlgIconType.ERROR);
							}
							else
							{
								//No callback provided?? throw. try catch, override trying to update the database code - not app code
								throw new Exception(errMsg);
							}
							
						}

					}
				}
			}
			else
			{
				// Offline, views are built for hierarchy 0 only, and only when the full data store
				// is being loaded into memory.
				if (bUploadFilesIntoMemory)
				{
					// step 1 create hierarchyview 
					m_DbDataStore.InitializeHierarchyViews(0, 0, 0, true);
				}
			}
		}

		private void InitializeEnterpriseFromServiceID(int serviceID, ShowErrorMessage errMessageFunc, bool bUploadFilesIntoMemory)
		{
			if (!m_DbDataStore.IsOffline)
			{
				//step 1. create hierarchyview 
				m_DbDataStore.InitializeHierarchyViews(0, 0, serviceID, true);
			}
		}


		/**
		 * Object pertaining to the cache of data related to enterprise and property menu items.
		 * May be null.
		 */
		public CondimentGroupAndSluLookupCache MenuItemDataCache
		{
			get { return _condimentGroupAndSluCache; }
		}

		/// <summary>
		/// Returns number of HierarchyID files and RevCtr files after aggregation and database file name uniqueness check
		/// </summary>
		/// <param name="listIn">Input dataset</param>
		/// <returns>Number of files that is used to reset progress bar</returns>
		private int GetFileCount(SubscriptionEntry[] listIn)
		{
			List<SubscriptionEntry> list = new List<SubscriptionEntry>(listIn);

			// All aggregate entries of one kind count as a single file. For example, 3 aggregate
			// hierarchical entries plus 2 plain hierarchical entries plus 1 plain non-hierarchical
			// entry give 3 + 1 = 4.
			bool hasHier = list.Find(delegate(SubscriptionEntry e) { return e.Aggregate && e.HasHierStrucID; }) != null;
			bool hasRvc = list.Find(delegate(SubscriptionEntry e) { return e.Aggregate && !e.HasHierStrucID; }) != null;
			int numHier = list.FindAll(delegate(SubscriptionEntry e) { return !e.Aggregate && e.HasHierStrucID; }).Count;
			int numRvc = list.FindAll(delegate(SubscriptionEntry e) { return !e.Aggregate && !e.HasHierStrucID; }).Count;

			if (hasHier)
				numHier++;
			if (hasRvc)
				numRvc++;

			return numHier + numRvc;
		}

		/// <summary>
		/// Callback function that is called while updating data. 
		/// The progress display is updated through this function.
		/// </summary>
		private void SyncToFile(string file)
		{
			// update the splashscreen displayed text to display which datastore table being swapped
			if (_UpdatePerTableStatus)
			{
				m_DbFileSyncCallback.Update(string.Format(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.UPDATING_DATASTORE), FixName(file)));
            }
			
			// The progress text is updated before the file structure is synced, so the table shown
			// is the one being processed.
			m_DbDataStore.SyncFileStructure(file);


		}

		/// <summary>
		/// Format the COMP_NO_HIER -> Comp No Hier with Instead of _ use Space, the first letter of each token used to upper therest are lower
		/// </summary>
		/// <param name="tableName"></param>
		/// <returns></returns> 
		private string FixName(string tableName)
		{
			// Underscores become spaces and each token is title-cased. For example, "COMP_NO_HIER"
			// becomes "Comp No Hier".
			StringBuilder fixedName = new StringBuilder();
			
			bool firstCharacter = true;
			for (int i = 0; i < tableName.Length; i++)
			{
				if (tableName[i] == '_')
				{
					fixedName.Append(' ');
					firstCharacter = true;
				}
				else if (firstCharacter)
				{
					fixedName.Append(Char.ToUpper(tableName[i]));
					firstCharacter = false;
				}
				else
				{
					fixedName.Append(Char.ToLower(tableName[i]));
				}
			}
			return fixedName.ToString();
		}

        public void ReloadDatabase()
		{
			bool oldDontPingServerIfOffline = m_DbDataStore.DontPingServerIfOffline;
			try
			{
				//make sure we try to ping server for sure
				if (oldDontPingServerIfOffline)
					m_DbDataStore.DontPingServerIfOffline = false;
				
				// Offline is checked with DontPingServerIfOffline forced off, so a real ping
				// happens. The finally block restores the caller's flag whether or not the offline
				// exception is thrown.
				if (m_DbDataStore.IsOffline)
                    throw new Exception(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.IS_OFFLINE_EXCEPTION)); //The server is offline
			}
			finally
			{
				//just set it back
				m_DbDataStore.DontPingServerIfOffline = oldDontPingServerIfOffline;
			}

            int uniqueId = StopWatch.GetInstance().DtlTimingStart("DataStoreClient.ReloadDatabase()");

			// Refresh cache (this will download tables of size order 16000 items)
			m_DbDataStore.EnableEffectivity(false, false);
			try
			{
				string descriptor = ((DbDataStore) m_DbDataStore).mDescriptor;
           


				// Caches are cleared only for the "OPS" descriptor. The empty list passed here
				// names no tables.
				if (descriptor == "OPS")
				{
                    List<string> clearCacheTables = new List<string>();

                    // clear cache
                    ClearCaches(clearCacheTables);
				}

				// download the changes from cloud, back to back calls
				m_DbDataStore.ReloadLocalDatabase(ref descriptor);
			}
			finally
			{
				m_DbDataStore.EnableEffectivity(true, true);
			}

            StopWatch.GetInstance().DtlTimingStop(uniqueId, "DataStoreClient.ReloadDatabase()");

            // AfterDbRead runs only when the reload completed without throwing.
            AfterDbRead();
		}

		public void RefreshDatabase(bool runLive)
		{
			RefreshDatabase(runLive, false);
		}

		public void RefreshDatabase(bool runLive, bool ignoreDbRefreshInterval)
		{	
			bool oldDontPingServerIfOffline = m_DbDataStore.DontPingServerIfOffline;
			try
			{
				//make sure we try to ping server for sure
				if (oldDontPingServerIfOffline)
					m_DbDataStore.DontPingServerIfOffline = false;

				// Same ping-and-restore sequence as ReloadDatabase. An offline server aborts the
				// refresh before any timing or update work starts.
				if (m_DbDataStore.IsOffline)
                    throw new Exception(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.IS_OFFLINE_EXCEPTION)); //The server is offline;
			}
			finally
			{
				//just set it back
				m_DbDataStore.DontPingServerIfOffline = oldDontPingServerIfOffline;
			}

            int uniqueId = StopWatch.GetInstance().DtlTimingStart("DataStoreClient.RefreshDatabase()");

			m_DbDataStore.RunIncrementalUpdate(runLive, ignoreDbRefreshInterval);

            StopWatch.GetInstance().DtlTimingStop(uniqueId, "DataStoreClient.RefreshDatabase()");

            AfterDbRead();
		}


		/// <summary>
		/// To get the number of pending updates 
		/// </summary>
		/// <returns></returns>
		public int PendingUpdateCount
		{
			get { return m_DbDataStore.PendingUpdateCount; }
		}


		/// <summary>
		/// Checks for any pending changes in memory
		/// </summary>
		public bool HavePendingDbUpdates()
		{
			return m_DbDataStore.HaveChangesToUpload();
		}

		/// <summary>
		/// Applies all pending database changes, makes callbacks
		/// </summary>
		public void ApplyPendingDbUpdates()
		{
			m_DbDataStore.UploadChangesToMemoryAndMakeCallbacks();
		}

		/// <summary>
		/// Fires a change to allow clearing caches for specified hierstrucid and filename
		/// </summary>
		/// <param name="hierStructID"></param>
		/// <param name="filename"></param>
		public void AddPendingUpdate(long hierStructID, string filename)
		{
			m_DbDataStore.AddPendingUpdate(hierStructID, filename);
		}

		/// <summary>
		/// Gets the next language for multi-language
		/// </summary>
		/// <param name="langID"></param>
		/// <returns></returns>
		public int GetNextLanguage(int langID)
		{
			DbLanguages langs = ReadLanguages();
			// Returns 0 if langID is not found.
			return langs.GetNext(langID);	// 0 if not found
		}

		/// <summary>
		/// Get a revctrid from a hierstruc.
		/// </summary>
		public int HierStrucID_To_RevCtrID(long hierStrucId)
		{
			List<DbVHierarchy> hierArray = ReadAllVHierarchy();
			foreach (DbVHierarchy v in hierArray)
				if (v.HierStrucID.Value == hierStrucId)
					return v.RevCtrID;
			// Returns 0 when no hierarchy row matches.
			return 0;
		}
        /// <summary>
        /// Tries to give a valid HierStruc ID, if not possible, will return 0.
        /// </summary>
        /// <param name="revCtrID"></param>
        /// <returns>HierStruc ID or 0.</returns>
		public long RevCtrID_To_HierStrucID(int revCtrID)
		{
			return m_DbDataStore.RvcToHierStrucID(revCtrID);
		}

		public long Property_HierStrucID()
		{
			return m_PropertyHierStrucID;
		}

		//------------------------------------------------------------------------------
		// Support for DataStore fetchers

		private DataStoreResult AllocateResult()
		{
			DataStoreResult result = new DataStoreResult();
			result.Status = DataStoreStatus.Success;
			result.When = DateTime.Now;

			return result;
		}

		private void ProcessOperationSuccess()
		{
			// With CaptureStackTrace set, success is reported by throwing.
			// ProcessOperationException then catches it only to record the stack trace.
			if (CaptureStackTrace)
				throw new DataStoreSucceededException();
		}

		private void ProcessOperationFailure(DataStoreResult result, DataStoreStatus status)
		{
			ProcessOperationFailure(result, status, null, RawFileType._NONE);
		}

		private void ProcessOperationFailure(DataStoreResult result, DataStoreStatus status, string desc, RawFileType rawFileType)
		{
			// When ExceptionOnError is set, the failure is thrown and the result is left
			// unchanged. Otherwise the status, description and file type are written into the
			// result.
			if (ExceptionOnError)
				throw new DataStoreFailedException(status, desc, rawFileType);
			result.Status = status;
			result.Description = desc;
			result.RawFileType = rawFileType;
		}

		private void ProcessOperationException(DataStoreResult result, Exception ex)
		{
			if (ex is DataStoreFailedException)
			{
				DataStoreFailedException dsfex = (DataStoreFailedException)ex;
				result.Status = dsfex.Status;
				result.Description = dsfex.Description;
				result.RawFileType = dsfex.RawFileType;
				result.StackTrace = dsfex.StackTrace;
			}
			else if (ex is DataStoreSucceededException)
			{
				DataStoreSucceededException dssex = (DataStoreSucceededException)ex;
				result.StackTrace = dssex.StackTrace;
			}
			else
			{
				result.Status = DataStoreStatus.Exception;
				result.StackTrace = ex.StackTrace;
				result.Description = ex.Message;
			}
		}

		private void ProcessOperationComplete(DataStoreResult result)
		{
			TimeSpan d = DateTime.Now - result.When;
			// The duration is measured from When, set in AllocateResult, so it covers the whole
			// operation including logging and any exception handling.
			result.DurationMS = (int)d.TotalMilliseconds;
			LastDataStoreResult = result;
		}

		//------------------------------------------------------------------------------
		// Value compare/contain/verify methods

		public static DbKey.MenuItemMasterID DbKeyMenuItemMasterId(int value) { return new DbKey.MenuItemMasterID(value); }
		public static DbKey.MenuItemDefID DbKeyMenuItemDefId(long value) { return new DbKey.MenuItemDefID(value); }
		public static DbKey.MenuItemPriceID DbKeyMenuItemPriceId(long value) { return new DbKey.MenuItemPriceID(value); }
		public static DbKey.OrdTypeID DbKeyOrderTypeId(int value) { return new DbKey.OrdTypeID(value); }
		public static DbKey.DiningTableID DbKeyDiningTableId(int value) { return new DbKey.DiningTableID(value); }
		public static DbKey.SectionID DbKeySectionId(long value) { return new DbKey.SectionID(value); }
		public static DbKey.EmployeeID DbKeyEmployeeId(long value) { return new DbKey.EmployeeID(value); }
		public static DbKey.KdsClientID DbKeyKdsClientId(long value) { return new DbKey.KdsClientID(value); }
		public static DbKey.WorkstationID DbKeyWorkstationId(int value) { return new DbKey.WorkstationID(value); }
		public static DbKey.ServiceID DbServiceId(int value) { return new DbKey.ServiceID(value); }
  
		public static string StringBitsUpdate(string original, int offset, bool value)
		{
			// The character at offset is replaced with '1' or '0', and the string length is
			// unchanged. For example, ("0000", 2, true) gives "0010". offset must be inside the
			// string, or Substring throws.
			return original.Substring(0, offset) + (value ? "1" : "0") + original.Substring(offset + 1);
		}

		public void ReloadFile(string filename)
		{
			Log(" Reloading database file: " + filename);

			m_DbDataStore.RefreshInMemoryFile(filename);
		}

		/// <summary>
		/// Convenience method for checking an option bit represented as a string
		/// </summary>
		/// <param name="optionBits"></param>
		/// <param name="pos"></param>
		/// <returns></returns>
		public static bool CheckOptionBit(string optionBits, int pos)
        {
            return OptionBitUtils.CheckOptionBit(optionBits, pos);
        }


        /// <summary>
        /// Convenience method for setting an option bit on a string
        /// </summary>
        /// <param name="optionBits"></param>
        /// <param name="pos"></param>
        /// <param name="value"></param>
        public static void SetOptionBit(ref string optionBits, int pos, bool value)
        {
            OptionBitUtils.SetOptionBit(ref optionBits, pos, value);
		}

		/// <summary>
		/// Convenience method for setting an option bit on a Bits struct
		/// </summary>
		/// <param name="optionBits">The bits</param>
		/// <param name="pos">The bit to set or reset</param>
		/// <param name="value">The value to set</param>
		public static void SetOptionBit(ref Bits optionBits, int pos, bool value)
		{
			if (value)
				optionBits.SetBit(pos+1);
			else
				optionBits.ResetBit(pos+1);
		}

		//------------------------------------------------------------------------------
		// Logging


		private void Log(string text)
		{
			LogUtils.LogDetailFlow("LogDatastoreClient" + text, EGatewayAppParams.LOG_ZONE_INDEX.MENU_CONFIG);
			// The timestamped text is assigned but never logged.
			text = DateTime.Now.ToString("hh:mm:ss.fff") + ": " + text;
		}

		private void LogAccessor(DataStoreResult result)
		{
			string s = "";
			foreach (DataStoreArgument a in result.Arguments)
			{
				if (s.Length > 0)
					s += ", ";
				s += a.Name + "=[" + a.Value + "]";
			}
			// The access counter is shared by accessor and search logging, so the numbers form one
			// sequence.
			++m_NumAccesses;
			string t = "DsAccessor: " + result.Function + "(" + s + ") (#" + m_NumAccesses + ")";
			Log(t);
		}

		private void LogSearch(string text)
		{
			++m_NumAccesses;
			text = "DsSearch: " + text + " (#" + m_NumAccesses + ")";
			Log(text);
		}

		//------------------------------------------------------------------------------
		// File List Management

		public class SubscriptionEntry
		{
			public SubscriptionEntry(string fileName)
			{
				FileName = fileName;
				Aggregate = false;
				HasHierStrucID = true;
			}

			public readonly string FileName;
			public readonly bool Aggregate;
			public readonly bool HasHierStrucID;

			public SubscriptionEntry(string fileName, bool hasHierStrucId, bool aggregate)
			{
				FileName = fileName;
				Aggregate = aggregate;
				HasHierStrucID = hasHierStrucId;
			}
		}

        /// <summary>
        /// Get a subscription list that conditionally includes components and items
        /// </summary>
        /// <param name="listIn"></param>
        /// <param name="listExclude"></param>
        /// <returns></returns>
        private SubscriptionEntry[] GetConditionalFileList(SubscriptionEntry[] listIn, SubscriptionEntry[] listExclude)
        {
            // the conditional download feature for the tables that are beign registered
            Dictionary<string, bool> selectedPropertyTables = new Dictionary<string, bool>();
            string tablesSetting = AppSettings.GetInstance().GetValue(SimphonyUtilities.Common.AppSettingsKeyConstants.DEV_CONDITIONAL_TABLE_DOWNLOAD_KEY);
            if (!string.IsNullOrEmpty(tablesSetting))
            {
                string[] values = tablesSetting.Split(new char[] { ';' });
                foreach (string tableName in values)
                {
                    // The setting is a list of table keys separated by ';'. Duplicate keys are
                    // harmless because the indexer overwrites existing entries.
                    selectedPropertyTables[tableName] = true;
                }
            }

            List<SubscriptionEntry> listOut = new List<SubscriptionEntry>(listIn.Length);
            foreach (SubscriptionEntry se in listIn)
            {
                // check whether table needs to be considered for conditional download
                string tableName = ConditionalDownloadTableLookup.FindTableConditionalDownloadKey(se.FileName);

                // if table is conditional download table then check whether user has opted for this table in dev setting
                if (tableName == null || selectedPropertyTables.ContainsKey(tableName))
                {
                    bool bFound = false;
                    if (listExclude != null)
                    {
                        // An entry listed in listExclude is dropped, matched by file name, so
                        // property lists omit anything already present in the RVC list.
                        for (int i = 0; i < listExclude.Length; i++)
                        {
                            if (listExclude[i].FileName == se.FileName)
                            {
                                bFound = true;
                                break;
                            }
                        }
                    }
                    if (!bFound)
                    {
                        listOut.Add(se);
                    }
                }
            }
			return listOut.ToArray();
		}

		private SubscriptionEntry[] m_PropertyFileList
		{
			get 
			{
				// Each list is computed once and cached. Changes to the setting after the first
				// access are not picked up.
				if (m_PropertyFileFinalList == null)
					m_PropertyFileFinalList = GetConditionalFileList(m_PropertyFileListInner, m_RvcFileListInner);
				return m_PropertyFileFinalList; 
			}
		}

		private SubscriptionEntry[] m_RvcFileList
		{
			get 
			{
				if (m_RvcFileFinalList == null)
					m_RvcFileFinalList = GetConditionalFileList(m_RvcFileListInner, null);
				return m_RvcFileFinalList; 
			}
		}

		public string[] GetPropertyFilesList()
		{
			List<string> list = new List<string>();
			foreach (SubscriptionEntry se in m_PropertyFileList)
				list.Add(se.FileName);
			return list.ToArray();
		}

		public string[] GetRvcFilesList()
		{
			List<string> list = new List<string>();
			foreach (SubscriptionEntry se in m_RvcFileList)
				list.Add(se.FileName);
			return list.ToArray();
		}

		//------------------------------------------------------------------------------
		// Database

        public List<DbPageContentArea> ReadPageContentAreasByPageID(int revCtrID, DbKey.PageID pageID)
		{	
			DataStoreResult result = AllocateResult();
			result.DbRecordType = DbRecordType.DbPageContentArea;
			result.Function = "ReadPageContentAreasByPageID";

			DataStoreFilter filter = new DataStoreFilter();

			List<string> sorts = new List<string>();
			sorts.Add("DynamicAreaKey");

			result.Arguments.Add("pageID", (long)(int)pageID);

			filter.Add("PageID", TypeCode.Int32, (int)pageID);
			long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			if (m_AccessorLoggingLevel > 0)
				LogAccessor(result);

			List<DbPageContentArea> dbpca_list = null;
			try
			{
				
				List<DbPageContentArea> data = new List<DbPageContentArea>();
				// With live reads enabled, records come straight from the database; otherwise they
				// come from the in-memory store.
				BinaryDataSet bds = _LiveDatabaseReads ? m_DbDataStore.ReadRecordsDirect("PAGE_CONTENT_AREA", hierStrucID, filter, sorts) :
	                                                     m_DbDataStore.ReadRecords("PAGE_CONTENT_AREA", hierStrucID, filter, sorts);
	            for (int i=0; i<bds.Rows; ++i)
	            {
		            PAGE_CONTENT_AREA pca = new PAGE_CONTENT_AREA(bds, i);
		            DbPageContentArea dbpca = DbPageContentArea.Create(this, pca.PageContentAreaID, pca);
		            // Areas with no content, or with content not compatible with the current
		            // platform, are left out. The method returns null only when an exception was
		            // caught.
		            if (dbpca.ContentData != null && dbpca.ContentData.IsCurrentPlatformCompatible)
			            data.Add(dbpca);
	            }

	            dbpca_list = data;
				ProcessOperationSuccess();
			}
			catch (Exception e)
			{
				ProcessOperationException(result, e);
			}
			finally
			{
				ProcessOperationComplete(result);
			}

			return dbpca_list;
		}

		private SubscriptionEntry[] m_KdsPropertyFileList
		{
			get 
			{
				if (m_KdsPropertyFileFinalList == null)
					m_KdsPropertyFileFinalList = GetConditionalFileList(m_KdsPropertyFileListInner, m_KdsRvcFileListInner);
				return m_KdsPropertyFileFinalList; 
			}
		}

		private SubscriptionEntry[] m_KdsRvcFileList
		{
			get 
			{
				if (m_KdsRvcFileFinalList == null)
					m_KdsRvcFileFinalList = GetConditionalFileList(m_KdsRvcFileListInner, null);
				return m_KdsRvcFileFinalList; 
			}
		}

		private SubscriptionEntry[] m_DCALEnterpriseFileList
		{
			get 
			{
				if (m_DCALEnterpriseFileFinalList == null)
					m_DCALEnterpriseFileFinalList = GetConditionalFileList(m_DCALEnterpriseFileListInner, null);
				return m_DCALEnterpriseFileFinalList; 
			}
		}

		private SubscriptionEntry[] m_DCALPropertyFileList
		{
			get 
			{
				if (m_DCALPropertyFileFinalList == null)
					m_DCALPropertyFileFinalList = GetConditionalFileList(m_DCALPropertyFileListInner, null);
				return m_DCALPropertyFileFinalList; 
			}
		}

		//---------------------------------------------------------------------
		// Callback Event to DB File Broadcast
		private void QueueALocalClearCacheMessage(SubscribeFileEventArgs args)
		{
			if (m_EnableDbCache)
			{
				LogUtils.LogDetailFlow("Clearing cache of changed database files...", EGatewayAppParams.LOG_ZONE_INDEX.MENU_CONFIG);
				List<Type> dbRecordTypeCleared = new List<Type>();
				foreach (SubscribeFileEventArgsElement fileChanged in args.EventArgs)
				{
					LogUtils.LogDetailFlow(string.Format("Processing file {0}", fileChanged.mFileName), EGatewayAppParams.LOG_ZONE_INDEX.MENU_CONFIG);
					List<Type> dbRecordsToClear = null;
					TableToDbRecordMap.Map.TryGetValue(fileChanged.mFileName, out dbRecordsToClear);
					// Only the "TAX" entry gets the related tax tables added. The count check
					// skips the additions once its list already holds two or more types. Each
					// added table's record types are then cleared along with the rest of the list.
					if (fileChanged.mFileName == "TAX" && dbRecordsToClear.Count < 2)
					{
						// When __ALL TAXES__ are downloaded, inform that we need also to clear TaxParameter for some special case
						dbRecordsToClear.AddRange(TableToDbRecordMap.Map["TAX_BREAKPOINT"]);
						dbRecordsToClear.AddRange(TableToDbRecordMap.Map["TAX_CLASS"]);
						dbRecordsToClear.AddRange(TableToDbRecordMap.Map["TAX_CLASS_TAX"]);
						dbRecordsToClear.AddRange(TableToDbRecordMap.Map["TAX_PARAMETER"]);
					}
					if (dbRecordsToClear != null)
					{
						foreach (Type dbType in dbRecordsToClear)
						{
							ClearCachedObjectThread(dbType);
							dbRecordTypeCleared.Add(dbType);
						}
					}

					CheckSpecialCaches(fileChanged.mFileName);
				}
				LogUtils.LogDetailFlow("Finished clearing cache of changed database files", EGatewayAppParams.LOG_ZONE_INDEX.MENU_CONFIG);

				if (dbRecordTypeCleared.Count > 0)
					AfterBusinessObjectCacheUpdate(dbRecordTypeCleared);
			}
		}

		internal void ClearCachedObjectThread(object recordType)
		{
			if (m_EnableDbCache)
			{
				Type dbRecordType = recordType as Type;
				if (dbRecordType != null)
				{
					// The lock makes sure the whole-table key and every per-RVC key for this type
					// are cleared together.
					lock (_cacheLock)
					{
						LogUtils.LogDetailFlow(string.Format("Clear cache of record type {0}.", dbRecordType.ToString()), EGatewayAppParams.LOG_ZONE_INDEX.MENU_CONFIG);
						CacheRecordType wholetableCacheKey = new CacheRecordType(dbRecordType, 0);
						ClearCaches(wholetableCacheKey);

						// Clearing DbRolePrivilege also clears the derived DbRolePrivilegeSet
						// cache.
						if (dbRecordType == typeof(DbRolePrivilege))
							ClearCaches(new CacheRecordType(typeof(DbRolePrivilegeSet), 0));

						foreach (Elmetor.PosCore.DataStore.DbRecords.DbKey.RevCtrID revCtrID in mRvcIdList)
						{
							int revCtrIntId = (int)revCtrID;

							CacheRecordType cacheKey = new CacheRecordType(dbRecordType, revCtrIntId);
							ClearCaches(cacheKey);
						}
					}
				}
			}
		}

		/// <summary>
		/// Private interface to clear caches registered for a passed in cachekey
		/// </summary>
		/// <param name="cacheKey">Variable to identify a store to clear</param>
		private void ClearCaches(CacheRecordType cacheKey)
		{
			if (_dbIDCache.ContainsKey(cacheKey))
				_dbIDCache[cacheKey].Clear();
			if (_dbKeyCache.ContainsKey(cacheKey))
				_dbKeyCache[cacheKey].Clear();
			if (_dbObjectNumCache.ContainsKey(cacheKey))
				_dbObjectNumCache[cacheKey].Clear();

			// Removing the key from the complete list marks that cache as no longer fully loaded.
			if (_completeCacheList.Contains(cacheKey))
				_completeCacheList.Remove(cacheKey);
		}

		/**
		 * Check to ensure that the passed in MenuItemMaster is still valid. Use this
		 * to help control against cache coherency issues that may appear on the KDS
		 * after Send FOReports which clears all the db tables used. Unfortunately
		 * these tables are never cleared on the client unless the menu items have been changed (no cache
		 * clear is called when menu tables are sent). This means for instance that FoReports could cause
		 * a KDS to display an incorrect price until the menu items where changed on the posclient or
		 * until the KDS app was restarted.
		 */
		public DbRecords.DbMenuItemMaster ValidateMenuItemMaster(Elmetor.PosCore.DataStore.DbRecords.DbKey.MenuItemMasterID id)
		{
			int objNum =  ReadMenuItemMasterObjNumByIDCached(id);
			// A result of -1 means the ID has no known object number.
			if (objNum == -1)
			{
				return null;
			}
			try
			{
				var result = ReadMenuItemMasterByNum(objNum);
				if (result == null)
					return result;
				// The record looked up by number must still carry the same ID. A different ID
				// means the cached mapping is stale, so null is returned.
				if (result.MenuItemMasterID.Value != (int)id)
				{
					return null;
				}
				return result;
			}
			catch (Exception e)
			{
				LogUtils.LogException("DataStore:ReadMenuItemMasterByNum(): ", EGatewayAppParams.LOG_ZONE_INDEX.MENU_CONFIG, e);
				return null;
			}
		}
	}
}
