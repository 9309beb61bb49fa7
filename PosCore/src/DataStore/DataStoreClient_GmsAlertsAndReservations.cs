/*
 * Reads GMS service alerts, check alerts, reservation periods and acceptance limits from the data
 * store and turns returned rows into typed Db record objects cached per revenue center. Every
 * public reader first defers to its interceptor delegate when one is set. Otherwise it tries the
 * object cache, and only on a miss builds a DataStoreResult, a filter and an order list and reads
 * the named table through m_DbDataStore. Single-record readers keep the first returned row, while
 * list readers walk every row and reuse any object already cached under that row's id. Outcomes go
 * to ProcessOperationFailure, ProcessOperationSuccess or ProcessOperationException, and
 * ProcessOperationComplete runs in a finally block for every call that reaches the store.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.SystemServices.Configuration;
using Elmetor.Portability.Core;
using Elmetor.PosCore.Services.LocalConfiguration;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        /// <summary>
        /// Looks up a service alert by object number. Zero yields null at once, and a cached object
        /// is returned as is. Otherwise the GMS_SERVICE_ALERT table is read under the hierarchy id
        /// for revCtrID. When no row matches, null is returned and ObjectNotFound is recorded on
        /// the DataStoreResult; exceptions are handed to ProcessOperationException.
        /// </summary>
        public DbTMSServiceAlert ReadGMSServiceAlertByNum(int revCtrID, int objectNumber)
        {
            // A set interceptor replaces the whole method. Its result is returned unchanged, and
            // this method neither touches the cache or store nor logs or records anything.
            if (ReadGMSServiceAlertByNumInterceptor != null)
                return  ReadGMSServiceAlertByNumInterceptor(revCtrID, objectNumber);

            // see if anyone has magically requested this record
            // (null objects aren't ever cached)
            if (objectNumber == 0) return null;
            // The cache is searched by object number, scoped to revCtrID. A hit skips logging and
            // result tracking entirely.
            DbTMSServiceAlert dbrec_ = FindCachedObjectByObjectNumber(typeof(DbTMSServiceAlert), revCtrID, objectNumber) as DbTMSServiceAlert;
            if (dbrec_ != null)
                return dbrec_;

            // The DataStoreResult carries the record type, function name and arguments that
            // LogAccessor and the ProcessOperation calls below use. It is allocated only after the
            // cache misses.
            DataStoreResult result_ = AllocateResult();
            result_.DbRecordType = DbRecordType.DbTMSServiceAlert;
            result_.Function = "ReadGMSServiceAlertByNum";
            DataStoreFilter filter_ = new DataStoreFilter();
            List<string> orderBy_ = new List<string>();
            
            // arguments
            result_.Arguments.Add("revCtrID", revCtrID);
            result_.Arguments.Add("objectNumber", objectNumber);

            // filter by object number
            filter_.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            
            // The table read is scoped by the hierarchy id derived from revCtrID, while the cache
            // calls keep using revCtrID itself.
            long hsID_ = RevCtrID_To_HierStrucID(revCtrID);
            // The first test is on a non-empty literal and always holds, and the second is on an
            // empty literal and never does. The order list therefore ends up holding just
            // ObjectNumber.
            if ("ObjectNumber".Length > 0)
                orderBy_.Add("ObjectNumber");
            if ("".Length > 0) 
                orderBy_.Add("");
            
            // Logging happens only when m_AccessorLoggingLevel is positive. It runs before the
            // read, so a call that later fails is still logged.
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result_);

            DbTMSServiceAlert dbrecord_ = null;
            try
            {
                BinaryDataSet bds_ = null;
                // _LiveDatabaseReads selects the Direct variant of the read. Both variants receive
                // the same table name, hierarchy id, filter and order list.
                if (_LiveDatabaseReads)
                {
                    bds_ = m_DbDataStore.ReadOneRecordDirect("GMS_SERVICE_ALERT", hsID_, filter_, orderBy_);
                }
                else
                {
                    bds_ = m_DbDataStore.ReadOneRecord("GMS_SERVICE_ALERT", hsID_, filter_, orderBy_);
                }
                // A null data set is swapped for an empty one for the same table. The row count
                // test then needs no null check, and a null read ends up reported as
                // ObjectNotFound.
                if (bds_ == null)
                    bds_ = m_DbDataStore.EmptyBDS("GMS_SERVICE_ALERT");
                if (bds_.Rows > 0)
                {
                    // Only row 0 is converted; any further rows in the data set are ignored.
                    GMS_SERVICE_ALERT rawrecord_ = new GMS_SERVICE_ALERT(bds_, 0);
                    dbrecord_ = DbTMSServiceAlert.Create(this, rawrecord_.ServiceAlertID, rawrecord_);
                    // The new object is cached under its ServiceAlertID, not under the object
                    // number it was looked up by.
                    AddCachedObjectById(typeof(DbTMSServiceAlert), revCtrID, rawrecord_.ServiceAlertID, dbrecord_);
                }
                
                // A missing row is reported as ObjectNotFound together with the table's raw file
                // type. The caller just gets null.
                if (dbrecord_ == null)
                {
                    ProcessOperationFailure(result_, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_SERVICE_ALERT);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex_)
            {
                // Exceptions from the read, the row conversion or the caching all land here.
                // dbrecord_ keeps whatever value it held when the exception occurred.
                ProcessOperationException(result_, ex_);
            }
            finally
            {
                // Runs on every path once the try is entered, including after ObjectNotFound and
                // after an exception.
                ProcessOperationComplete(result_);
            }

            // Null unless a row was found and converted.
            return dbrecord_;
        }

        /// <summary>
        /// Returns every service alert for revCtrID, either from what ReadAllRecords yields for
        /// this type or by reading GMS_SERVICE_ALERT under the hierarchy id. Each call builds a new
        /// list, so callers can change it without changing the cached list. The record objects
        /// inside are still shared.
        /// </summary>
        public List<DbTMSServiceAlert> ReadAllGMSServiceAlerts(int revCtrID)
        {
            // When set, the interceptor's list is returned as is, bypassing the cache and the
            // store.
            if (ReadAllGMSServiceAlertsInterceptor != null)
                return  ReadAllGMSServiceAlertsInterceptor(revCtrID);

            // try and use results already cached by this accessor
            List<DbRecordBase> cachedResult_ = ReadAllRecords(typeof(DbTMSServiceAlert), revCtrID);
            // A non-null cached result ends the call, even when it is empty. Each element is cast
            // to DbTMSServiceAlert as it is copied into a new typed list.
            if (cachedResult_ != null)
            {
                List<DbTMSServiceAlert> cachedRet_ = new List<DbTMSServiceAlert>(cachedResult_.Count);
                foreach (DbTMSServiceAlert item_ in cachedResult_)
                {
                    cachedRet_.Add(item_);
                }
                return cachedRet_;
            }
            DataStoreResult result_ = AllocateResult();
            result_.DbRecordType = DbRecordType.DbTMSServiceAlert;
            result_.Function = "ReadAllGMSServiceAlerts";
            // No conditions are added to this filter; it is passed to the read empty.
            DataStoreFilter filter_ = new DataStoreFilter();
            List<string> orderBy_ = new List<string>();
            
            result_.Arguments.Add("revCtrID", revCtrID);

            long hsID_ = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
                orderBy_.Add("ObjectNumber");
            if ("".Length > 0) 
                orderBy_.Add("");
            
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result_);

            List<DbTMSServiceAlert> retList_ = new List<DbTMSServiceAlert>();
            try
            {
                BinaryDataSet bds_ = null;
                if (_LiveDatabaseReads)
                {
                    bds_ = m_DbDataStore.ReadRecordsDirect("GMS_SERVICE_ALERT", hsID_, filter_, orderBy_);
                }
                else
                {
                    bds_ = m_DbDataStore.ReadRecords("GMS_SERVICE_ALERT", hsID_, filter_, orderBy_);
                }
                // As in the single reads, a null data set becomes an empty one. A null read
                // therefore returns an empty list, is still reported as success and still leads to
                // SetCacheComplete.
                if (bds_ == null)
                    bds_ = m_DbDataStore.EmptyBDS("GMS_SERVICE_ALERT");
                // The id column index is looked up once, before the loop, and reused for every
                // row.
                int serviceAlertID_Col_ = bds_.GetColIndexByName("ServiceAlertID");
                for (int i_ = 0; i_ < bds_.Rows; i_++)
                {
                    // The id is read as Int64 straight from the data set before any record object
                    // is built, so the cache can be checked without converting the row.
                    long key_ = bds_.GetInt64(i_, serviceAlertID_Col_);
                    DbTMSServiceAlert dbrecord_ = FindCachedObjectById(typeof(DbTMSServiceAlert), revCtrID, key_) as DbTMSServiceAlert;
                    // A row whose id is already cached for revCtrID yields the cached instance,
                    // not a new object built from this row's data.
                    if (dbrecord_ != null)
                    {
                        retList_.Add(dbrecord_);
                    }
                    else
                    {
                        GMS_SERVICE_ALERT rawrecord_ = new GMS_SERVICE_ALERT (bds_, i_);
                        dbrecord_ = DbTMSServiceAlert.Create(this, rawrecord_.ServiceAlertID, rawrecord_);
                        retList_.Add(dbrecord_);
                        // The cache key is key_, read from the data set column, whereas the single
                        // readers use the raw record's id property.
                        AddCachedObjectById(typeof(DbTMSServiceAlert), revCtrID, key_, dbrecord_);
                    }
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex_)
            {
                ProcessOperationException(result_, ex_);
                // The list returned here holds only the rows handled before the exception,
                // possibly none.
                return retList_;
            }
            finally
            {
                ProcessOperationComplete(result_);
            }
            // This runs after the finally block only when the read succeeded. After it, the
            // next call returns whatever is currently cached for this type and revenue center.
            SetCacheComplete(typeof(DbTMSServiceAlert), revCtrID);
            return retList_;
        }

        /// <summary>
        /// Looks up a check alert by its id key. Unlike the by-number readers, it has no zero guard
        /// and no hierarchy scope. The read filters on CheckAlertID alone, while the cache lookup
        /// and insert are still keyed by revCtrID.
        /// </summary>
        public DbTMSCheckAlert ReadGMSCheckAlertByID(int revCtrID, DbKey.CheckAlertID checkAlertID)
        {
            // The interceptor is called with 0 in place of revCtrID.
            if (ReadGMSCheckAlertByIDInterceptor != null)
                return  ReadGMSCheckAlertByIDInterceptor(0, checkAlertID);
            
            // see if anyone has magically requested this record
            DbTMSCheckAlert dbrec_ = FindCachedObjectById(typeof(DbTMSCheckAlert), revCtrID, (Int64)checkAlertID) as DbTMSCheckAlert;
            if (dbrec_ != null)
                return dbrec_;
            DataStoreResult result_ = AllocateResult();
            result_.DbRecordType = DbRecordType.DbTMSCheckAlert;
            result_.Function = "ReadGMSCheckAlertByID";
            DataStoreFilter filter_ = new DataStoreFilter();
            List<string> orderBy_ = new List<string>();
            
            // Only the id goes into the logged arguments; revCtrID is not recorded.
            result_.Arguments.Add("checkAlertID", (Int64)checkAlertID);

            // The DbKey value is cast to Int64 for both the filter and the cache key, so the two
            // use the same number.
            filter_.Add("CheckAlertID", TypeCode.Int64, (Int64)checkAlertID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result_);
               
            try
            {
                BinaryDataSet bds_ = null;
                if (_LiveDatabaseReads)
                {
                    // These overloads take only the table name and the filter, with no hierarchy
                    // id or order list.
                    bds_ = m_DbDataStore.ReadOneRecordDirect("GMS_CHECK_ALERT", filter_);
                }
                else
                {
                    bds_ = m_DbDataStore.ReadOneRecord("GMS_CHECK_ALERT", filter_);
                }
                if (bds_ == null)
                    bds_ = m_DbDataStore.EmptyBDS("GMS_CHECK_ALERT");
                // With no row, dbrec_ is still null from the cache miss, and ObjectNotFound is
                // reported below.
                if (bds_.Rows > 0)
                {
                    GMS_CHECK_ALERT rawrecord_ = new GMS_CHECK_ALERT(bds_, 0);
                    dbrec_ = DbTMSCheckAlert.Create(this, rawrecord_.CheckAlertID, rawrecord_);
                    // The object is cached under revCtrID even though the read itself was not
                    // scoped by it.
                    AddCachedObjectById(typeof(DbTMSCheckAlert), revCtrID, rawrecord_.CheckAlertID, dbrec_);
                }
                
                if (dbrec_ == null)
                {
                    ProcessOperationFailure(result_, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_CHECK_ALERT);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex_)
            {
                ProcessOperationException(result_, ex_);
            }
            finally
            {
                ProcessOperationComplete(result_);
            }

            return dbrec_;
        }

        /// <summary>
        /// Follows the same steps as ReadGMSServiceAlertByNum, against GMS_CHECK_ALERT. Zero gives
        /// null; otherwise the object-number cache is tried, then a single-row read ordered on
        /// ObjectNumber and scoped by the hierarchy id.
        /// </summary>
        public DbTMSCheckAlert ReadGMSCheckAlertByNum(int revCtrID, int objectNumber)
        {
            if (ReadGMSCheckAlertByNumInterceptor != null)
                return  ReadGMSCheckAlertByNumInterceptor(revCtrID, objectNumber);

            // see if anyone has magically requested this record
            // (null objects aren't ever cached)
            if (objectNumber == 0) return null;
            // Like the other by-number readers, this is reached only for a non-zero object number.
            DbTMSCheckAlert dbrec_ = FindCachedObjectByObjectNumber(typeof(DbTMSCheckAlert), revCtrID, objectNumber) as DbTMSCheckAlert;
            if (dbrec_ != null)
                return dbrec_;

            DataStoreResult result_ = AllocateResult();
            result_.DbRecordType = DbRecordType.DbTMSCheckAlert;
            result_.Function = "ReadGMSCheckAlertByNum";
            DataStoreFilter filter_ = new DataStoreFilter();
            List<string> orderBy_ = new List<string>();
            
            // arguments
            result_.Arguments.Add("revCtrID", revCtrID);
            result_.Arguments.Add("objectNumber", objectNumber);

            // filter by object number
            filter_.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            
            long hsID_ = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
                orderBy_.Add("ObjectNumber");
            if ("".Length > 0) 
                orderBy_.Add("");
            
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result_);

            DbTMSCheckAlert dbrecord_ = null;
            try
            {
                BinaryDataSet bds_ = null;
                if (_LiveDatabaseReads)
                {
                    bds_ = m_DbDataStore.ReadOneRecordDirect("GMS_CHECK_ALERT", hsID_, filter_, orderBy_);
                }
                else
                {
                    bds_ = m_DbDataStore.ReadOneRecord("GMS_CHECK_ALERT", hsID_, filter_, orderBy_);
                }
                if (bds_ == null)
                    bds_ = m_DbDataStore.EmptyBDS("GMS_CHECK_ALERT");
                if (bds_.Rows > 0)
                {
                    GMS_CHECK_ALERT rawrecord_ = new GMS_CHECK_ALERT(bds_, 0);
                    dbrecord_ = DbTMSCheckAlert.Create(this, rawrecord_.CheckAlertID, rawrecord_);
                    // The cache key is CheckAlertID, the same key ReadGMSCheckAlertByID looks up
                    // with FindCachedObjectById for this type and revCtrID.
                    AddCachedObjectById(typeof(DbTMSCheckAlert), revCtrID, rawrecord_.CheckAlertID, dbrecord_);
                }
                
                if (dbrecord_ == null)
                {
                    // No matching row, including a null read replaced by the empty data set, ends
                    // here with a null return.
                    ProcessOperationFailure(result_, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_CHECK_ALERT);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex_)
            {
                ProcessOperationException(result_, ex_);
            }
            finally
            {
                ProcessOperationComplete(result_);
            }

            return dbrecord_;
        }

        /// <summary>
        /// Follows the same flow as ReadAllGMSServiceAlerts for GMS_CHECK_ALERT, keyed by the
        /// CheckAlertID column. On success, the cache for this type and revCtrID is marked
        /// complete.
        /// </summary>
        public List<DbTMSCheckAlert> ReadAllGMSCheckAlerts(int revCtrID)
        {
            if (ReadAllGMSCheckAlertsInterceptor != null)
                return  ReadAllGMSCheckAlertsInterceptor(revCtrID);

            // try and use results already cached by this accessor
            List<DbRecordBase> cachedResult_ = ReadAllRecords(typeof(DbTMSCheckAlert), revCtrID);
            // A non-null cached list, even an empty one, is copied and returned without any store
            // read or logging.
            if (cachedResult_ != null)
            {
                List<DbTMSCheckAlert> cachedRet_ = new List<DbTMSCheckAlert>(cachedResult_.Count);
                foreach (DbTMSCheckAlert item_ in cachedResult_)
                {
                    cachedRet_.Add(item_);
                }
                return cachedRet_;
            }
            DataStoreResult result_ = AllocateResult();
            result_.DbRecordType = DbRecordType.DbTMSCheckAlert;
            result_.Function = "ReadAllGMSCheckAlerts";
            DataStoreFilter filter_ = new DataStoreFilter();
            List<string> orderBy_ = new List<string>();
            
            result_.Arguments.Add("revCtrID", revCtrID);

            long hsID_ = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
                orderBy_.Add("ObjectNumber");
            if ("".Length > 0) 
                orderBy_.Add("");
            
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result_);

            List<DbTMSCheckAlert> retList_ = new List<DbTMSCheckAlert>();
            try
            {
                BinaryDataSet bds_ = null;
                if (_LiveDatabaseReads)
                {
                    bds_ = m_DbDataStore.ReadRecordsDirect("GMS_CHECK_ALERT", hsID_, filter_, orderBy_);
                }
                else
                {
                    bds_ = m_DbDataStore.ReadRecords("GMS_CHECK_ALERT", hsID_, filter_, orderBy_);
                }
                if (bds_ == null)
                    bds_ = m_DbDataStore.EmptyBDS("GMS_CHECK_ALERT");
                int CheckAlertID_Col_ = bds_.GetColIndexByName("CheckAlertID");
                for (int i_ = 0; i_ < bds_.Rows; i_++)
                {
                    // Each row's CheckAlertID is read before conversion, so a row with an already
                    // cached id is never converted again.
                    long key_ = bds_.GetInt64(i_, CheckAlertID_Col_);
                    DbTMSCheckAlert dbrecord_ = FindCachedObjectById(typeof(DbTMSCheckAlert), revCtrID, key_) as DbTMSCheckAlert;
                    if (dbrecord_ != null)
                    {
                        retList_.Add(dbrecord_);
                    }
                    else
                    {
                        GMS_CHECK_ALERT rawrecord_ = new GMS_CHECK_ALERT (bds_, i_);
                        dbrecord_ = DbTMSCheckAlert.Create(this, rawrecord_.CheckAlertID, rawrecord_);
                        retList_.Add(dbrecord_);
                        AddCachedObjectById(typeof(DbTMSCheckAlert), revCtrID, key_, dbrecord_);
                    }
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex_)
            {
                ProcessOperationException(result_, ex_);
                // Rows converted before the exception stay in the cache, added by
                // AddCachedObjectById, even though the list is returned incomplete.
                return retList_;
            }
            finally
            {
                ProcessOperationComplete(result_);
            }
            // The type is marked complete only when the read did not throw; the catch returns early.
            SetCacheComplete(typeof(DbTMSCheckAlert), revCtrID);
            return retList_;
        }

        /// <summary>
        /// Has the same shape as ReadGMSCheckAlertByID, for GMS_RESERVATION_PERIOD. The interceptor
        /// gets 0 for the revenue center, the id cache is tried next, and then comes a single-row
        /// read filtered on ReservationPeriodID only.
        /// </summary>
        public DbTMSReservationPeriod ReadGMSReservationPeriodByID(int revCtrID, DbKey.ReservationPeriodID reservationPeriodID)
        {
            // The 0 passed here in place of revCtrID matches the other by-id readers.
            if (ReadGMSReservationPeriodByIDInterceptor != null)
                return  ReadGMSReservationPeriodByIDInterceptor(0, reservationPeriodID);
            
            // see if anyone has magically requested this record
            DbTMSReservationPeriod dbrec_ = FindCachedObjectById(typeof(DbTMSReservationPeriod), revCtrID, (Int64)reservationPeriodID) as DbTMSReservationPeriod;
            if (dbrec_ != null)
                return dbrec_;
            DataStoreResult result_ = AllocateResult();
            result_.DbRecordType = DbRecordType.DbTMSReservationPeriod;
            result_.Function = "ReadGMSReservationPeriodByID";
            DataStoreFilter filter_ = new DataStoreFilter();
            List<string> orderBy_ = new List<string>();
            
            result_.Arguments.Add("reservationPeriodID", (Int64)reservationPeriodID);

            // The filter value and the cache key both come from the same Int64 cast of the DbKey.
            filter_.Add("ReservationPeriodID", TypeCode.Int64, (Int64)reservationPeriodID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result_);
               
            try
            {
                BinaryDataSet bds_ = null;
                if (_LiveDatabaseReads)
                {
                    // No hierarchy id is given, so this read is not narrowed by revCtrID.
                    bds_ = m_DbDataStore.ReadOneRecordDirect("GMS_RESERVATION_PERIOD", filter_);
                }
                else
                {
                    bds_ = m_DbDataStore.ReadOneRecord("GMS_RESERVATION_PERIOD", filter_);
                }
                if (bds_ == null)
                    bds_ = m_DbDataStore.EmptyBDS("GMS_RESERVATION_PERIOD");
                if (bds_.Rows > 0)
                {
                    GMS_RESERVATION_PERIOD rawrecord_ = new GMS_RESERVATION_PERIOD(bds_, 0);
                    dbrec_ = DbTMSReservationPeriod.Create(this, rawrecord_.ReservationPeriodID, rawrecord_);
                    // Cached under revCtrID with the id taken from the raw row.
                    AddCachedObjectById(typeof(DbTMSReservationPeriod), revCtrID, rawrecord_.ReservationPeriodID, dbrec_);
                }
                
                if (dbrec_ == null)
                {
                    // A miss is recorded with the GMS_RESERVATION_PERIOD raw file type, and null
                    // is returned.
                    ProcessOperationFailure(result_, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_RESERVATION_PERIOD);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex_)
            {
                ProcessOperationException(result_, ex_);
            }
            finally
            {
                ProcessOperationComplete(result_);
            }

            return dbrec_;
        }

        /// <summary>
        /// Looks up a reservation period by object number, with the same zero guard, object-number
        /// cache and hierarchy-scoped single-row read as the other by-number readers.
        /// </summary>
        public DbTMSReservationPeriod ReadGMSReservationPeriodByNum(int revCtrID, int objectNumber)
        {
            if (ReadGMSReservationPeriodByNumInterceptor != null)
                return  ReadGMSReservationPeriodByNumInterceptor(revCtrID, objectNumber);

            // see if anyone has magically requested this record
            // (null objects aren't ever cached)
            if (objectNumber == 0) return null;
            // Reached only for a non-zero object number; zero returned null just above.
            DbTMSReservationPeriod dbrec_ = FindCachedObjectByObjectNumber(typeof(DbTMSReservationPeriod), revCtrID, objectNumber) as DbTMSReservationPeriod;
            if (dbrec_ != null)
                return dbrec_;

            DataStoreResult result_ = AllocateResult();
            result_.DbRecordType = DbRecordType.DbTMSReservationPeriod;
            result_.Function = "ReadGMSReservationPeriodByNum";
            DataStoreFilter filter_ = new DataStoreFilter();
            List<string> orderBy_ = new List<string>();
            
            // arguments
            result_.Arguments.Add("revCtrID", revCtrID);
            result_.Arguments.Add("objectNumber", objectNumber);

            // filter by object number
            filter_.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            
            long hsID_ = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
                orderBy_.Add("ObjectNumber");
            if ("".Length > 0) 
                orderBy_.Add("");
            
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result_);

            DbTMSReservationPeriod dbrecord_ = null;
            try
            {
                BinaryDataSet bds_ = null;
                if (_LiveDatabaseReads)
                {
                    bds_ = m_DbDataStore.ReadOneRecordDirect("GMS_RESERVATION_PERIOD", hsID_, filter_, orderBy_);
                }
                else
                {
                    bds_ = m_DbDataStore.ReadOneRecord("GMS_RESERVATION_PERIOD", hsID_, filter_, orderBy_);
                }
                if (bds_ == null)
                    bds_ = m_DbDataStore.EmptyBDS("GMS_RESERVATION_PERIOD");
                if (bds_.Rows > 0)
                {
                    GMS_RESERVATION_PERIOD rawrecord_ = new GMS_RESERVATION_PERIOD(bds_, 0);
                    dbrecord_ = DbTMSReservationPeriod.Create(this, rawrecord_.ReservationPeriodID, rawrecord_);
                    // Cached by ReservationPeriodID, so ReadGMSReservationPeriodByID can find this
                    // object under the same revCtrID.
                    AddCachedObjectById(typeof(DbTMSReservationPeriod), revCtrID, rawrecord_.ReservationPeriodID, dbrecord_);
                }
                
                if (dbrecord_ == null)
                {
                    ProcessOperationFailure(result_, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_RESERVATION_PERIOD);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex_)
            {
                ProcessOperationException(result_, ex_);
            }
            finally
            {
                ProcessOperationComplete(result_);
            }

            return dbrecord_;
        }

        /// <summary>
        /// Returns every reservation period for revCtrID, either copied from the cached list or
        /// read from GMS_RESERVATION_PERIOD ordered on ObjectNumber.
        /// </summary>
        public List<DbTMSReservationPeriod> ReadAllGMSReservationPeriod(int revCtrID)
        {
            if (ReadAllGMSReservationPeriodInterceptor != null)
                return  ReadAllGMSReservationPeriodInterceptor(revCtrID);

            // try and use results already cached by this accessor
            List<DbRecordBase> cachedResult_ = ReadAllRecords(typeof(DbTMSReservationPeriod), revCtrID);
            // The cached branch returns a fresh typed list holding the same record instances.
            if (cachedResult_ != null)
            {
                List<DbTMSReservationPeriod> cachedRet_ = new List<DbTMSReservationPeriod>(cachedResult_.Count);
                foreach (DbTMSReservationPeriod item_ in cachedResult_)
                {
                    cachedRet_.Add(item_);
                }
                return cachedRet_;
            }
            DataStoreResult result_ = AllocateResult();
            result_.DbRecordType = DbRecordType.DbTMSReservationPeriod;
            result_.Function = "ReadAllGMSReservationPeriod";
            DataStoreFilter filter_ = new DataStoreFilter();
            List<string> orderBy_ = new List<string>();
            
            result_.Arguments.Add("revCtrID", revCtrID);

            long hsID_ = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
                orderBy_.Add("ObjectNumber");
            if ("".Length > 0) 
                orderBy_.Add("");
            
            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result_);

            List<DbTMSReservationPeriod> retList_ = new List<DbTMSReservationPeriod>();
            try
            {
                BinaryDataSet bds_ = null;
                if (_LiveDatabaseReads)
                {
                    bds_ = m_DbDataStore.ReadRecordsDirect("GMS_RESERVATION_PERIOD", hsID_, filter_, orderBy_);
                }
                else
                {
                    bds_ = m_DbDataStore.ReadRecords("GMS_RESERVATION_PERIOD", hsID_, filter_, orderBy_);
                }
                if (bds_ == null)
                    bds_ = m_DbDataStore.EmptyBDS("GMS_RESERVATION_PERIOD");
                // The ReservationPeriodID column supplies each row's cache key.
                int reservationPeriodID_Col_ = bds_.GetColIndexByName("ReservationPeriodID");
                for (int i_ = 0; i_ < bds_.Rows; i_++)
                {
                    long key_ = bds_.GetInt64(i_, reservationPeriodID_Col_);
                    // For example, if ids 7 and 9 come back and 7 is already cached, the list
                    // holds the cached object for 7 and a newly created one for 9, and only 9 is
                    // added to the cache.
                    DbTMSReservationPeriod dbrecord_ = FindCachedObjectById(typeof(DbTMSReservationPeriod), revCtrID, key_) as DbTMSReservationPeriod;
                    if (dbrecord_ != null)
                    {
                        retList_.Add(dbrecord_);
                    }
                    else
                    {
                        GMS_RESERVATION_PERIOD rawrecord_ = new GMS_RESERVATION_PERIOD (bds_, i_);
                        dbrecord_ = DbTMSReservationPeriod.Create(this, rawrecord_.ReservationPeriodID, rawrecord_);
                        retList_.Add(dbrecord_);
                        AddCachedObjectById(typeof(DbTMSReservationPeriod), revCtrID, key_, dbrecord_);
                    }
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex_)
            {
                ProcessOperationException(result_, ex_);
                // On an exception, the partially filled list is returned after the finally block
                // runs.
                return retList_;
            }
            finally
            {
                ProcessOperationComplete(result_);
            }
            // This runs only on success; the catch above returns early.
            SetCacheComplete(typeof(DbTMSReservationPeriod), revCtrID);
            return retList_;
        }

        /// <summary>
        /// Looks up an acceptance limit by its id key in GMS_ACCEPTANCE_LIMIT, following the same
        /// unscoped by-id pattern as the check alert and reservation period readers.
        /// </summary>
        public DbTMSAcceptanceLimit ReadGMSAcceptanceLimitByID(int revCtrID, DbKey.AcceptanceLimitID acceptanceLimitID)
        {
            // Like the other by-id interceptors, it receives 0 instead of revCtrID.
            if (ReadGMSAcceptanceLimitByIDInterceptor != null)
                return ReadGMSAcceptanceLimitByIDInterceptor(0, acceptanceLimitID);
            
            // see if anyone has magically requested this record
            DbTMSAcceptanceLimit dbrec_ = FindCachedObjectById(typeof(DbTMSAcceptanceLimit), revCtrID, (Int64)acceptanceLimitID) as DbTMSAcceptanceLimit;
            if (dbrec_ != null)
                return dbrec_;
            DataStoreResult result_ = AllocateResult();
            result_.DbRecordType = DbRecordType.DbTMSAcceptanceLimit;
            result_.Function = "ReadGMSAcceptanceLimitByID";
            DataStoreFilter filter_ = new DataStoreFilter();
            List<string> orderBy_ = new List<string>();
            
            result_.Arguments.Add("acceptanceLimitID", (Int64)acceptanceLimitID);

            // The filter holds only AcceptanceLimitID, typed as Int64.
            filter_.Add("AcceptanceLimitID", TypeCode.Int64, (Int64)acceptanceLimitID);

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result_);
               
            try
            {
                BinaryDataSet bds_ = null;
                if (_LiveDatabaseReads)
                {
                    // Direct or plain read as chosen by _LiveDatabaseReads, each given only the
                    // table name and the filter.
                    bds_ = m_DbDataStore.ReadOneRecordDirect("GMS_ACCEPTANCE_LIMIT", filter_);
                }
                else
                {
                    bds_ = m_DbDataStore.ReadOneRecord("GMS_ACCEPTANCE_LIMIT", filter_);
                }
                if (bds_ == null)
                    bds_ = m_DbDataStore.EmptyBDS("GMS_ACCEPTANCE_LIMIT");
                if (bds_.Rows > 0)
                {
                    GMS_ACCEPTANCE_LIMIT rawrecord_ = new GMS_ACCEPTANCE_LIMIT(bds_, 0);
                    dbrec_ = DbTMSAcceptanceLimit.Create(this, rawrecord_.AcceptanceLimitID, rawrecord_);
                    // Cached under revCtrID and the row's AcceptanceLimitID, the same key pair the
                    // lookup above searches.
                    AddCachedObjectById(typeof(DbTMSAcceptanceLimit), revCtrID, rawrecord_.AcceptanceLimitID, dbrec_);
                }
                
                if (dbrec_ == null)
                {
                    // Reached when the data set has no rows; the caller receives null.
                    ProcessOperationFailure(result_, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_ACCEPTANCE_LIMIT);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex_)
            {
                ProcessOperationException(result_, ex_);
            }
            finally
            {
                ProcessOperationComplete(result_);
            }

            // Either the cached object, the newly created one, or null when no row matched.
            return dbrec_;
        }
    }

}
