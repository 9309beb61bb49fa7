// Stand-in for the vendor's data-store interface: reads of configuration files (tables) as BinaryDataSets, subscriptions, batches, errors.
using System;
using System.Collections.Generic;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.DataStore
{
    public interface IDataStore
    {
        BinaryDataSet ReadOneRecord(string fileName, DataStoreFilter filter);
        BinaryDataSet ReadOneRecord(string fileName, long hierStrucID, DataStoreFilter filter);
        BinaryDataSet ReadOneRecord(string fileName, long hierStrucID, DataStoreFilter filter, List<string> sortKeys);
        BinaryDataSet ReadRecords(string fileName, DataStoreFilter filter);
        BinaryDataSet ReadRecords(string fileName, long hierStrucID, DataStoreFilter filter, List<string> sortKeys);
        BinaryDataSet ReadOneRecordDirect(string fileName, DataStoreFilter filter);
        BinaryDataSet ReadOneRecordDirect(string fileName, long hierStrucID, DataStoreFilter filter, List<string> sortKeys);
        BinaryDataSet ReadRecordsDirect(string fileName, DataStoreFilter filter);
        BinaryDataSet ReadRecordsDirect(string fileName, long hierStrucID, DataStoreFilter filter, List<string> sortKeys);
        BinaryDataSet ReadRecordsFromDb(string fileName, DataStoreFilter filter);
        BinaryDataSet ReadRecordsFromDb(string fileName, long hierStrucID, DataStoreFilter filter, List<string> sortKeys);
        BinaryDataSet EmptyBDS(string fileName);

        bool IsOffline { get; set; }
        bool DontPingServerIfOffline { get; set; }
        bool SkipUploadToMemory { get; set; }
        bool UploadDataToMemory { get; set; }
        List<long> RevenueCenterHierStrucIDList { get; set; }
        bool HasErrors { get; }
        int PendingUpdateCount { get; }

        event SubscribeProcessHandler OnReloadFile;
        event DataStoreEffectivityChangeCallback EffectivityChangeCallback;

        void DownloadFile(string fileName, long hierStrucID, Dictionary<long, int> ancestors, bool doDownload, bool delete = false);
        void SyncFileStructure(string fileName);
        Dictionary<long, int> GetAncestorHierarchies(long hierStrucID);
        long RvcToHierStrucID(int revCtrID);
        long GetSuperEnterpriseHierStrucID();
        void GetWorkstationProperty(int workstationID, bool doFullDownload, ref long propertyHierStrucID, ref int propertyID, ref string propertyGuid);
        void GetServiceProperty(long serviceID, out long propertyHierStrucID, out int propertyID, out string propertyGuid, bool doDownload);
        void GetPropertyGuid(int propertyID, int serviceID, ref long propertyHierStrucID, ref int dbStatus, ref string propertyGuid);
        void InitializeHierarchyViews(int workstationID, long hierStrucID, int serviceID, bool doFullDownload);
        void SwitchToFixedTableHierAnchors(Dictionary<string, List<long>> fileHierarchies);

        SubscribeFileGroup CreateGroup(long hierStrucID);
        void AddFileToGroup(SubscribeFileGroup group, string fileName);
        void SubscribeGroup(SubscribeFileGroup group, bool doFullDownload);

        bool StartBatch();
        void FinishBatch(BatchArguments args);
        void EnableEffectivity(bool enable, bool runNow);

        void ReadDbVersions(out int tableSchemaVersion, out int softwareLocalVersion, out int tableDataVersion, out int serverSchemaVersion, out int serverDataVersion, out string checkTableSchemaErrors);
        bool IsLocalDbOutDate();
        void ReloadDbWithTruncateData(bool syncWithRemoteVersion);
        void ReloadLocalDatabase(ref string actionName);
        void RunIncrementalUpdate(bool makeCallbacks, bool fullUpdate);
        void RefreshInMemoryFile(string fileName);
        void AddPendingUpdate(long hierStrucID, string fileName);
        bool HaveChangesToUpload();
        void UploadChangesToMemoryAndMakeCallbacks();
        bool IsFullDbDownloadCompleted(string paramCode);
        bool UpdateFullDbDownloadCompletedTrackingValue(string paramCode);
        void WriteContentData(long contentDataID, byte[] data);

        void AddError(string message);
        Exception[] GetAllErrors();
        void ClearAllErrors();
    }
}
