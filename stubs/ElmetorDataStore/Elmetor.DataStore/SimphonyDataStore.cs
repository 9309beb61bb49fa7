// Stand-in for the vendor's data store: configuration tables held in memory as BinaryDataSets, loaded from a DataSet XML file
// (DatabaseSettings.DataStoreFile); there is no enterprise server, so downloads read the same tables and reloads re-read the file.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Elmetor.DataStore.FileConstants;
using Elmetor.EGatewayHandlerCommon;
using SimphonyUtilities.Settings;

namespace Elmetor.DataStore
{
    /// <summary>The store's common part: the descriptor of the batch that last loaded it (e.g. "OPS").</summary>
    public abstract class DbDataStore
    {
        public string mDescriptor;
    }

    public partial class SimphonyDataStore : DbDataStore, IDataStore
    {
        private const int SchemaVersion = 1;

        private static readonly Dictionary<string, SimphonyDataStore> _stores = new Dictionary<string, SimphonyDataStore>();

        private readonly string _file;
        private readonly Dictionary<string, BinaryDataSet> _tables = new Dictionary<string, BinaryDataSet>(StringComparer.OrdinalIgnoreCase);
        private readonly List<Exception> _errors = new List<Exception>();
        private readonly List<KeyValuePair<long, string>> _pending = new List<KeyValuePair<long, string>>();
        private readonly HashSet<string> _completedDownloads = new HashSet<string>();

        public SimphonyDataStore(string file)
        {
            _file = file;
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
                Load(file);
        }

        private static string Key(DatabaseSettings settings, string gatewayUrl)
        {
            return settings.GetAlias() + "|" + settings.ConnectionString + "|" + gatewayUrl;
        }

        /// <summary>The store already made for these settings, or null.</summary>
        public static IDataStore FindDataStore(DatabaseSettings settings, string gatewayUrl)
        {
            if (settings == null) return null;
            SimphonyDataStore store;
            lock (_stores) { return _stores.TryGetValue(Key(settings, gatewayUrl), out store) ? store : null; }
        }

        /// <summary>The store of these settings, made (and loaded from its file) on first use.</summary>
        public static IDataStore GetDataStore(DatabaseSettings settings, string gatewayUrl, bool uploadToMemory = true, bool createLocalDatabase = false)
        {
            lock (_stores)
            {
                SimphonyDataStore store;
                string key = Key(settings, gatewayUrl);
                if (!_stores.TryGetValue(key, out store))
                {
                    store = new SimphonyDataStore(settings.DataStoreFile) { UploadDataToMemory = uploadToMemory };
                    _stores.Add(key, store);
                }
                return store;
            }
        }

        /// <summary>Replaces the tables with those of a DataSet XML file (written with its schema, so columns keep their types).</summary>
        public void Load(string file)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(file, XmlReadMode.ReadSchema);
            lock (_tables)
            {
                _tables.Clear();
                foreach (DataTable t in ds.Tables)
                {
                    _tables[t.TableName] = new BinaryDataSet(t);
                    FileConstFinder.Register(t.TableName);
                }
            }
        }

        private BinaryDataSet Table(string fileName)
        {
            BinaryDataSet t;
            lock (_tables) { return _tables.TryGetValue(fileName, out t) ? t : null; }
        }

        /// <summary>Rows of the file that meet the filter and belong to the hierarchy or one of its ancestors (when given and the file has HierStrucID), ordered by the sort keys.</summary>
        private BinaryDataSet Select(string fileName, long hierStrucID, DataStoreFilter filter, List<string> sortKeys, int max)
        {
            BinaryDataSet table = Table(fileName);
            if (table == null) return EmptyBDS(fileName);
            int hierCol = table.GetColIndexByName("HierStrucID");
            Dictionary<long, int> ancestors = hierStrucID != 0 && hierCol >= 0 ? GetAncestorHierarchies(hierStrucID) : null;
            int[] keys = sortKeys == null ? new int[0] : sortKeys.Select(c => table.GetColIndexByName(c)).Where(i => i >= 0).ToArray();
            IEnumerable<object[]> rows = Enumerable.Range(0, table.Rows)
                .Where(r => filter == null || filter.Matches(table, r))
                .Where(r => ancestors == null || ancestors.ContainsKey(table.GetInt64(r, hierCol)))
                .Select(r => table.GetRow(r));
            if (keys.Length > 0)
            {
                IOrderedEnumerable<object[]> sorted = rows.OrderBy(row => row[keys[0]] as IComparable);
                foreach (int k in keys.Skip(1)) sorted = sorted.ThenBy(row => row[k] as IComparable);
                rows = sorted;
            }
            BinaryDataSet result = EmptyBDS(fileName);
            foreach (object[] row in rows.Take(max)) result.AddRow(row);
            return result;
        }

