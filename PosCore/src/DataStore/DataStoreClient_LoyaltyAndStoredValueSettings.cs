using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.DataStore.RawRecords;

// *************************   DO NOT CHANGE OR RE-ARRANGE CODE ABOVE THIS COMMENT   *************************

namespace Elmetor.PosCore.DataStore
{
    // *************************   BEGIN CODE TO BE MODIFIED   *************************

    /// <summary>
    /// DataStoreClient
    /// </summary>
    public partial class DataStoreClient
    {
        // *************************   END CODE TO BE MODIFIED   *************************

        // *************************   DO NOT CHANGE OR RE-ARRANGE CODE BELOW THIS COMMENT   *************************

        // *************************   BEGIN CODE TO BE MODIFIED   *************************

        /// <summary>
        /// Reads all order devices.
        /// </summary>
        public List<DbKdsThemeWsOrderDevice> ReadAllKdsThemeWsOrderDevice()
        {
            // When a test supplies an interceptor, the cache, logging, result tracking and data
            // store are all skipped, and its value is returned unchanged.
            if (ReadAllKdsThemeWsOrderDeviceInterceptor != null)
            {
                return ReadAllKdsThemeWsOrderDeviceInterceptor();
            }
            // Zero is used only as the cache partition for this type. The query itself is scoped
            // by m_PropertyHierStrucID below.
            int revCtrID = 0; // rev ctrs that don't support records select using the hier struc id of their detail hierarchy
            // ReadAllRecords returns null until SetCacheComplete has been called for this type and
            // revCtrID. Any non-null list, including an empty one, is treated as a full answer.
            List<DbRecordBase> cachedRecords = ReadAllRecords(typeof(DbKdsThemeWsOrderDevice), revCtrID);
            if (cachedRecords != null)
            {
                // The records are copied into a new typed list, so a caller that adds to or
                // removes from its result does not change the cached collection.
                List<DbKdsThemeWsOrderDevice> cachedList = new List<DbKdsThemeWsOrderDevice>(cachedRecords.Count);
                // The foreach casts each element to DbKdsThemeWsOrderDevice. It throws
                // InvalidCastException if anything else was cached under this type and revCtrID.
                foreach (DbKdsThemeWsOrderDevice record in cachedRecords)
                {
                    cachedList.Add(record);
                }
                return cachedList;
            }
            // A result is allocated only after a cache miss, so cache hits are never logged or
            // recorded as operations.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbKdsThemeWsOrderDevice;
            result.Function = "ReadAllKdsThemeWsOrderDevice";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();
            long hierStrucID = m_PropertyHierStrucID;
            // start: where & order by
            //
            // Note: for a file with object numbers, insert new: filter.Add("ObjectNumber", &H12, z.Value) & sortColumns.Add(z.Key)
            //
            // Note: for a file without object numbers, insert new: filter.Add("PropertyNumber", &H03, m_PropertyNumber) & ""
            if (("").Length > 0)
            {
                // An empty literal has length zero, so this add never runs. The sort list stays
                // empty and rows come back in whatever order the store returns.
                sortColumns.Add("");
            }
            if (("").Length > 0)
            {
                sortColumns.Add("");
            }
            // Logging happens before the read, so the call is logged even if the read throws.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbKdsThemeWsOrderDevice> myRecords = new List<DbKdsThemeWsOrderDevice>();
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;
                // The Direct variant is used when live database reads are on. Otherwise the read
                // goes through the data store's normal path.
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("KDS_THEME_WS_ORDER_DEVICE", hierStrucID, filter, sortColumns);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("KDS_THEME_WS_ORDER_DEVICE", hierStrucID, filter, sortColumns);
                }
                // A null data set is replaced by an empty one for the same table. The loop then
                // runs zero times and an empty list is returned and cached as complete.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("KDS_THEME_WS_ORDER_DEVICE");
                }
                int colIndex = 0;
                // The ID column is looked up once by name. Every row reads it from that same
                // index.
                colIndex = bds.GetColIndexByName("KdsThemeWsOrderDeviceID");
                for (int rowIndex = 0; rowIndex < bds.Rows; rowIndex++)
                {
                    long id = bds.GetInt64(rowIndex, colIndex);
                    // Reuses the instance already cached under this ID, so every caller gets the
                    // same object for a given row. A fresh record is built only the first time an
                    // ID is seen.
                    DbKdsThemeWsOrderDevice record = FindCachedObjectById(typeof(DbKdsThemeWsOrderDevice), revCtrID, id) as DbKdsThemeWsOrderDevice;
                    if (record != null)
                    {
                        myRecords.Add(record);
                        continue;
                    }
                    KDS_THEME_WS_ORDER_DEVICE raw = new KDS_THEME_WS_ORDER_DEVICE(bds, rowIndex);
                    record = DbKdsThemeWsOrderDevice.Create(this, (long)raw.KdsThemeWsOrderDeviceID, raw);
                    myRecords.Add(record);
                    // The record is cached by ID as well as returned. This lets later
                    // single-record lookups under the same revCtrID find it without a query.
                    AddCachedObjectById(typeof(DbKdsThemeWsOrderDevice), revCtrID, id, record);
                }
                ProcessOperationSuccess();
                // The cache is marked complete only once every row has been read, so a read that
                // throws part way through is queried again on the next call.
                SetCacheComplete(typeof(DbKdsThemeWsOrderDevice), revCtrID);
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown. The caller gets the records gathered before the
                // failure, and the error is recorded only in the result.
                ProcessOperationException(result, ex);
            }
            finally
            {
                // Every result that was allocated is completed here, whether the read succeeded,
                // failed or threw.
                ProcessOperationComplete(result);
            }
            return myRecords;
        }

        // *************************   END CODE TO BE MODIFIED   *************************

        // *************************   DO NOT CHANGE OR RE-ARRANGE CODE BELOW THIS COMMENT   *************************

        // *************************   BEGIN CODE TO BE MODIFIED   *************************

        /// <summary>
        /// Reads a kds theme order type.
        /// </summary>
        /// <param name="revCtrID">The rev ctr ID.</param>
        /// <param name="kdsThemeID">The KDS theme ID.</param>
        /// <param name="orderTypeIndex">Index of the order type.</param>
        public DbKdsThemeOrderType ReadKdsThemeOrderType(int revCtrID, KdsThemeID kdsThemeID, int orderTypeIndex)
        {
            if (ReadKdsThemeOrderTypeInterceptor != null)
            {
                return ReadKdsThemeOrderTypeInterceptor(revCtrID, kdsThemeID, orderTypeIndex);
            }
            // The cache key is built from the string forms of the three arguments, joined with a
            // separator. The same three values always map to the same entry.
            string key = revCtrID.ToString() + "_" + kdsThemeID.ToString() + "_" + orderTypeIndex.ToString();
            string failKey = key + "FAILED";
            // The lookup is by that composite key, not by record ID, so the record is found only
            // through this method's arguments.
            DbKdsThemeOrderType record = FindCachedObjectByKey(typeof(DbKdsThemeOrderType), revCtrID, key) as DbKdsThemeOrderType;
            if (record != null)
            {
                return record;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbKdsThemeOrderType;
            result.Function = "ReadKdsThemeOrderType";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();
            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("kdsThemeID", (long)kdsThemeID);
            result.Arguments.Add("orderTypeIndex", orderTypeIndex);
            // start: where args
            filter.Add("KdsThemeID", TypeCode.Int64, (long)kdsThemeID);
            filter.Add("OrdTypeIndex", TypeCode.Int32, orderTypeIndex);
            // end: where args
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // start: order by
            //
            // Note: a record should only be selected by KeyID or ObjectNumber so order by is not necessary.
            //
            if (("").Length > 0)
            {
                sortColumns.Add("");
            }
            if (("").Length > 0)
            {
                sortColumns.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbKdsThemeOrderType myRecord = null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect("KDS_THEME_ORDER_TYPE", hierStrucID, filter, sortColumns);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord("KDS_THEME_ORDER_TYPE", hierStrucID, filter, sortColumns);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("KDS_THEME_ORDER_TYPE");
                }
                // Only the first row is used, even if the filter matched more than one.
                if (bds.Rows > 0)
                {
                    KDS_THEME_ORDER_TYPE raw = new KDS_THEME_ORDER_TYPE(bds, 0);
                    myRecord = DbKdsThemeOrderType.Create(this, (long)raw.KdsThemeOrderTypeID, raw);
                    // The record is cached only when a row was found, and only under the composite
                    // key. A miss is not cached, so the next call with the same arguments queries
                    // again.
                    AddCachedObjectByKey(typeof(DbKdsThemeOrderType), revCtrID, key, myRecord);
                }
                if (myRecord == null)
                {
                    // Not finding a row is recorded as ObjectNotFound and null is returned. No
                    // exception reaches the caller.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.KDS_THEME_ORDER_TYPE);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return myRecord;
        }

        // *************************   END CODE TO BE MODIFIED   *************************

        // *************************   DO NOT CHANGE OR RE-ARRANGE CODE BELOW THIS COMMENT   *************************

        // *************************   BEGIN CODE TO BE MODIFIED   *************************

        /// <summary>
        /// Reads all wait quote ints, return in order by ObjectNumber.
        /// </summary>
        public List<DbWaitQuoteInterval> ReadAllWaitQuoteInterval()
        {
            if (ReadAllWaitQuoteIntervalInterceptor != null)
            {
                return ReadAllWaitQuoteIntervalInterceptor();
            }
            int revCtrID = 0; // rev ctrs that don't support records select using the hier struc id of their detail hierarchy
            List<DbRecordBase> cachedRecords = ReadAllRecords(typeof(DbWaitQuoteInterval), revCtrID);
            if (cachedRecords != null)
            {
                List<DbWaitQuoteInterval> cachedList = new List<DbWaitQuoteInterval>(cachedRecords.Count);
                foreach (DbWaitQuoteInterval record in cachedRecords)
                {
                    cachedList.Add(record);
                }
                return cachedList;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbWaitQuoteInterval;
            result.Function = "ReadAllWaitQuoteInterval";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();
            long hierStrucID = m_PropertyHierStrucID;
            // start: where & order by
            //
            // Note: for a file with object numbers, insert new: filter.Add("ObjectNumber", &H12, z.Value) & sortColumns.Add(z.Key)
            //
            // Note: for a file without object numbers, insert new: filter.Add("PropertyNumber", &H03, m_PropertyNumber) & ""
            if (("ObjectNumber").Length > 0)
            {
                // The ObjectNumber sort gives the ordering promised in the summary. Records taken
                // from the cache keep the order in which the cache holds them.
                sortColumns.Add("ObjectNumber");
            }
            if (("").Length > 0)
            {
                sortColumns.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbWaitQuoteInterval> myRecords = new List<DbWaitQuoteInterval>();
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("GMS_WAIT_QUOTE_TIME", hierStrucID, filter, sortColumns);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("GMS_WAIT_QUOTE_TIME", hierStrucID, filter, sortColumns);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("GMS_WAIT_QUOTE_TIME");
                }
                int colIndex = 0;
                // The ID column name is spelled this way in the table. The lookup must match it
                // exactly.
                colIndex = bds.GetColIndexByName("WaitQuoteInvervalId");
                for (int rowIndex = 0; rowIndex < bds.Rows; rowIndex++)
                {
                    long id = bds.GetInt64(rowIndex, colIndex);
                    DbWaitQuoteInterval record = FindCachedObjectById(typeof(DbWaitQuoteInterval), revCtrID, id) as DbWaitQuoteInterval;
                    if (record != null)
                    {
                        myRecords.Add(record);
                        continue;
                    }
                    GMS_WAIT_QUOTE_TIME raw = new GMS_WAIT_QUOTE_TIME(bds, rowIndex);
                    record = DbWaitQuoteInterval.Create(this, (long)raw.WaitQuoteInvervalId, raw);
                    myRecords.Add(record);
                    AddCachedObjectById(typeof(DbWaitQuoteInterval), revCtrID, id, record);
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                return myRecords;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            SetCacheComplete(typeof(DbWaitQuoteInterval), revCtrID);
            return myRecords;
        }

        /// <summary>
        /// Reads all wait quote ints, return in order by ObjectNumber.
        /// </summary>
        public List<DbWaitQuoteInterval> ReadAllWaitQuoteIntervalRVC(int revCtrID)
        {
            if (ReadAllWaitQuoteIntervalRVCInterceptor != null)
            {
                return ReadAllWaitQuoteIntervalRVCInterceptor(revCtrID);
            }
            // The cache is partitioned by revCtrID, so each revenue center keeps its own complete
            // list. These lists are separate from the property-wide list held under zero.
            List<DbRecordBase> cachedRecords = ReadAllRecords(typeof(DbWaitQuoteInterval), revCtrID);
            if (cachedRecords != null)
            {
                List<DbWaitQuoteInterval> cachedList = new List<DbWaitQuoteInterval>(cachedRecords.Count);
                foreach (DbWaitQuoteInterval record in cachedRecords)
                {
                    cachedList.Add(record);
                }
                return cachedList;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbWaitQuoteInterval;
            result.Function = "ReadAllWaitQuoteIntervalRVC";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();
            // start: parent args & sort args
            result.Arguments.Add("revCtrID", revCtrID);
            // end: parent args & sort args
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            // start: order by
            //
            // Note: for a file with object numbers, insert new: filter.Add("ObjectNumber", &H12, z.Value) & sortColumns.Add(z.Key)
            //
            // Note: for a file without object numbers, insert new: filter.Add("PropertyNumber", &H03, m_PropertyNumber) & ""
            if (("ObjectNumber").Length > 0)
            {
                sortColumns.Add("ObjectNumber");
            }
            if (("").Length > 0)
            {
                sortColumns.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbWaitQuoteInterval> myRecords = new List<DbWaitQuoteInterval>();
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("GMS_WAIT_QUOTE_TIME", hierStrucID, filter, sortColumns);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("GMS_WAIT_QUOTE_TIME", hierStrucID, filter, sortColumns);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("GMS_WAIT_QUOTE_TIME");
                }
                int colIndex = 0;
                colIndex = bds.GetColIndexByName("WaitQuoteInvervalId");
                for (int rowIndex = 0; rowIndex < bds.Rows; rowIndex++)
                {
                    long id = bds.GetInt64(rowIndex, colIndex);
                    DbWaitQuoteInterval record = FindCachedObjectById(typeof(DbWaitQuoteInterval), revCtrID, id) as DbWaitQuoteInterval;
                    if (record != null)
                    {
                        myRecords.Add(record);
                        continue;
                    }
                    GMS_WAIT_QUOTE_TIME raw = new GMS_WAIT_QUOTE_TIME(bds, rowIndex);
                    record = DbWaitQuoteInterval.Create(this, (long)raw.WaitQuoteInvervalId, raw);
                    myRecords.Add(record);
                    AddCachedObjectById(typeof(DbWaitQuoteInterval), revCtrID, id, record);
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                return myRecords;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Completion is marked only for this revCtrID. Other revenue centers and the
            // property-wide list still query on their first call.
            SetCacheComplete(typeof(DbWaitQuoteInterval), revCtrID);
            return myRecords;
        }

        // *************************   END CODE TO BE MODIFIED   *************************

        // *************************   DO NOT CHANGE OR RE-ARRANGE CODE BELOW THIS COMMENT   *************************

        // *************************   BEGIN CODE TO BE MODIFIED   *************************

        /// <summary>
        /// Reads a loyalty settings.
        /// </summary>
        /// <param name="loyaltyConfigID">The loyalty config ID.</param>
        public DbLoyaltySettings ReadLoyaltySettingsByID(LoyaltyConfigID loyaltyConfigID)
        {
            if (ReadLoyaltySettingsByIDInterceptor != null)
            {
                return ReadLoyaltySettingsByIDInterceptor(loyaltyConfigID);
            }
            int revCtrID = 0; // rev ctrs that don't support records select using the hier struc id of their detail hierarchy
            // The typed ID is cast to long to match the keys used when records are cached by ID.
            DbLoyaltySettings record = FindCachedObjectById(typeof(DbLoyaltySettings), revCtrID, (long)loyaltyConfigID) as DbLoyaltySettings;
            if (record != null)
            {
                return record;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbLoyaltySettings;
            result.Function = "ReadLoyaltySettingsByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();
            result.Arguments.Add("loyaltyConfigID", (long)loyaltyConfigID);
            // start: where args
            filter.Add("LoyaltyConfigID", TypeCode.Int64, (long)loyaltyConfigID);
            // end: where args
            // start: order by
            //
            // Note: a record should only be selected by KeyID or ObjectNumber so order by is not necessary.
            //
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbLoyaltySettings myRecord = null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    // This overload takes no hierarchy ID or sort list, so the row is selected by
                    // the ID filter alone.
                    bds = m_DbDataStore.ReadOneRecordDirect("LOYALTY_CONFIG", filter);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord("LOYALTY_CONFIG", filter);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("LOYALTY_CONFIG");
                }
                if (bds.Rows > 0)
                {
                    LOYALTY_CONFIG raw = new LOYALTY_CONFIG(bds, 0);
                    myRecord = DbLoyaltySettings.Create(this, (long)raw.LoyaltyConfigID, raw);
                    // The key comes from the row read, not from the argument, so the cache entry
                    // matches the stored record.
                    AddCachedObjectById(typeof(DbLoyaltySettings), revCtrID, raw.LoyaltyConfigID, myRecord);
                }
                if (myRecord == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.LOYALTY_CONFIG);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return myRecord;
        }

        // *************************   END CODE TO BE MODIFIED   *************************

        // *************************   DO NOT CHANGE OR RE-ARRANGE CODE BELOW THIS COMMENT   *************************

        // *************************   BEGIN CODE TO BE MODIFIED   *************************

        /// <summary>
        /// Reads a loyalty settings.
        /// </summary>
        /// <param name="objectNumber">The object number.</param>
        public DbLoyaltySettings ReadLoyaltySettingsByNum(int objectNumber)
        {
            if (ReadLoyaltySettingsByNumInterceptor != null)
            {
                return ReadLoyaltySettingsByNumInterceptor(objectNumber);
            }
            // An object number of zero returns null at once. There is no cache lookup, logging or
            // result record.
            if (objectNumber == 0)
            {
                return null;
            }
            int revCtrID = 0; // rev ctrs that don't support records select using the hier struc id of their detail hierarchy
            // The cache is searched by object number. A record cached only through an ID read is
            // found here only if the cache can also index it by object number.
            DbLoyaltySettings record = FindCachedObjectByObjectNumber(typeof(DbLoyaltySettings), revCtrID, objectNumber) as DbLoyaltySettings;
            if (record != null)
            {
                return record;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbLoyaltySettings;
            result.Function = "ReadLoyaltySettingsByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();
            result.Arguments.Add("objectNumber", objectNumber);
            // start: where args
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // end: where args
            long hierStrucID = m_PropertyHierStrucID;
            // start: order by
            //
            // Note: for a file with object numbers, insert new: filter.Add("ObjectNumber", &H12, z.Value) & sortColumns.Add(z.Key)
            //
            // Note: for a file without object numbers, insert new: filter.Add("PropertyNumber", &H03, m_PropertyNumber) & ""
            if (("ObjectNumber").Length > 0)
            {
                sortColumns.Add("ObjectNumber");
            }
            if (("").Length > 0)
            {
                sortColumns.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbLoyaltySettings myRecord = null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    // A sort list is passed, but only the first row returned is used below.
                    bds = m_DbDataStore.ReadOneRecordDirect("LOYALTY_CONFIG", hierStrucID, filter, sortColumns);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord("LOYALTY_CONFIG", hierStrucID, filter, sortColumns);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("LOYALTY_CONFIG");
                }
                if (bds.Rows > 0)
                {
                    LOYALTY_CONFIG raw = new LOYALTY_CONFIG(bds, 0);
                    myRecord = DbLoyaltySettings.Create(this, (long)raw.LoyaltyConfigID, raw);
                    // The record is cached under its LoyaltyConfigID, so a later
                    // ReadLoyaltySettingsByID for the same config returns this instance.
                    AddCachedObjectById(typeof(DbLoyaltySettings), revCtrID, raw.LoyaltyConfigID, myRecord);
                }
                if (myRecord == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.LOYALTY_CONFIG);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return myRecord;
        }

        // *************************   END CODE TO BE MODIFIED   *************************

        // *************************   DO NOT CHANGE OR RE-ARRANGE CODE BELOW THIS COMMENT   *************************

        // *************************   BEGIN CODE TO BE MODIFIED   *************************

        /// <summary>
        /// Reads all loyalty settings, return in order by ObjectNumber.
        /// </summary>
        public List<DbLoyaltySettings> ReadAllLoyaltySettings()
        {
            if (ReadAllLoyaltySettingsInterceptor != null)
            {
                return ReadAllLoyaltySettingsInterceptor();
            }
            int revCtrID = 0; // rev ctrs that don't support records select using the hier struc id of their detail hierarchy
            List<DbRecordBase> cachedRecords = ReadAllRecords(typeof(DbLoyaltySettings), revCtrID);
            if (cachedRecords != null)
            {
                List<DbLoyaltySettings> cachedList = new List<DbLoyaltySettings>(cachedRecords.Count);
                foreach (DbLoyaltySettings record in cachedRecords)
                {
                    cachedList.Add(record);
                }
                return cachedList;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbLoyaltySettings;
            result.Function = "ReadAllLoyaltySettings";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();
            long hierStrucID = m_PropertyHierStrucID;
            // start: where & order by
            //
            // Note: for a file with object numbers, insert new: filter.Add("ObjectNumber", &H12, z.Value) & sortColumns.Add(z.Key)
            //
            // Note: for a file without object numbers, insert new: filter.Add("PropertyNumber", &H03, m_PropertyNumber) & ""
            if (("ObjectNumber").Length > 0)
            {
                sortColumns.Add("ObjectNumber");
            }
            if (("").Length > 0)
            {
                sortColumns.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbLoyaltySettings> myRecords = new List<DbLoyaltySettings>();
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadRecordsDirect("LOYALTY_CONFIG", hierStrucID, filter, sortColumns);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords("LOYALTY_CONFIG", hierStrucID, filter, sortColumns);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("LOYALTY_CONFIG");
                }
                int colIndex = 0;
                // Any record already cached by an ID read is reused, so the full list and the
                // single reads share instances.
                colIndex = bds.GetColIndexByName("LoyaltyConfigID");
                for (int rowIndex = 0; rowIndex < bds.Rows; rowIndex++)
                {
                    long id = bds.GetInt64(rowIndex, colIndex);
                    DbLoyaltySettings record = FindCachedObjectById(typeof(DbLoyaltySettings), revCtrID, id) as DbLoyaltySettings;
                    if (record != null)
                    {
                        myRecords.Add(record);
                        continue;
                    }
                    LOYALTY_CONFIG raw = new LOYALTY_CONFIG(bds, rowIndex);
                    record = DbLoyaltySettings.Create(this, (long)raw.LoyaltyConfigID, raw);
                    myRecords.Add(record);
                    AddCachedObjectById(typeof(DbLoyaltySettings), revCtrID, id, record);
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
                return myRecords;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // After this, ReadAllLoyaltySettings serves the cached list until the cache is
            // cleared. Newly added configs are not seen before then.
            SetCacheComplete(typeof(DbLoyaltySettings), revCtrID);
            return myRecords;
        }

        // *************************   END CODE TO BE MODIFIED   *************************

        // *************************   DO NOT CHANGE OR RE-ARRANGE CODE BELOW THIS COMMENT   *************************

        // *************************   BEGIN CODE TO BE MODIFIED   *************************

        /// <summary>
        /// Reads a stored value settings.
        /// </summary>
        /// <param name="storedValueConfigID">The stored value config ID.</param>
        public DbStoredValueSettings ReadStoredValueSettingsByID(StoredValueConfigID storedValueConfigID)
        {
            if (ReadStoredValueSettingsByIDInterceptor != null)
            {
                return ReadStoredValueSettingsByIDInterceptor(storedValueConfigID);
            }
            int revCtrID = 0; // rev ctrs that don't support records select using the hier struc id of their detail hierarchy
            DbStoredValueSettings record = FindCachedObjectById(typeof(DbStoredValueSettings), revCtrID, (long)storedValueConfigID) as DbStoredValueSettings;
            if (record != null)
            {
                return record;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbStoredValueSettings;
            result.Function = "ReadStoredValueSettingsByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();
            result.Arguments.Add("storedValueConfigID", (long)storedValueConfigID);
            // start: where args
            filter.Add("StoredValueConfigID", TypeCode.Int64, (long)storedValueConfigID);
            // end: where args
            // start: order by
            //
            // Note: a record should only be selected by KeyID or ObjectNumber so order by is not necessary.
            //
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbStoredValueSettings myRecord = null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    // As with the loyalty ID read, no hierarchy or sort is given, and the ID
                    // filter alone selects the row.
                    bds = m_DbDataStore.ReadOneRecordDirect("STORED_VALUE_CONFIG", filter);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord("STORED_VALUE_CONFIG", filter);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("STORED_VALUE_CONFIG");
                }
                if (bds.Rows > 0)
                {
                    STORED_VALUE_CONFIG raw = new STORED_VALUE_CONFIG(bds, 0);
                    myRecord = DbStoredValueSettings.Create(this, (long)raw.StoredValueConfigID, raw);
                    // The record is cached by the ID taken from the row, so a later ID read
                    // returns this instance.
                    AddCachedObjectById(typeof(DbStoredValueSettings), revCtrID, raw.StoredValueConfigID, myRecord);
                }
                if (myRecord == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.STORED_VALUE_CONFIG);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return myRecord;
        }

        // *************************   END CODE TO BE MODIFIED   *************************

        // *************************   DO NOT CHANGE OR RE-ARRANGE CODE BELOW THIS COMMENT   *************************

        // *************************   BEGIN CODE TO BE MODIFIED   *************************

        /// <summary>
        /// Reads a stored value settings.
        /// </summary>
        /// <param name="objectNumber">The object number.</param>
        public DbStoredValueSettings ReadStoredValueSettingsByNum(int objectNumber)
        {
            if (ReadStoredValueSettingsByNumInterceptor != null)
            {
                return ReadStoredValueSettingsByNumInterceptor(objectNumber);
            }
            // Zero is treated as no stored value config. Null is returned without touching the
            // store or the cache.
            if (objectNumber == 0)
            {
                return null;
            }
            int revCtrID = 0; // rev ctrs that don't support records select using the hier struc id of their detail hierarchy
            DbStoredValueSettings record = FindCachedObjectByObjectNumber(typeof(DbStoredValueSettings), revCtrID, objectNumber) as DbStoredValueSettings;
            if (record != null)
            {
                return record;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbStoredValueSettings;
            result.Function = "ReadStoredValueSettingsByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();
            result.Arguments.Add("objectNumber", objectNumber);
            // start: where args
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // end: where args
            long hierStrucID = m_PropertyHierStrucID;
            // start: order by
            //
            // Note: for a file with object numbers, insert new: filter.Add("ObjectNumber", &H12, z.Value) & sortColumns.Add(z.Key)
            //
            // Note: for a file without object numbers, insert new: filter.Add("PropertyNumber", &H03, m_PropertyNumber) & ""
            if (("ObjectNumber").Length > 0)
            {
                sortColumns.Add("ObjectNumber");
            }
            if (("").Length > 0)
            {
                sortColumns.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbStoredValueSettings myRecord = null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                {
                    bds = m_DbDataStore.ReadOneRecordDirect("STORED_VALUE_CONFIG", hierStrucID, filter, sortColumns);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord("STORED_VALUE_CONFIG", hierStrucID, filter, sortColumns);
                }
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("STORED_VALUE_CONFIG");
                }
                if (bds.Rows > 0)
                {
                    STORED_VALUE_CONFIG raw = new STORED_VALUE_CONFIG(bds, 0);
                    myRecord = DbStoredValueSettings.Create(this, (long)raw.StoredValueConfigID, raw);
                    // The record is stored under its StoredValueConfigID, so the ByID reader can
                    // reuse it.
                    AddCachedObjectById(typeof(DbStoredValueSettings), revCtrID, raw.StoredValueConfigID, myRecord);
                }
                if (myRecord == null)
                {
                    // A missing row gives null with ObjectNotFound recorded. Nothing is cached, so
                    // each retry queries the store.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.STORED_VALUE_CONFIG);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex)
            {
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return myRecord;
        }

        // *************************   END CODE TO BE MODIFIED   *************************
    }
}
