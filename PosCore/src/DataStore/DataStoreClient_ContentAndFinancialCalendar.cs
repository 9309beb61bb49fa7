/*
 * Reads content data, page content areas, application texts, extension applications, ancestor
 * hierarchies, currency conversions, KDS theme order devices and the financial calendar tables
 * through m_DbDataStore, turning BinaryDataSet rows into Db* record objects. Several readers check
 * the per-revenue-center object cache first and add newly built records with AddCachedObjectById,
 * so a repeated read can hand back the instance already built. The fast readers resolve column
 * positions by name from the first result set, keep them in shared index fields set under a lock,
 * and reuse them for every later row. The financial calendar readers follow the AllocateResult,
 * ProcessOperationSuccess or ProcessOperationException, ProcessOperationComplete sequence and mark
 * the type's cache complete after a read that did not throw. The rest reports cache sizes,
 * resolves whether the object cache is on, loads the enterprise option bits and forwards
 * workstation action and lock calls to the store's IStateData side.
 */
using Elmetor.DataStore;
using Elmetor.EGateway;
using Elmetor.Ops;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Text;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Elmetor.LES.MWS.Utils;
using SimphonyUtilities.Settings;
using Elmetor.LES.EGateway;
namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Returns the CONTENT_DATA row for contentDataID, or null when no row exists. A cache hit
        /// under (revCtrID, id) skips the database; a miss reads one record, fills a new
        /// DbContentData from it and caches it.
        /// </summary>
        public DbContentData FastReadContentDataByID(int revCtrID, DbKey.ContentDataID contentDataID)
        {
            // The cache is scoped by revCtrID, so the same content row read for two revenue
            // centers is built and cached once per revenue center.
            DbContentData result = FindCachedObjectById(typeof(DbContentData), revCtrID, contentDataID.Value) as DbContentData;
            if (result != null)
            {
                return result;
            }

            DataStoreFilter filter = new DataStoreFilter();
            List<string> uniqueColumns = new List<string>();

            // The id is filtered as Int64, matching the Int64 read of the ContentDataID column
            // below.
            filter.Add("ContentDataID", TypeCode.Int64, contentDataID.Value);

            BinaryDataSet bds = null;
            TimeActivity(delegate
            {
                bds = m_DbDataStore.ReadOneRecord("CONTENT_DATA", filter);
            }, "FastReadContentDataByID m_DbDataStore.ReadOneRecord {0}", contentDataID.Value);

            // A missing result set becomes an empty one, so the Rows check below fails and the
            // method returns the null left over from the cache miss.
            if (bds == null)
            {
                bds = m_DbDataStore.EmptyBDS("CONTENT_DATA");
            }

            if (bds.Rows > 0)
            {
                // Column positions are resolved once, from the first non-empty result, and reused
                // by every later call; this relies on CONTENT_DATA always returning the same
                // column layout.
                if (!ContentDataIndicesValid)
                {
                    PopulateContentDataIndexes(bds);
                }

                object[] rowObj = null;
                TimeActivity(delegate
                {
                    // Only row 0 is read; the filter on ContentDataID is expected to match at most
                    // one row.
                    rowObj = bds.GetRow(0);
                }, "FastReadContentDataByID bds.GetRow( 0 )");

                result = new DbContentData();

                result.ContentDataID = new DbKey.ContentDataID(
                            bds.FastGetInt64(rowObj, ContentData_ContentDataID_Index));
                result.DataBlob = bds.FastGetBytes(rowObj, ContentData_DataBlob_Index);
                result.Source = bds.FastGetString(rowObj, ContentData_Source_Index);
                result.FileNameOrigin = bds.FastGetString(rowObj, ContentData_FileNameOrigin_Index);
                result.ContentTypeID = bds.FastGetInt32(rowObj, ContentData_ContentTypeID_Index);
                result.HierStrucID = new DbKey.HierStrucID(
                            bds.FastGetInt64(rowObj, ContentData_HierStrucID_Index));
                result.WriteToDiskFileName = bds.FastGetString(rowObj, ContentData_WriteToDiskFileName_Index);
                result.Configuration = bds.FastGetString(rowObj, ContentData_Configuration_Index);
                result.Target = bds.FastGetString(rowObj, ContentData_Target_Index);

                TimeActivity(delegate
                {
                    // Cached under the id read from the row rather than the argument; with the
                    // ContentDataID filter these are the same value.
                    AddCachedObjectById(typeof(DbContentData), revCtrID, result.ContentDataID.Value, result);
                }, "FastReadContentDataByID AddCachedObjectById");

            }

            return result;
        }

        /// <summary>
        /// Looks up each CONTENT_DATA column position by name and then sets
        /// ContentDataIndicesValid, so a caller that sees the flag true finds all nine index fields
        /// already filled.
        /// </summary>
        private void PopulateContentDataIndexes(BinaryDataSet bds)
        {
            lock (this)
            {
                ContentData_ContentDataID_Index = bds.GetColIndexByName("ContentDataID");
                ContentData_DataBlob_Index = bds.GetColIndexByName("DataBlob");
                ContentData_Source_Index = bds.GetColIndexByName("Source");
                ContentData_FileNameOrigin_Index = bds.GetColIndexByName("FileNameOrigin");
                ContentData_ContentTypeID_Index = bds.GetColIndexByName("ContentTypeID");
                ContentData_HierStrucID_Index = bds.GetColIndexByName("HierStrucID");
                ContentData_WriteToDiskFileName_Index = bds.GetColIndexByName("WriteToDiskFileName");
                ContentData_Configuration_Index = bds.GetColIndexByName("Configuration");
                ContentData_Target_Index = bds.GetColIndexByName("Target");

                ContentDataIndicesValid = true;
            }
        }

        /// <summary>
        /// Runs the action synchronously on the calling thread; callers wrap a step in it together
        /// with a format string and arguments that label the step.
        /// </summary>
        private void TimeActivity(Action action, String fmt, params object[] args)
        {
            action();
        }
        /// <summary>
        /// Returns the page content areas of one page whose content data exists and is compatible
        /// with the current platform. Each row's content is loaded through FastReadContentDataByID,
        /// so content shared by several areas comes from the cache after the first read.
        /// </summary>
        public List<DbPageContentArea> FastReadPageContentAreasByPageID(
            int revCtrID,
            DbKey.PageID pageID)
        {
            DataStoreFilter filter = new DataStoreFilter();
            List<string> uniqueColumns = new List<string>();

            // DynamicAreaKey is passed to ReadRecords as the unique column list for this read.
            uniqueColumns.Add("DynamicAreaKey");
            filter.Add("PageID", TypeCode.Int32, pageID.Value);
            // The read is scoped to the hierarchy node mapped from the revenue center, not to the
            // revenue center id itself.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            BinaryDataSet bds = null;
            TimeActivity(delegate
            {
                bds = m_DbDataStore.ReadRecords("PAGE_CONTENT_AREA", hierStrucID, filter, uniqueColumns);
            }, "FastReadPageContentAreasByPageID m_DbDataStore.ReadRecords {0}",
                pageID.Value);

            // As with content data, PAGE_CONTENT_AREA column positions are taken from this first
            // result set and kept for later calls.
            if (!PageContentAreaIndicesValid)
            {
                PopulatePageContentAreaIndexes(bds);
            }

            List<DbPageContentArea> pageContentAreaList
                        = new List<DbPageContentArea>();

            for (int row = 0; row < bds.Rows; ++row)
            {
                object[] rowObj = null;
                TimeActivity(delegate
                {
                    rowObj = bds.GetRow(row);
                }, "FastReadPageContentAreasByPageID bds.GetRow( {0} )", row);

                DbPageContentArea record = new DbPageContentArea();

                record.PageContentAreaID = new DbKey.PageContentAreaID(
                        bds.FastGetInt32(rowObj, PageContentArea_PageContentAreaID_Index));
                record.DynamicAreaKey = bds.FastGetString(rowObj, PageContentArea_DynamicAreaKey_Index);
                record.ContentDataID = new DbKey.ContentDataID(
                        bds.FastGetInt64(rowObj, PageContentArea_ContentDataID_Index));
                record.HierStrucID = new DbKey.HierStrucID(
                        bds.FastGetInt64(rowObj, PageContentArea_HierStrucID_Index));
                record.PageID = new DbKey.PageID(
                        bds.FastGetInt32(rowObj, PageContentArea_PageID_Index));
                record.Description.Initialize(this, bds.FastGetInt64(rowObj, PageContentArea_Description_Index));
                record.ChangeSetObjNum =
                    bds.FastGetInt32(rowObj, PageContentArea_ChangeSetObjNum_Index);

                // A missing row gives null here, which the check below treats as an area to drop.
                record.ContentData = FastReadContentDataByID(revCtrID, record.ContentDataID);

                // Areas whose content is absent or not compatible with the current platform are
                // neither cached nor returned, so the list can be shorter than bds.Rows; for
                // example 3 rows with one incompatible content give a list of 2.
                if (record.ContentData != null
                     && record.ContentData.IsCurrentPlatformCompatible)
                {
                    TimeActivity(delegate
                    {
                        AddCachedObjectById(typeof(DbPageContentArea), revCtrID, record.PageContentAreaID.Value, record);
                    }, "FastReadPageContentAreasByPageID AddCachedObjectById");

                    pageContentAreaList.Add(record);
                }
            }

            return pageContentAreaList;
        }
        /// <summary>
        /// Fills the PAGE_CONTENT_AREA column index fields under the lock and sets
        /// PageContentAreaIndicesValid last, after all seven are assigned.
        /// </summary>
        private void PopulatePageContentAreaIndexes(BinaryDataSet bds)
        {
            lock (this)
            {
                PageContentArea_PageContentAreaID_Index = bds.GetColIndexByName("PageContentAreaID");
                PageContentArea_DynamicAreaKey_Index = bds.GetColIndexByName("DynamicAreaKey");
                PageContentArea_ContentDataID_Index = bds.GetColIndexByName("ContentDataID");
                PageContentArea_HierStrucID_Index = bds.GetColIndexByName("HierStrucID");
                PageContentArea_PageID_Index = bds.GetColIndexByName("PageID");
                PageContentArea_Description_Index = bds.GetColIndexByName("Description");
                PageContentArea_ChangeSetObjNum_Index = bds.GetColIndexByName("ChangeSetObjNum");

                PageContentAreaIndicesValid = true;
            }
        }
        /// <summary>
        /// Builds a "revenue center:id" key; for example revCtrID 12 and id 345 give "12:345".
        /// </summary>
        private static string FormatRvcKey(int revCtrID, long id)
        {
            return string.Format("{0}:{1}", revCtrID, id);
        }

        /// <summary>
        /// Hands the bytes to the underlying store under the given id; when no store is attached
        /// the call does nothing.
        /// </summary>
        public void WriteContentData(Elmetor.PosCore.DataStore.DbRecords.DbKey.ContentDataID contentDataID, byte[] contentData)
        {
            if (m_DbDataStore != null)
            {
                m_DbDataStore.WriteContentData(contentDataID.Value, contentData);
            }
        }

        /// <summary>
        /// Looks up application text by revenue center, application key and text key, trying the
        /// positive cache, then a cached failure marker, and only then the full read.
        /// </summary>
        public Elmetor.PosCore.DataStore.DbRecords.DbApplicationText ReadAppTextByName(int revCtrID, byte applicationKey, String textKey)
        {
            StringBuilder sb = new StringBuilder(50);

            // The key is the three values run together without separators; for example revCtrID 5,
            // applicationKey 1 and textKey "TITLE" give "51TITLE".
            sb.AppendFormat("{0}{1}{2}", revCtrID, applicationKey, textKey);
            DbApplicationText result = FindCachedObjectByKey(typeof(DbApplicationText), revCtrID, sb.ToString()) as DbApplicationText;
            if (result != null)
            {
                return result;
            }

            // The failure marker key is the same key with "FAILED" appended, such as
            // "51TITLEFAILED"; a DbNullRecord cached there means an earlier lookup found nothing.
            sb.Append("FAILED");
            DbNullRecord deletedRecord = FindCachedObjectByKey(typeof(DbNullRecord), revCtrID, sb.ToString()) as DbNullRecord;
            if (deletedRecord != null)
            {
                // Returning null here avoids repeating a read that has already failed for this
                // key.
                return null;
            }

            return ReadApplicationTextByName(revCtrID, applicationKey, textKey);
        }

        /// <summary>
        /// Reads every extension application and then collapses duplicate content entries in each
        /// one, so callers see at most one content per ZoneableKey.
        /// </summary>
        public List<DbExtensionApplication> ReadAllExtensionApplications(int revCtrID)
        {
            List<DbExtensionApplication> appList = ReadAllExtensionApplicationsRaw(revCtrID);
            foreach (DbExtensionApplication app in appList)
            {
                PostProcessExtApp(revCtrID, app);
            }
            return appList;
        }

        public DbExtensionApplication ReadExtensionApplicationByName(int revCtrID, string name)
        {
            // A null result passes through unchanged because PostProcessExtApp returns early on
            // null.
            DbExtensionApplication app = ReadExtensionApplicationByNameRaw(revCtrID, name);
            PostProcessExtApp(revCtrID, app);
            return app;
        }

        /// <summary>
        /// Rebuilds extApp.ContentList so each ZoneableKey appears once. Keys with a single entry
        /// keep that entry; keys with several are replaced by the single content returned by
        /// ReadExtensionApplicationContentByKey for that key and application.
        /// </summary>
        private void PostProcessExtApp(int revCtrID, DbExtensionApplication extApp)
        {
            if (extApp == null)
            {
                return;
            }
            // Look for duplicate contents with the same key value
            Dictionary<string, List<DbExtensionApplicationContent>> tempDict = new Dictionary<string, List<DbExtensionApplicationContent>>();
            // Groups contents by ZoneableKey; for keys A, B, A the groups are A with two entries
            // and B with one.
            foreach (DbExtensionApplicationContent content in extApp.ContentList)
            {
                if (!tempDict.ContainsKey(content.ZoneableKey))
                {
                    tempDict[content.ZoneableKey] = new List<DbExtensionApplicationContent>();
                }
                tempDict[content.ZoneableKey].Add(content);
            }
            // The list is cleared and refilled from the groups, so its order follows the
            // dictionary's enumeration of keys rather than the original list order.
            extApp.ContentList.Clear();
            foreach (List<DbExtensionApplicationContent> contentList in tempDict.Values)
            {
                if (contentList.Count == 1)
                {
                    extApp.ContentList.Add(contentList[0]);
                }
                else
                {
                    // For key A in the example above, one read replaces both A entries; what is
                    // added is whatever that read returns, including null.
                    DbExtensionApplicationContent cont = ReadExtensionApplicationContentByKey(revCtrID, contentList[0].ZoneableKey, extApp.ExtensionApplicationID);
                    extApp.ContentList.Add(cont);
                }
            }
        }

        /// <summary>
        /// Returns the ancestor hierarchy ids of the revenue center's hierarchy node as one flat
        /// list, ordered by ascending level.
        /// </summary>
        public IList<long> GetAncestors(int revCtrID)
        {
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            SortedDictionary<int, List<long>> hierarchiesByLevel =
                GetSortedAncestorHierarchies( hierStrucID );

            List<long> newList = new List<long>();
            // SortedDictionary enumerates levels in ascending order, so lower levels come first;
            // within a level the ids keep the order they were grouped in.
            foreach (List<long> elem in hierarchiesByLevel.Values)
            {
                foreach (long val in elem)
                {
                    newList.Add(val);
                }
            }

            return newList;
        }

         /// <summary>
         /// Groups the store's id-to-level map by level. For example {100: 2, 200: 1, 300: 2}
         /// becomes {1: [200], 2: [100, 300]}, which GetAncestors flattens to [200, 100, 300].
         /// </summary>
         internal SortedDictionary<int, List<long>> GetSortedAncestorHierarchies(long hierStrucID)
         {
             Dictionary<long, int> hierarchyToLevelMap = m_DbDataStore.GetAncestorHierarchies( hierStrucID );

             SortedDictionary<int, List<long>> sortedHierStrucIDXLevelMap =
                 new SortedDictionary<int, List<long>>();

             foreach ( long key in hierarchyToLevelMap.Keys )
             {
                 int level = hierarchyToLevelMap[key];
                 if ( !sortedHierStrucIDXLevelMap.ContainsKey( level ) )
                 {
                     sortedHierStrucIDXLevelMap.Add( level, new List<long>() );
                 }
                 sortedHierStrucIDXLevelMap[level].Add( key );
             }
             return sortedHierStrucIDXLevelMap;
         }

         /// <summary>
         /// Builds a text report of cache sizes under _StateLock: a total line first, followed by
         /// one line for the cache setting and one per cache.
         /// </summary>
         public String GetState()
         {
             lock (_StateLock)
             {
                 StringBuilder sb = new StringBuilder();

                 int totalObjectsInCache = 0;
                 // The first detail line reports m_EnableDbCache; reading that property can
                 // resolve and log the setting if it has not been read yet.
                 sb.AppendFormat( PosCoreTransText.Text.GetString( PosCoreText.EDataStoreClientErrorsIds.GetStateFormattedInfo0 ), m_EnableDbCache );

                 // Each count includes the outer keys as well as the inner entries, so the total
                 // counts buckets as well as cached objects.
                 int cacheCount = CountNestedDictDict<CacheRecordType, long, DbRecordBase>( _dbIDCache );
                 totalObjectsInCache += cacheCount;
                 sb.AppendFormat( PosCoreTransText.Text.GetString( PosCoreText.EDataStoreClientErrorsIds.GetStateFormattedInfo1 ), cacheCount);

                 cacheCount = CountNestedDictDict<CacheRecordType, int, DbRecordBase>( _dbObjectNumCache );
                 totalObjectsInCache += cacheCount;
                 sb.AppendFormat( PosCoreTransText.Text.GetString( PosCoreText.EDataStoreClientErrorsIds.GetStateFormattedInfo2 ), cacheCount);

                 cacheCount = CountNestedDictDict<CacheRecordType, string, DbRecordBase>( _dbKeyCache );
                 totalObjectsInCache += cacheCount;
                 sb.AppendFormat( PosCoreTransText.Text.GetString( PosCoreText.EDataStoreClientErrorsIds.GetStateFormattedInfo3 ), cacheCount);

                 cacheCount = CountNestedDictList<string, DbMenuItemDefinition>( _MasterDefsCache );
                 totalObjectsInCache += cacheCount;
                 sb.AppendFormat( PosCoreTransText.Text.GetString( PosCoreText.EDataStoreClientErrorsIds.GetStateFormattedInfo4 ), cacheCount);

                 cacheCount = CountNestedDictList<string, DbMenuItemPrice>( _DefsPriceCache );
                 totalObjectsInCache += cacheCount;
                 sb.AppendFormat( PosCoreTransText.Text.GetString( PosCoreText.EDataStoreClientErrorsIds.GetStateFormattedInfo5 ), cacheCount);

                 cacheCount = CountNestedDictList<string, DbScreenLookup>( _SluCache );
                 totalObjectsInCache += cacheCount;
                 sb.AppendFormat( PosCoreTransText.Text.GetString( PosCoreText.EDataStoreClientErrorsIds.GetStateFormattedInfo6 ), cacheCount);

                 cacheCount = CountNestedDictList<string, DbRequiredCondiment>( _ReqCondByMiClassCache );
                 totalObjectsInCache += cacheCount;
                 sb.AppendFormat( PosCoreTransText.Text.GetString( PosCoreText.EDataStoreClientErrorsIds.GetStateFormattedInfo7 ), cacheCount);

                 // This map is counted by entries only, since it has no nested level.
                 cacheCount = _MasterIDToObjNum.Count;
                 totalObjectsInCache += cacheCount;
                 sb.AppendFormat( PosCoreTransText.Text.GetString( PosCoreText.EDataStoreClientErrorsIds.GetStateFormattedInfo8 ), cacheCount);

                 // The total is formatted first and the per-cache lines are appended after it, so
                 // the report starts with the sum.
                 StringBuilder state = new StringBuilder();

                 state.AppendFormat( PosCoreTransText.Text.GetString( PosCoreText.EDataStoreClientErrorsIds.GetStateFormattedInfo9 ), totalObjectsInCache );

                 // The collected detail text is passed to AppendFormat as the format string with
                 // no arguments.
                 state.AppendFormat( sb.ToString() );

                 return state.ToString();
            }
         }

         internal string GetEffectivityRuntimeHistory()
         {
             return EffectivityLog.RuntimeHistory;
         }

         internal string GetEffectivityDetail()
         {
             return EffectivityLog.EffectivityDetail;
         }

       /// <summary>
       /// Throws a plain Exception whose message is fmt formatted with args.
       /// </summary>
       private void ThrowReadRecordMismatch( string fmt, params object[] args )
         {
             throw new Exception( String.Format( fmt, args ) );
         }

         /// <summary>
         /// Returns the number of outer keys plus all inner entries; an outer map with two keys
         /// holding 3 and 4 entries gives 2 + 3 + 4 = 9, and an empty map gives 0.
         /// </summary>
         private int CountNestedDictDict<X, Y, Z>( Dictionary<X, Dictionary<Y, Z>> dict )
         {
             int toRet = dict.Count;
             foreach ( KeyValuePair<X, Dictionary<Y, Z>> kvp in dict )
             {
                 toRet += kvp.Value.Count;
             }
             return toRet;
         }

         /// <summary>
         /// Same counting as CountNestedDictDict for dictionaries of lists: outer keys plus the
         /// length of every list.
         /// </summary>
         private int CountNestedDictList<X, Y>( Dictionary<X, List<Y>> dict )
         {
             int toRet = dict.Count;
             foreach ( KeyValuePair<X, List<Y>> kvp in dict )
             {
                 toRet += kvp.Value.Count;
             }
             return toRet;
         }

         public List<DbKey.RevCtrID> RvcIdList
         {
             get
             {
                 return mRvcIdList;
             }
         }

         public DateTime LastDbStringUpdate
         {
             get
             {
                 return _lastDbStringUpdate;
             }
         }

         public Object UnderlyingDataStore
         {
             get
             {
                 return m_DbDataStore;
             }
         }

         public bool EnableLiveDatabaseReads
         {
             get
             {
                 return _LiveDatabaseReads;
             }
         }

         /// <summary>
         /// Disable the C# short-term cache
         /// </summary>
         internal void DisableCache()
         {
             // Goes through the m_EnableDbCache setter, which logs when this changes the stored
             // value or sets it for the first time.
             m_EnableDbCache = false;
         }

         /// <summary>
         /// Resolves once whether the object cache is enabled and keeps the answer in
         /// m_EnableDbCacheSetting; later reads return the stored value without consulting settings
         /// again.
         /// </summary>
         private bool m_EnableDbCache
         {
             get
             {
                 if (!m_EnableDbCacheSetting.HasValue)
                 {
                     DatabaseSettings.DatabaseAlias alias = mDataStoreDbSettings.GetAlias();
                     // Without an override the cache is on only when the database alias equals the
                     // enum value 3.
                     bool enabled = alias == (DatabaseSettings.DatabaseAlias)3;
                     // The override key ends with the alias name, so each alias can be switched on
                     // its own.
                     string settingKey = string.Format("Debug.EnableDbCache.{0}", alias);
                     // A null from the string lookup means the key is absent, and the default from
                     // the alias is kept and logged as the default.
                     if (Elmetor.LES.MWS.Utils.AppSettings.GetInstance().GetValue(settingKey, (string)null) == null)
                     {
                         LogAlways("Object Cache: {0}: {1} by default",
                             alias, GetEnabledText(enabled));
                     }
                     else
                     {
                         // When the key is present, its value read as a bool decides the setting,
                         // with false as the fallback, and the key name is logged.
                         enabled = Elmetor.LES.MWS.Utils.AppSettings.GetInstance().GetValue(settingKey, false);
                         LogAlways("Object Cache: {0}: {1} in app settings: {2}",
                             alias, GetEnabledText(enabled), settingKey);
                     }
                     m_EnableDbCacheSetting = enabled;
                 }
                 return m_EnableDbCacheSetting.Value;
             }
             set
             {
                 // Logs only on the first assignment or a real change, but the value is stored in
                 // every case.
                 if ((!m_EnableDbCacheSetting.HasValue) || (m_EnableDbCacheSetting.Value != value))
                 {
                     if (mDataStoreDbSettings != null)
                     {
                         LogAlways("Object Cache: programmatically set in setter: {0} {1}",
                             value, mDataStoreDbSettings.GetAlias());
                     }
                     else
                     {
                         LogAlways("Object Cache: programmatically set in setter: {0}",
                             value);
                     }
                 }
                 m_EnableDbCacheSetting = value;
             }
         }

         private static string GetEnabledText( bool enabled )
         {
             if ( enabled )
                 return "enabled";

             return "disabled";
         }

         /// <summary>
         /// Finds the enterprise hierarchy node and loads its OptionBits into
         /// _enterpriseOptionBits. Any failure is logged at ERROR level and rethrown to the caller.
         /// </summary>
         public void ReadEnterpriseOptionBits()
         {
             try
             {
                 long enterpriseHierStrucID = 0;

                 // The null filter is cast so the overload taking a DataStoreFilter is chosen; the
                 // whole V_HIERARCHY view is read.
                 BinaryDataSet bdsHierarchies =
                     m_DbDataStore.ReadRecords( "V_HIERARCHY",
                                 (DataStoreFilter) null );

                 for ( int row = 0; row < bdsHierarchies.Rows; ++row )
                 {
                     // A row with Parent1 of 0 is taken as the enterprise node; if several rows
                     // qualify, the last one scanned wins.
                     if ( bdsHierarchies.GetInt64( row, "Parent1" ) == 0 )
                     {
                         enterpriseHierStrucID = bdsHierarchies.GetInt64( row, "HierStrucID" );
                     }
                 }

                 // When no such row is found, nothing more is read and _enterpriseOptionBits keeps
                 // its previous value.
                 if ( enterpriseHierStrucID != 0 )
                 {
                     DataStoreFilter filter = new DataStoreFilter( "HierStrucID", System.TypeCode.Int64, enterpriseHierStrucID );

                     // The parameter row is read with ReadRecordsFromDb rather than ReadRecords.
                     BinaryDataSet bds = m_DbDataStore.ReadRecordsFromDb( "HIERARCHY_PARAMETER", filter );

                     // Exactly one parameter row is required; no result set and a row count other
                     // than one each raise their own ApplicationException, the latter carrying the
                     // count.
                     if (( bds != null ) && ( bds.Rows == 1 ))
                     {
                         _enterpriseOptionBits = bds.GetString( 0, "OptionBits" );
                     }
                     else
                     {
                         throw new ApplicationException((bds == null) ? PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.ReadEnterpriseOptionsFailure0) :
                             string.Format(PosCoreTransText.Text.GetString(PosCoreText.EDataStoreClientErrorsIds.ReadEnterpriseOptionsFailure1), bds.Rows.ToString()));
                     }
                 }
             }
             catch ( Exception ex )
             {
                 LogUtils.Log( ELogLevel.ERROR, ex.Message );
                 // throw; rethrows the same exception object with its original stack trace after
                 // logging.
                 throw;
             }
         }

         public bool IsClientAuthenticationDisabled
         {
             get
             {
                 // Always reports that client authentication is enabled.
                 return false;
             }
         }

         /// <summary>
         /// Returns the first conversion linking the two currencies in either direction, or null
         /// when none does.
         /// </summary>
         public DbCurrencyConversion ReadCurrencyConversion(DbKey.CurrencyID currency1, DbKey.CurrencyID currency2)
         {
             foreach (DbCurrencyConversion element in ReadAllCurrencyConversions())
             {
                 // A record stored as currency2 to currency1 also matches, so callers must check
                 // CurrencyID on the result to know which way the rate runs.
                 if ((element.CurrencyID == currency1 && element.DestCurrencyID == currency2) || (element.CurrencyID == currency2 && element.DestCurrencyID == currency1))
                 {
                     return element;
                 }
             }
             return null;
         }

         /// <summary>
         /// Returns the first KDS theme workstation order device matching both the workstation and
         /// the theme, or null when none matches.
         /// </summary>
         public DbKdsThemeWsOrderDevice ReadKdsThemeWsOrderDevice(DbKey.WorkstationID workstationID,DbKey.KdsThemeID kdsThemeID)
         {
             foreach (DbKdsThemeWsOrderDevice element in ReadAllKdsThemeWsOrderDevice())
             {
                 if (element.KdsThemeID == kdsThemeID && element.WorkstationID == workstationID)
                 {
                     return element;
                 }
             }
             return null;
         }

        private void DsAccessorsDebug(string templateName, string dbRecordType, string functionName)
         {
         }

         private void LogDsCall( String functionName, long ms )
         {
         }

     /// <summary>
     /// Fetches the pending actions for a workstation and notification type, accepts each one in
     /// the store, then returns the same dictionary.
     /// </summary>
     public Dictionary<short, string> GetWorkstationActions(int workstationID, short notificationType)
     {

         // The store must implement IStateData; the cast throws InvalidCastException otherwise.
         Dictionary<short, string> workstationActions = ((IStateData)m_DbDataStore).GetWorkstationActions(workstationID, notificationType);
         // Every returned action is accepted before the caller receives it, so it is acknowledged
         // even if the caller then fails to act on it.
         foreach (KeyValuePair<short, string> kvp in workstationActions)
         {
             ((IStateData)m_DbDataStore).AcceptWorkstationActions(workstationID, kvp.Key, kvp.Value);
         }
         return workstationActions;
     }

     /// <summary>
     /// Passes the lock or unlock request for the listed revenue centers straight to the store's
     /// IStateData side.
     /// </summary>
     public void UpdateLockUnlockStatus(int workstationId, System.Collections.Generic.List<string> rvcIds, bool isLocked,
                QueryIndex queryIndex)
     {
         ((IStateData)m_DbDataStore).UpdateLockUnlockStatus(workstationId, rvcIds, isLocked, queryIndex);
     }

     /// <summary>
     /// Asks the store whether the workstation is locked for the given revenue center.
     /// </summary>
     public bool CheckLockUnlockStatus(int wksId, int rvcId, QueryIndex queryIndex)
     {
         return ((IStateData)m_DbDataStore).CheckWorkstationLockStatus(wksId, rvcId, queryIndex);
     }

         /// <summary>
         /// Reports 0 when no database settings are loaded; otherwise ClientDbState computes the
         /// state from them.
         /// </summary>
         public int GetDbState()
         {
             if (DbSettings == null)
                 return 0;
             return ClientDbState.GetDbState(DbSettings);
         }

         /// <summary>
         /// Returns every FINANCIAL_CALENDAR record. An installed interceptor answers instead of
         /// the store; a non-null list from ReadAllRecords is returned next; otherwise the table is
         /// read and each row is taken from the cache or built and cached.
         /// </summary>
         public List<Elmetor.PosCore.DataStore.DbRecords.DbFinancialCalendar> ReadAllFinancialCalendar()
        {
            if (ReadAllFinancialCalendarInterceptor != null)
            {
                return ReadAllFinancialCalendarInterceptor();
            }

            // A default-constructed RevCtrID scopes the cache for this table, so it is shared
            // rather than held per revenue center.
            DbKey.RevCtrID revCtrID = new DbKey.RevCtrID();
            List<DbRecordBase> icList = ReadAllRecords(typeof(DbFinancialCalendar), revCtrID.Value);
            if (icList != null)
            {
                List<DbFinancialCalendar> newList = new List<DbFinancialCalendar>(icList.Count);
                foreach (DbRecordBase rec in icList)
                {
                    // Each element is cast with as, so an element of another record type shows up
                    // as null in the returned list.
                    newList.Add(rec as DbFinancialCalendar);
                }
                return newList;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbFinancialCalendar;
            result.Function = "ReadAllFinancialCalendar";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> uniqueColumns = new List<string>();

            HierStrucID hierStrucID = new HierStrucID(m_PropertyHierStrucID);

            // LogAccessor runs only when accessor logging is turned on.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<Elmetor.PosCore.DataStore.DbRecords.DbFinancialCalendar> recordList = new List<Elmetor.PosCore.DataStore.DbRecords.DbFinancialCalendar>();

            try
            {
                BinaryDataSet bds = null;
                
                    // Live reads go through ReadRecordsDirect; otherwise ReadRecords is used.
                    if (_LiveDatabaseReads)
                        bds = m_DbDataStore.ReadRecordsDirect("FINANCIAL_CALENDAR", filter);
                    else
                        bds = m_DbDataStore.ReadRecords("FINANCIAL_CALENDAR", filter);
                // A null result is replaced by an empty set, which gives an empty list and still
                // counts as a successful read.
                if (bds == null)
                {
                   
                    bds = m_DbDataStore.EmptyBDS("FINANCIAL_CALENDAR");

                }
            
                // The id column position is looked up once per call and used for every row.
                int finCalendarIDIndex = bds.GetColIndexByName("FinCalendarID");

                for (int row = 0; row < bds.Rows; row++)
                {
                    long id = bds.GetInt64(row, finCalendarIDIndex);
                    // A record already cached under this id is reused rather than rebuilt, so
                    // callers share that instance.
                    DbFinancialCalendar record = FindCachedObjectById(typeof(DbFinancialCalendar), revCtrID.Value, id) as DbFinancialCalendar;
                    if (record != null)
                    {
                        recordList.Add(record);
                        continue;
                    }
                    // Only uncached rows are turned into raw records and wrapped by
                    // DbFinancialCalendar.Create before being cached under the row id.
                    FINANCIAL_CALENDAR rawRecord = new FINANCIAL_CALENDAR(bds, row);
                    record = DbFinancialCalendar.Create(this, rawRecord.FinCalendarID, rawRecord);
                    recordList.Add(record);
                    AddCachedObjectById(typeof(DbFinancialCalendar), revCtrID.Value, id, record);
                }

                ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                // On failure the records built so far are returned and the cache is not marked
                // complete, so a later call reads the table again.
                ProcessOperationException(result, exception);
                return recordList;
            }
            finally
            {
                // Runs on both paths, including the early return from the catch block.
                ProcessOperationComplete(result);
            }

            // Marked complete only after a read that did not throw; the catch above returns early.
            SetCacheComplete(typeof(DbFinancialCalendar), revCtrID.Value);
        return recordList;
        }

         /// <summary>
         /// Same flow as ReadAllFinancialCalendar, applied to FINANCIAL_CALENDAR_HIST: interceptor
         /// first, then ReadAllRecords, then a table read whose rows come from the cache or are
         /// built, cached under FinCalendarHistID and returned.
         /// </summary>
         public List<Elmetor.PosCore.DataStore.DbRecords.DbFinancialCalendarHist> ReadAllFinancialCalendarHist()
        {
            if (ReadAllFinancialCalendarHistInterceptor != null)
            {
                return ReadAllFinancialCalendarHistInterceptor();
            }

            DbKey.RevCtrID revCtrID = new DbKey.RevCtrID();
            List<DbRecordBase> icList = ReadAllRecords(typeof(DbFinancialCalendarHist), revCtrID.Value);
            if (icList != null)
            {
                List<DbFinancialCalendarHist> newList = new List<DbFinancialCalendarHist>(icList.Count);
                foreach (DbRecordBase rec in icList)
                {
                    newList.Add(rec as DbFinancialCalendarHist);
                }
                return newList;
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbFinancialCalendarHist;
            result.Function = "ReadAllFinancialCalendarHist";
            DataStoreFilter filter = new DataStoreFilter();
            List<String> uniqueColumns = new List<string>();

            HierStrucID hierStrucID = new HierStrucID(m_PropertyHierStrucID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }

            List<Elmetor.PosCore.DataStore.DbRecords.DbFinancialCalendarHist> recordList = new List<Elmetor.PosCore.DataStore.DbRecords.DbFinancialCalendarHist>();

            try
            {
                BinaryDataSet bds = null;
                
                    if (_LiveDatabaseReads)
                        bds = m_DbDataStore.ReadRecordsDirect("FINANCIAL_CALENDAR_HIST", filter);
                    else
                        bds = m_DbDataStore.ReadRecords("FINANCIAL_CALENDAR_HIST", filter);
                // As above, a null result becomes an empty set, so the method returns an empty
                // list and still marks the cache complete.
                if (bds == null)
                {
                   
                    bds = m_DbDataStore.EmptyBDS("FINANCIAL_CALENDAR_HIST");

                }
            
                int finCalendarHistIDIndex = bds.GetColIndexByName("FinCalendarHistID");

                for (int row = 0; row < bds.Rows; row++)
                {
                    // Rows are keyed by FinCalendarHistID in the cache, so a history record read
                    // earlier is returned as the same instance.
                    long id = bds.GetInt64(row, finCalendarHistIDIndex);
                    DbFinancialCalendarHist record = FindCachedObjectById(typeof(DbFinancialCalendarHist), revCtrID.Value, id) as DbFinancialCalendarHist;
                    if (record != null)
                    {
                        recordList.Add(record);
                        continue;
                    }
                    FINANCIAL_CALENDAR_HIST rawRecord = new FINANCIAL_CALENDAR_HIST(bds, row);
                    record = DbFinancialCalendarHist.Create(this, rawRecord.FinCalendarHistID, rawRecord);
                    recordList.Add(record);
                    AddCachedObjectById(typeof(DbFinancialCalendarHist), revCtrID.Value, id, record);
                }

                ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                ProcessOperationException(result, exception);
                // A partial list is returned after a failure, and the cache for this type stays
                // incomplete.
                return recordList;
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            // Marked complete only after a read that did not throw; the catch above returns early.
            SetCacheComplete(typeof(DbFinancialCalendarHist), revCtrID.Value);
        return recordList;
        }

    }
}