        public BinaryDataSet ReadOneRecord(string fileName, DataStoreFilter filter) { return Select(fileName, 0, filter, null, 1); }
        public BinaryDataSet ReadOneRecord(string fileName, long hierStrucID, DataStoreFilter filter) { return Select(fileName, hierStrucID, filter, null, 1); }
        public BinaryDataSet ReadOneRecord(string fileName, long hierStrucID, DataStoreFilter filter, List<string> sortKeys) { return Select(fileName, hierStrucID, filter, sortKeys, 1); }
        public BinaryDataSet ReadRecords(string fileName, DataStoreFilter filter) { return Select(fileName, 0, filter, null, int.MaxValue); }
        public BinaryDataSet ReadRecords(string fileName, long hierStrucID, DataStoreFilter filter, List<string> sortKeys) { return Select(fileName, hierStrucID, filter, sortKeys, int.MaxValue); }
        public BinaryDataSet ReadOneRecordDirect(string fileName, DataStoreFilter filter) { return Select(fileName, 0, filter, null, 1); }
        public BinaryDataSet ReadOneRecordDirect(string fileName, long hierStrucID, DataStoreFilter filter, List<string> sortKeys) { return Select(fileName, hierStrucID, filter, sortKeys, 1); }
        public BinaryDataSet ReadRecordsDirect(string fileName, DataStoreFilter filter) { return Select(fileName, 0, filter, null, int.MaxValue); }
        public BinaryDataSet ReadRecordsDirect(string fileName, long hierStrucID, DataStoreFilter filter, List<string> sortKeys) { return Select(fileName, hierStrucID, filter, sortKeys, int.MaxValue); }
        public BinaryDataSet ReadRecordsFromDb(string fileName, DataStoreFilter filter) { return Select(fileName, 0, filter, null, int.MaxValue); }
        public BinaryDataSet ReadRecordsFromDb(string fileName, long hierStrucID, DataStoreFilter filter, List<string> sortKeys) { return Select(fileName, hierStrucID, filter, sortKeys, int.MaxValue); }

        /// <summary>No rows, with the file's columns (none for an unknown file).</summary>
        public BinaryDataSet EmptyBDS(string fileName)
        {
            BinaryDataSet t = Table(fileName);
            if (t == null) return new BinaryDataSet(fileName, new string[0], new Type[0]);
            int[] cols = Enumerable.Range(0, t.Columns).ToArray();
            return new BinaryDataSet(t.TableName, cols.Select(t.GetColumnName).ToArray(), cols.Select(t.GetColumnType).ToArray());
        }

        public bool IsOffline { get; set; }
        public bool DontPingServerIfOffline { get; set; }
        public bool SkipUploadToMemory { get; set; }
        public bool UploadDataToMemory { get; set; }
        public List<long> RevenueCenterHierStrucIDList { get; set; }
        public bool HasErrors { get { lock (_errors) return _errors.Count > 0; } }
        public int PendingUpdateCount { get { lock (_pending) return _pending.Count; } }

        public event SubscribeProcessHandler OnReloadFile;
        public event DataStoreEffectivityChangeCallback EffectivityChangeCallback;

        private void RaiseReload(IList<KeyValuePair<long, string>> files)
        {
            SubscribeProcessHandler handler = OnReloadFile;
            if (handler == null || files.Count == 0) return;
            SubscribeFileEventArgs args = new SubscribeFileEventArgs();
            for (int i = 0; i < files.Count; i++)
                args.EventArgs.Add(new SubscribeFileEventArgsElement(files[i].Value, files[i].Key, files.Count, i));
            handler(this, args);
        }

        private List<KeyValuePair<long, string>> AllFiles()
        {
            lock (_tables) return _tables.Keys.Select(k => new KeyValuePair<long, string>(0, k)).ToList();
        }

        /// <summary>No server to download from: the file is made known (empty when the store has no such table).</summary>
        public void DownloadFile(string fileName, long hierStrucID, Dictionary<long, int> ancestors, bool doDownload, bool delete = false)
        {
            SyncFileStructure(fileName);
        }

        public void SyncFileStructure(string fileName)
        {
            FileConstFinder.Register(fileName);
        }

        /// <summary>The hierarchy (level 0) and its parents (V_HIERARCHY Parent1, Parent2, ... at levels 1, 2, ...).</summary>
        public Dictionary<long, int> GetAncestorHierarchies(long hierStrucID)
        {
            Dictionary<long, int> result = new Dictionary<long, int> { { hierStrucID, 0 } };
            BinaryDataSet h = Select("V_HIERARCHY", 0, new DataStoreFilter("HierStrucID", TypeCode.Int64, hierStrucID), null, 1);
            if (h.Rows == 0) return result;
            for (int level = 1; ; level++)
            {
                int col = h.GetColIndexByName("Parent" + level);
                if (col < 0) break;
                long parent = h.GetInt64(0, col);
                if (parent != 0 && !result.ContainsKey(parent)) result.Add(parent, level);
            }
            return result;
        }

        public long RvcToHierStrucID(int revCtrID)
        {
            BinaryDataSet h = Select("V_HIERARCHY", 0, new DataStoreFilter("RevCtrID", TypeCode.Int32, revCtrID), null, 1);
            return h.Rows == 0 ? 0 : h.GetInt64(0, "HierStrucID");
        }

        /// <summary>The top of the hierarchy: the V_HIERARCHY row without a parent.</summary>
        public long GetSuperEnterpriseHierStrucID()
        {
            BinaryDataSet h = Select("V_HIERARCHY", 0, new DataStoreFilter("Parent1", TypeCode.Int64, 0L), null, 1);
            return h.Rows == 0 ? 0 : h.GetInt64(0, "HierStrucID");
        }

        public void GetWorkstationProperty(int workstationID, bool doFullDownload, ref long propertyHierStrucID, ref int propertyID, ref string propertyGuid)
        {
            BinaryDataSet ws = Select("WORKSTATION", 0, new DataStoreFilter("WorkstationID", TypeCode.Int32, workstationID), null, 1);
            if (ws.Rows == 0) return;
            propertyID = ws.GetInt32(0, "PropertyID");
            int dbStatus = 0;
            GetPropertyGuid(propertyID, 0, ref propertyHierStrucID, ref dbStatus, ref propertyGuid);
        }

        public void GetServiceProperty(long serviceID, out long propertyHierStrucID, out int propertyID, out string propertyGuid, bool doDownload)
        {
            propertyHierStrucID = 0;
            propertyID = 0;
            propertyGuid = null;
            BinaryDataSet svc = Select("SERVICE", 0, new DataStoreFilter("ServiceID", TypeCode.Int64, serviceID), null, 1);
            if (svc.Rows == 0) return;
            BinaryDataSet prop = Select("PROPERTY", 0, new DataStoreFilter("HierStrucID", TypeCode.Int64, svc.GetInt64(0, "HierStrucID")), null, 1);
            if (prop.Rows == 0) return;
            propertyID = prop.GetInt32(0, "PropertyID");
            propertyHierStrucID = prop.GetInt64(0, "HierStrucID");
            propertyGuid = prop.GetString(0, "PropertyGuid");
        }

        public void GetPropertyGuid(int propertyID, int serviceID, ref long propertyHierStrucID, ref int dbStatus, ref string propertyGuid)
        {
            BinaryDataSet prop = Select("PROPERTY", 0, new DataStoreFilter("PropertyID", TypeCode.Int32, propertyID), null, 1);
            if (prop.Rows == 0) return;
            propertyHierStrucID = prop.GetInt64(0, "HierStrucID");
            propertyGuid = prop.GetString(0, "PropertyGuid");
        }

        /// <summary>The hierarchy view is V_HIERARCHY itself here.</summary>
        public void InitializeHierarchyViews(int workstationID, long hierStrucID, int serviceID, bool doFullDownload)
        {
            SyncFileStructure("V_HIERARCHY");
        }

        public void SwitchToFixedTableHierAnchors(Dictionary<string, List<long>> fileHierarchies)
        {
            foreach (string file in fileHierarchies.Keys) SyncFileStructure(file);
        }

        public SubscribeFileGroup CreateGroup(long hierStrucID) { return new SubscribeFileGroup(hierStrucID); }

        public void AddFileToGroup(SubscribeFileGroup group, string fileName) { group.Files.Add(fileName); }

        public void SubscribeGroup(SubscribeFileGroup group, bool doFullDownload)
        {
            foreach (string file in group.Files) DownloadFile(file, group.HierStrucID, null, doFullDownload);
        }

        public bool StartBatch() { return true; }

        /// <summary>The tables are in memory already; each file to upload is reported to the callback.</summary>
        public void FinishBatch(BatchArguments args)
        {
            mDescriptor = args.Descriptor;
            if (args.FilesToUploadToMemory == null || args.Callback == null) return;
            foreach (string file in args.FilesToUploadToMemory) args.Callback(file);
        }

        /// <summary>Effectivity (dated rows) is not evaluated by this store; nothing changes, so no callback is made.</summary>
        public void EnableEffectivity(bool enable, bool runNow)
        {
            EffectivityLog.Record(enable, runNow);
        }

        public void ReadDbVersions(out int tableSchemaVersion, out int softwareLocalVersion, out int tableDataVersion, out int serverSchemaVersion, out int serverDataVersion, out string checkTableSchemaErrors)
        {
            tableSchemaVersion = softwareLocalVersion = tableDataVersion = serverSchemaVersion = serverDataVersion = SchemaVersion;
            checkTableSchemaErrors = string.Empty;
        }

        public bool IsLocalDbOutDate() { return false; }

        public void ReloadDbWithTruncateData(bool syncWithRemoteVersion)
        {
            ReloadFromFile();
        }

        public void ReloadLocalDatabase(ref string actionName)
        {
            ReloadFromFile();
            RaiseReload(AllFiles());
        }

        private void ReloadFromFile()
        {
            if (!string.IsNullOrEmpty(_file) && File.Exists(_file)) Load(_file);
        }

        public void RunIncrementalUpdate(bool makeCallbacks, bool fullUpdate)
        {
            if (makeCallbacks) UploadChangesToMemoryAndMakeCallbacks();
        }

        public void RefreshInMemoryFile(string fileName)
        {
            RaiseReload(new[] { new KeyValuePair<long, string>(0, fileName) });
        }

        public void AddPendingUpdate(long hierStrucID, string fileName)
        {
            lock (_pending) _pending.Add(new KeyValuePair<long, string>(hierStrucID, fileName));
        }

        public bool HaveChangesToUpload() { return PendingUpdateCount > 0; }

        public void UploadChangesToMemoryAndMakeCallbacks()
        {
            List<KeyValuePair<long, string>> files;
            lock (_pending)
            {
                files = new List<KeyValuePair<long, string>>(_pending);
                _pending.Clear();
            }
            RaiseReload(files);
        }

        public bool IsFullDbDownloadCompleted(string paramCode)
        {
            lock (_completedDownloads) return _completedDownloads.Contains(paramCode);
        }

        public bool UpdateFullDbDownloadCompletedTrackingValue(string paramCode)
        {
            lock (_completedDownloads) _completedDownloads.Add(paramCode);
            return true;
        }

        /// <summary>Stores the blob in the CONTENT_DATA row of the ID.</summary>
        public void WriteContentData(long contentDataID, byte[] data)
        {
            BinaryDataSet t = Table("CONTENT_DATA");
            if (t == null) return;
            int idCol = t.GetColIndexByName("ContentDataID"), blobCol = t.GetColIndexByName("DataBlob");
            for (int r = 0; r < t.Rows; r++)
            {
                if (t.GetInt64(r, idCol) == contentDataID) t.GetRow(r)[blobCol] = data;
            }
        }

        public void AddError(string message) { lock (_errors) _errors.Add(new Exception(message)); }
        public Exception[] GetAllErrors() { lock (_errors) return _errors.ToArray(); }
        public void ClearAllErrors() { lock (_errors) _errors.Clear(); }
    }
}
