/*
 * Reads currency, currency instance, currency parameter, currency conversion and language
 * information data from the data store and turns raw rows into Db objects through their factories.
 * Every public read first checks its interceptor delegate and, if one is set, returns that
 * delegate's value untouched. Otherwise it allocates a DataStoreResult, records the function name
 * and arguments, builds a filter and field list, and logs when the accessor logging level is above
 * zero. The store reads (all but ReadCurrencyParameter) then go through m_DbDataStore, using the
 * Direct call when _LiveDatabaseReads is set. Single-record reads return null both when nothing
 * matches and on an exception. List reads return an empty list when nothing matches and null only
 * on an exception. ProcessOperationComplete ends every call that is not intercepted.
 */
using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {
        // Methods
        public DbCurrency ReadCurrencyByNum(int revCtrID, int objectNumber)
        {
            // When this delegate is set it fully replaces the read: no result is allocated,
            // nothing is logged, and neither ProcessOperationSuccess nor ProcessOperationComplete
            // is called for this call.
            if (this.ReadCurrencyByNumInterceptor != null)
            {
                return this.ReadCurrencyByNumInterceptor(revCtrID, objectNumber);
            }
            // This one result object is passed to LogAccessor, ProcessOperationFailure,
            // ProcessOperationException and ProcessOperationComplete, so everything reported about
            // this call is gathered on it.
            Elmetor.PosCore.Extensibility.DataStore.DataStoreResult result = this.AllocateResult();
            result.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCurrency;
            result.Function = "ReadCurrencyByNum";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> lstFields = new List<string>();
            // Arguments are recorded widened to long, while the filter below matches the column as
            // Int32; for revCtrID 5 and objectNumber 101 the result holds 5L and 101L and the
            // filter compares ObjectNumber with 101.
            result.Arguments.Add("revCtrID", (long)revCtrID);
            result.Arguments.Add("objectNumber", (long)objectNumber);
            filter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
            // This call sits before the try block, so an exception it throws reaches the caller
            // directly: ProcessOperationException is not called and the finally block with
            // ProcessOperationComplete is never entered.
            long lHsId = RevCtrID_To_HierStrucID(revCtrID);
            string sAFNName = "ObjectNumber";
            // The literal is not empty, so ObjectNumber is always added to lstFields, which is
            // passed to the store together with the filter and hierarchy id.
            if (sAFNName.Length > 0)
            {
                lstFields.Add("ObjectNumber");
            }
            // Logging runs after Function and Arguments are filled in, so LogAccessor sees the
            // complete request; a level of zero or below skips it.
            if (m_AccessorLoggingLevel > (int)0)
                this.LogAccessor(result);
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResult = null;
                // The flag is read on each call and only selects between the Direct and non-Direct
                // store calls; both receive the same table name, hierarchy id, filter and field
                // list.
                if (_LiveDatabaseReads)
                {
                    bdsResult = this.m_DbDataStore.ReadOneRecordDirect("CURRENCY", lHsId, filter, lstFields);
                }
                else
                {
                    bdsResult = this.m_DbDataStore.ReadOneRecord("CURRENCY", lHsId, filter, lstFields);
                }
                // A null from the store is replaced by an empty set for the same table, so the
                // Rows test that follows needs no null check and a null read ends in the not-found
                // path.
                if (bdsResult == null)
                {
                    bdsResult = this.m_DbDataStore.EmptyBDS("CURRENCY");
                }
                // Only row 0 is used even if several rows match. The Db object is keyed by the
                // CurrencyID read from that row, not by the object number passed in.
                if (bdsResult.Rows > 0)
                {
                    CURRENCY rec = new CURRENCY(bdsResult, 0);
                    DbCurrency dbRec = DbCurrencyFactory.Create(this, rec.CurrencyID, rec);
                    // Success is reported before returning; the finally block still runs
                    // afterwards.
                    this.ProcessOperationSuccess();
                    return dbRec;
                }
                else
                {
                    // Not-found is reported with ObjectNotFound and the CURRENCY raw file type;
                    // because the return is null here as well as after an exception, callers
                    // cannot tell the two apart from the return value alone.
                    this.ProcessOperationFailure(result,
                                                 DataStoreStatus.ObjectNotFound,
                                                 null,
                                                 RawFileType.CURRENCY);
                    return null; // didn't read a thing
                }
            }
            catch (Exception exc)
            {
                // Exceptions thrown by the store call, the CURRENCY row constructor or the factory
                // all end here; the exception is handed over with the result and null is returned.
                this.ProcessOperationException(result, exc);
                return null;
            }
            finally
            {
                // Runs after the success, not-found and exception paths alike, so it is the single
                // point where every non-intercepted call is closed.
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Attempts to return all Currency
        /// </summary>
        /// <returns>Return a list of matching Currency</returns> 
        public List<DbCurrency> ReadAllCurrency()
        {
            // An installed delegate replaces the whole read, including logging and completion
            // reporting.
            if (this.ReadAllCurrencyInterceptor != null)
            {
                return this.ReadAllCurrencyInterceptor();
            }
            Elmetor.PosCore.Extensibility.DataStore.DataStoreResult result = this.AllocateResult();
            result.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCurrency;
            result.Function = "ReadAllCurrency";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> lstFields = new List<string>();
            // No conditions are added to the filter, so the request covers every CURRENCY row
            // under the property hierarchy id held in m_PropertyHierStrucID.
            long lHsId = m_PropertyHierStrucID;
            string sAFNName = "ObjectNumber";
            if (sAFNName.Length > 0)
            {
                lstFields.Add("ObjectNumber");
            }
            if (m_AccessorLoggingLevel > (int)0)
                this.LogAccessor(result);
            try
            {
                // The list is created inside the try, so zero rows give an empty list and only an
                // exception gives null.
                List<DbCurrency> lstResult = new List<DbCurrency>();
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResult = null;
                if (_LiveDatabaseReads)
                {
                    bdsResult = this.m_DbDataStore.ReadRecordsDirect("CURRENCY", lHsId, filter, lstFields);
                }
                else
                {
                    bdsResult = this.m_DbDataStore.ReadRecords("CURRENCY", lHsId, filter, lstFields);
                }
                if (bdsResult == null)
                {
                    bdsResult = this.m_DbDataStore.EmptyBDS("CURRENCY");
                }
                // Each row index becomes one Db object in store order; with Rows equal to 3, rows
                // 0, 1 and 2 are wrapped and each is keyed by its own CurrencyID.
                for (int i = 0; i < bdsResult.Rows; ++i)
                {
                    CURRENCY rec = new CURRENCY(bdsResult, i);
                    lstResult.Add(DbCurrencyFactory.Create(this, rec.CurrencyID, rec));
                }
                // Success is reported even for an empty list; this method never calls
                // ProcessOperationFailure.
                this.ProcessOperationSuccess();
                return lstResult;
            }
            catch (Exception exc)
            {
                // Null here means the read failed with an exception, never that the table was
                // empty.
                this.ProcessOperationException(result, exc);
                return null;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Looks up one CURRENCY_INSTANCE row by its CurrInstID using the filter-only store call,
        /// so no hierarchy id or field list takes part in this read.
        /// </summary>
        public DbCurrencyInstance ReadCurrencyInstanceByID(DbKey.CurrInstID currInstID)
        {
            if (this.ReadCurrencyInstanceByIDInterceptor != null)
            {
                return this.ReadCurrencyInstanceByIDInterceptor(currInstID);
            }
            Elmetor.PosCore.Extensibility.DataStore.DataStoreResult result = this.AllocateResult();
            result.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCurrencyInstance;
            result.Function = "ReadCurrencyInstanceByID";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> lstFields = new List<string>();
            // The key goes through its explicit conversions twice: to long for the logged
            // arguments and to int for the Int32 filter; a key converting to 7 gives 7L in
            // Arguments and 7 in the filter.
            result.Arguments.Add("currInstID", (long)((DbKey.CurrInstID)currInstID));
            filter.Add("CurrInstID", System.TypeCode.Int32, (int)(DbKey.CurrInstID)currInstID);
            if (m_AccessorLoggingLevel > (int)0)
                this.LogAccessor(result);
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResult = null;
                // The two-argument store calls get no hierarchy id, so this lookup is not limited
                // to the property scope that the index and currency reads use.
                if (_LiveDatabaseReads)
                {
                    bdsResult = this.m_DbDataStore.ReadOneRecordDirect("CURRENCY_INSTANCE", filter);
                }
                else
                {
                    bdsResult = this.m_DbDataStore.ReadOneRecord("CURRENCY_INSTANCE", filter);
                }
                if (bdsResult == null)
                {
                    bdsResult = this.m_DbDataStore.EmptyBDS("CURRENCY_INSTANCE");
                }
                // Row 0 is wrapped and keyed by the CurrInstID read from that row.
                if (bdsResult.Rows > 0)
                {
                    CURRENCY_INSTANCE rec = new CURRENCY_INSTANCE(bdsResult, 0);
                    DbCurrencyInstance dbRec = DbCurrencyInstanceFactory.Create(this, rec.CurrInstID, rec);
                    this.ProcessOperationSuccess();
                    return dbRec;
                }
                else
                {
                    this.ProcessOperationFailure(result,
                                                 DataStoreStatus.ObjectNotFound,
                                                 null,
                                                 RawFileType.CURRENCY_INSTANCE);
                    return null; // didn't read a thing
                }
            }
            catch (Exception exc)
            {
                // Null is returned after an exception as well as after not-found above.
                this.ProcessOperationException(result, exc);
                return null;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Attempts to the CurrencyInstance object with the currInstIndex
        /// </summary>
        /// <param name="currInstIndex"></param>
        /// <returns>Returns the CurrencyInstance object with the currInstIndex</returns> 
        public DbCurrencyInstance ReadCurrencyInstanceByIndex(int currInstIndex)
        {
            // An installed delegate answers this lookup without any store access or result
            // reporting.
            if (this.ReadCurrencyInstanceByIndexInterceptor != null)
            {
                return this.ReadCurrencyInstanceByIndexInterceptor(currInstIndex);
            }
            Elmetor.PosCore.Extensibility.DataStore.DataStoreResult result = this.AllocateResult();
            result.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCurrencyInstance;
            result.Function = "ReadCurrencyInstanceByIndex";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> lstFields = new List<string>();
            result.Arguments.Add("currInstIndex", (long)currInstIndex);
            // The filter matches the CurrInstIndex column as Int32, and the read is limited to the
            // property hierarchy id, with CurrInstIndex as the single requested field name.
            filter.Add("CurrInstIndex", System.TypeCode.Int32, currInstIndex);
            long lHsId = m_PropertyHierStrucID;
            string sAFNName = "CurrInstIndex";
            if (sAFNName.Length > 0)
            {
                lstFields.Add("CurrInstIndex");
            }
            if (m_AccessorLoggingLevel > (int)0)
                this.LogAccessor(result);
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResult = null;
                if (_LiveDatabaseReads)
                {
                    bdsResult = this.m_DbDataStore.ReadOneRecordDirect("CURRENCY_INSTANCE", lHsId, filter, lstFields);
                }
                else
                {
                    bdsResult = this.m_DbDataStore.ReadOneRecord("CURRENCY_INSTANCE", lHsId, filter, lstFields);
                }
                if (bdsResult == null)
                {
                    bdsResult = this.m_DbDataStore.EmptyBDS("CURRENCY_INSTANCE");
                }
                if (bdsResult.Rows > 0)
                {
                    // The Db object is keyed by the row's CurrInstID, not by the index argument;
                    // asking for index 2 returns the instance whose own CurrInstID was stored in
                    // that row.
                    CURRENCY_INSTANCE rec = new CURRENCY_INSTANCE(bdsResult, 0);
                    DbCurrencyInstance dbRec = DbCurrencyInstanceFactory.Create(this, rec.CurrInstID, rec);
                    this.ProcessOperationSuccess();
                    return dbRec;
                }
                else
                {
                    this.ProcessOperationFailure(result,
                                                 DataStoreStatus.ObjectNotFound,
                                                 null,
                                                 RawFileType.CURRENCY_INSTANCE);
                    // Not-found is reported with the CURRENCY_INSTANCE raw file type before null
                    // is returned.
                    return null; // didn't read a thing
                }
            }
            catch (Exception exc)
            {
                this.ProcessOperationException(result, exc);
                return null;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Attempts to the CurrencyInstance object with the currid
        /// </summary>
        /// <param name="currid"></param>
        /// <returns>Returns the CurrencyInstance object with the currid</returns> 
        public DbCurrencyInstance ReadCurrencyInstanceByCurrencyID(DbKey.CurrencyID currid)
        {
            // An installed delegate replaces this lookup entirely.
            if (this.ReadCurrencyInstanceByCurrencyIDInterceptor != null)
            {
                return this.ReadCurrencyInstanceByCurrencyIDInterceptor(currid);
            }
            Elmetor.PosCore.Extensibility.DataStore.DataStoreResult result = this.AllocateResult();
            result.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCurrencyInstance;
            result.Function = "ReadCurrencyInstanceByCurrencyID";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> lstFields = new List<string>();
            result.Arguments.Add("currid", (long)((DbKey.CurrencyID)currid));
            // This filters CURRENCY_INSTANCE on its CurrencyID column; when several instances
            // carry the same currency only the first returned row is used.
            filter.Add("CurrencyID", System.TypeCode.Int32, (int)(DbKey.CurrencyID)currid);
            long lHsId = m_PropertyHierStrucID;
            // The field list names CurrInstIndex here even though the filter is on CurrencyID.
            string sAFNName = "CurrInstIndex";
            if (sAFNName.Length > 0)
            {
                lstFields.Add("CurrInstIndex");
            }
            if (m_AccessorLoggingLevel > (int)0)
                this.LogAccessor(result);
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResult = null;
                if (_LiveDatabaseReads)
                {
                    bdsResult = this.m_DbDataStore.ReadOneRecordDirect("CURRENCY_INSTANCE", lHsId, filter, lstFields);
                }
                else
                {
                    bdsResult = this.m_DbDataStore.ReadOneRecord("CURRENCY_INSTANCE", lHsId, filter, lstFields);
                }
                if (bdsResult == null)
                {
                    bdsResult = this.m_DbDataStore.EmptyBDS("CURRENCY_INSTANCE");
                }
                if (bdsResult.Rows > 0)
                {
                    CURRENCY_INSTANCE rec = new CURRENCY_INSTANCE(bdsResult, 0);
                    // As in the other instance reads, the key comes from the row's CurrInstID
                    // rather than from the currency id argument.
                    DbCurrencyInstance dbRec = DbCurrencyInstanceFactory.Create(this, rec.CurrInstID, rec);
                    this.ProcessOperationSuccess();
                    return dbRec;
                }
                else
                {
                    this.ProcessOperationFailure(result,
                                                 DataStoreStatus.ObjectNotFound,
                                                 null,
                                                 RawFileType.CURRENCY_INSTANCE);
                    // Null is returned when no instance carries this currency id within the
                    // property scope.
                    return null; // didn't read a thing
                }
            }
            catch (Exception exc)
            {
                this.ProcessOperationException(result, exc);
                return null;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Attempts to the list of CurrencyInstance objects in the property.
        /// </summary>
        /// <returns>Returns a list of CurrencyInstance objects</returns> 
        public List<DbCurrencyInstance> ReadAllCurrencyInstances()
        {
            // An installed delegate replaces this list read.
            if (this.ReadAllCurrencyInstancesInterceptor != null)
            {
                return this.ReadAllCurrencyInstancesInterceptor();
            }
            Elmetor.PosCore.Extensibility.DataStore.DataStoreResult result = this.AllocateResult();
            result.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCurrencyInstance;
            result.Function = "ReadAllCurrencyInstances";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> lstFields = new List<string>();
            // The filter stays empty, so all CURRENCY_INSTANCE rows under the property hierarchy
            // id are requested.
            long lHsId = m_PropertyHierStrucID;
            string sAFNName = "CurrInstIndex";
            if (sAFNName.Length > 0)
            {
                lstFields.Add("CurrInstIndex");
            }
            if (m_AccessorLoggingLevel > (int)0)
                this.LogAccessor(result);
            try
            {
                List<DbCurrencyInstance> lstResult = new List<DbCurrencyInstance>();
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResult = null;
                if (_LiveDatabaseReads)
                {
                    bdsResult = this.m_DbDataStore.ReadRecordsDirect("CURRENCY_INSTANCE", lHsId, filter, lstFields);
                }
                else
                {
                    bdsResult = this.m_DbDataStore.ReadRecords("CURRENCY_INSTANCE", lHsId, filter, lstFields);
                }
                if (bdsResult == null)
                {
                    bdsResult = this.m_DbDataStore.EmptyBDS("CURRENCY_INSTANCE");
                }
                // One Db object per row, each keyed by its own CurrInstID; zero rows leave the
                // list empty.
                for (int i = 0; i < bdsResult.Rows; ++i)
                {
                    CURRENCY_INSTANCE rec = new CURRENCY_INSTANCE(bdsResult, i);
                    lstResult.Add(DbCurrencyInstanceFactory.Create(this, rec.CurrInstID, rec));
                }
                this.ProcessOperationSuccess();
                return lstResult;
            }
            catch (Exception exc)
            {
                this.ProcessOperationException(result, exc);
                // Null signals an exception; an empty table yields an empty list instead.
                return null;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Builds the currency parameters object from the factory alone; no table is read and no
        /// filter condition is used.
        /// </summary>
        public DbCurrencyParameters ReadCurrencyParameter()
        {
            if (this.ReadCurrencyParameterInterceptor != null)
            {
                // An installed delegate supplies the parameters object instead of the factory.
                return this.ReadCurrencyParameterInterceptor();
            }
            Elmetor.PosCore.Extensibility.DataStore.DataStoreResult result = this.AllocateResult();
            result.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCurrencyParameters;
            result.Function = "ReadCurrencyParameter";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> lstFields = new List<string>();
            if (m_AccessorLoggingLevel > (int)0)
                this.LogAccessor(result);
            try
            {
                // The id comes from Property_HierStrucID() rather than from the
                // m_PropertyHierStrucID field used by the other property-scoped reads, and it is
                // passed as the factory's id with a null raw record.
                long revCtrID = Property_HierStrucID();
                DbCurrencyParameters dbRec = DbCurrencyParametersFactory.Create(this, revCtrID, null);
                // There is no not-found branch, so success is reported whatever the factory
                // returns, including null; null from this method otherwise means the factory
                // threw.
                this.ProcessOperationSuccess();
                return dbRec;
            }
            catch (Exception exc)
            {
                this.ProcessOperationException(result, exc);
                return null;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Reads one CURRENCY_CONVERSION row by object number without a hierarchy id, using the
        /// filter-only store call.
        /// </summary>
        public DbCurrencyConversion ReadCurrencyConversionByNumber(int objectNumber)
        {
            if (this.ReadCurrencyConversionByNumberInterceptor != null)
            {
                // An installed delegate replaces this lookup.
                return this.ReadCurrencyConversionByNumberInterceptor(objectNumber);
            }
            Elmetor.PosCore.Extensibility.DataStore.DataStoreResult result = this.AllocateResult();
            result.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCurrencyConversion;
            result.Function = "ReadCurrencyConversionByNumber";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> lstFields = new List<string>();
            result.Arguments.Add("objectNumber", (long)objectNumber);
            filter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
            string sAFNName = "ObjectNumber";
            if (sAFNName.Length > 0)
            {
                lstFields.Add("ObjectNumber");
            }
            if (m_AccessorLoggingLevel > (int)0)
                this.LogAccessor(result);
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResult = null;
                if (_LiveDatabaseReads)
                {
                    // Only the table name and filter are passed, so the ObjectNumber field list
                    // built above does not reach the store in this method.
                    bdsResult = this.m_DbDataStore.ReadOneRecordDirect("CURRENCY_CONVERSION", filter);
                }
                else
                {
                    bdsResult = this.m_DbDataStore.ReadOneRecord("CURRENCY_CONVERSION", filter);
                }
                if (bdsResult == null)
                {
                    bdsResult = this.m_DbDataStore.EmptyBDS("CURRENCY_CONVERSION");
                }
                if (bdsResult.Rows > 0)
                {
                    // The Db object is keyed by the row's CurrConvID, not by the object number.
                    CURRENCY_CONVERSION rec = new CURRENCY_CONVERSION(bdsResult, 0);
                    DbCurrencyConversion dbRec = DbCurrencyConversionFactory.Create(this, rec.CurrConvID, rec);
                    this.ProcessOperationSuccess();
                    return dbRec;
                }
                else
                {
                    this.ProcessOperationFailure(result,
                                                 DataStoreStatus.ObjectNotFound,
                                                 null,
                                                 RawFileType.CURRENCY_CONVERSION);
                    // Null after ObjectNumber not-found, reported with the CURRENCY_CONVERSION raw
                    // file type.
                    return null; // didn't read a thing
                }
            }
            catch (Exception exc)
            {
                this.ProcessOperationException(result, exc);
                return null;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Attempts to the CurrencyConversion object with the currencyID and destCurrencyID
        /// </summary>
        /// <param name="currencyID"></param>
        /// <param name="destCurrencyID"></param>
        /// <returns>Returns the CurrencConversion object with the currencyID and destCurrencyID</returns> 
        public DbCurrencyConversion ReadCurrencyConversion(DbKey.CurrencyID currencyID,
                                                           DbKey.CurrencyID destCurrencyID)
        {
            // An installed delegate receives both ids and replaces the lookup.
            if (this.ReadCurrencyConversionInterceptor != null)
            {
                return this.ReadCurrencyConversionInterceptor(currencyID, destCurrencyID);
            }
            Elmetor.PosCore.Extensibility.DataStore.DataStoreResult result = this.AllocateResult();
            result.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCurrencyConversion;
            result.Function = "ReadCurrencyConversion";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> lstFields = new List<string>();
            result.Arguments.Add("currencyID", (long)((DbKey.CurrencyID)currencyID));
            result.Arguments.Add("destCurrencyID", (long)((DbKey.CurrencyID)destCurrencyID));
            // Both ids go into one filter, source under CurrencyID and destination under
            // DestCurrencyID; swapping the two arguments swaps which column each value is compared
            // with.
            filter.Add("CurrencyID", System.TypeCode.Int32, (int)(DbKey.CurrencyID)currencyID);
            filter.Add("DestCurrencyID", System.TypeCode.Int32, (int)(DbKey.CurrencyID)destCurrencyID);
            // Unlike the conversion lookup by number, this read is limited to the property
            // hierarchy id and passes a field list.
            long lHsId = m_PropertyHierStrucID;
            string sAFNName = "ObjectNumber";
            if (sAFNName.Length > 0)
            {
                lstFields.Add("ObjectNumber");
            }
            if (m_AccessorLoggingLevel > (int)0)
                this.LogAccessor(result);
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResult = null;
                if (_LiveDatabaseReads)
                {
                    bdsResult = this.m_DbDataStore.ReadOneRecordDirect("CURRENCY_CONVERSION", lHsId, filter, lstFields);
                }
                else
                {
                    bdsResult = this.m_DbDataStore.ReadOneRecord("CURRENCY_CONVERSION", lHsId, filter, lstFields);
                }
                if (bdsResult == null)
                {
                    bdsResult = this.m_DbDataStore.EmptyBDS("CURRENCY_CONVERSION");
                }
                if (bdsResult.Rows > 0)
                {
                    // Only row 0 is used if several conversions match the pair; its CurrConvID
                    // becomes the key.
                    CURRENCY_CONVERSION rec = new CURRENCY_CONVERSION(bdsResult, 0);
                    DbCurrencyConversion dbRec = DbCurrencyConversionFactory.Create(this, rec.CurrConvID, rec);
                    this.ProcessOperationSuccess();
                    return dbRec;
                }
                else
                {
                    this.ProcessOperationFailure(result,
                                                 DataStoreStatus.ObjectNotFound,
                                                 null,
                                                 RawFileType.CURRENCY_CONVERSION);
                    // Null when no conversion row matches the pair of ids within the property
                    // scope.
                    return null; // didn't read a thing
                }
            }
            catch (Exception exc)
            {
                this.ProcessOperationException(result, exc);
                return null;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Attempts to the list of CurrencyConversion objects with the currCurrencyID
        /// </summary>
        /// <param name="currencyID"></param>
        /// <returns>Returns a list of CurrencyConversion objects with the currCurrencyID</returns> 
        public List<DbCurrencyConversion> ReadCurrencyConversionsByCurrencyID(DbKey.CurrencyID currencyID)
        {
            // An installed delegate replaces this list read.
            if (this.ReadCurrencyConversionsByCurrencyIDInterceptor != null)
            {
                return this.ReadCurrencyConversionsByCurrencyIDInterceptor(currencyID);
            }
            Elmetor.PosCore.Extensibility.DataStore.DataStoreResult result = this.AllocateResult();
            result.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCurrencyConversion;
            result.Function = "ReadCurrencyConversionsByCurrencyID";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> lstFields = new List<string>();
            result.Arguments.Add("currencyID", (long)((DbKey.CurrencyID)currencyID));
            // Only the CurrencyID column is filtered, and the filter-only store call below means
            // the rows are not limited to a hierarchy id.
            filter.Add("CurrencyID", System.TypeCode.Int32, (int)(DbKey.CurrencyID)currencyID);
            if (m_AccessorLoggingLevel > (int)0)
                this.LogAccessor(result);
            try
            {
                List<DbCurrencyConversion> lstResult = new List<DbCurrencyConversion>();
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResult = null;
                if (_LiveDatabaseReads)
                {
                    bdsResult = this.m_DbDataStore.ReadRecordsDirect("CURRENCY_CONVERSION", filter);
                }
                else
                {
                    bdsResult = this.m_DbDataStore.ReadRecords("CURRENCY_CONVERSION", filter);
                }
                if (bdsResult == null)
                {
                    bdsResult = this.m_DbDataStore.EmptyBDS("CURRENCY_CONVERSION");
                }
                // Each matching conversion row becomes one Db object keyed by its CurrConvID; no
                // match gives an empty list.
                for (int i = 0; i < bdsResult.Rows; ++i)
                {
                    CURRENCY_CONVERSION rec = new CURRENCY_CONVERSION(bdsResult, i);
                    lstResult.Add(DbCurrencyConversionFactory.Create(this, rec.CurrConvID, rec));
                }
                this.ProcessOperationSuccess();
                return lstResult;
            }
            catch (Exception exc)
            {
                this.ProcessOperationException(result, exc);
                // Null only after an exception.
                return null;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Attempts to the list of CurrencyConversion objects with the destCurrencyID
        /// </summary>
        /// <param name="destCurrencyID"></param>
        /// <returns>Returns a list of CurrencyConversion objects with the destCurrencyID</returns> 
        public List<DbCurrencyConversion> ReadCurrencyConversionsByDestCurrencyID(DbKey.CurrencyID destCurrencyID)
        {
            // An installed delegate replaces this list read.
            if (this.ReadCurrencyConversionsByDestCurrencyIDInterceptor != null)
            {
                return this.ReadCurrencyConversionsByDestCurrencyIDInterceptor(destCurrencyID);
            }
            Elmetor.PosCore.Extensibility.DataStore.DataStoreResult result = this.AllocateResult();
            result.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCurrencyConversion;
            result.Function = "ReadCurrencyConversionsByDestCurrencyID";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> lstFields = new List<string>();
            result.Arguments.Add("destCurrencyID", (long)((DbKey.CurrencyID)destCurrencyID));
            // Mirrors the read by source currency but filters DestCurrencyID, again with no
            // hierarchy id.
            filter.Add("DestCurrencyID", System.TypeCode.Int32, (int)(DbKey.CurrencyID)destCurrencyID);
            if (m_AccessorLoggingLevel > (int)0)
                this.LogAccessor(result);
            try
            {
                List<DbCurrencyConversion> lstResult = new List<DbCurrencyConversion>();
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResult = null;
                if (_LiveDatabaseReads)
                {
                    bdsResult = this.m_DbDataStore.ReadRecordsDirect("CURRENCY_CONVERSION", filter);
                }
                else
                {
                    bdsResult = this.m_DbDataStore.ReadRecords("CURRENCY_CONVERSION", filter);
                }
                if (bdsResult == null)
                {
                    bdsResult = this.m_DbDataStore.EmptyBDS("CURRENCY_CONVERSION");
                }
                // One Db object per row in store order; zero rows give an empty list.
                for (int i = 0; i < bdsResult.Rows; ++i)
                {
                    CURRENCY_CONVERSION rec = new CURRENCY_CONVERSION(bdsResult, i);
                    lstResult.Add(DbCurrencyConversionFactory.Create(this, rec.CurrConvID, rec));
                }
                this.ProcessOperationSuccess();
                return lstResult;
            }
            catch (Exception exc)
            {
                this.ProcessOperationException(result, exc);
                return null;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Attempts to the list of CurrencyConversion objects with the currConvID.
        /// </summary>
        /// <returns>Returns a list of CurrencyConversion objects</returns> 
        public List<DbCurrencyConversion> ReadAllCurrencyConversions(DbKey.CurrConvID currConvID)
        {
            // An installed delegate receives the conversion id and replaces this read.
            if (this.ReadAllCurrencyConversionsInterceptor != null)
            {
                return this.ReadAllCurrencyConversionsInterceptor(currConvID);
            }
            Elmetor.PosCore.Extensibility.DataStore.DataStoreResult result = this.AllocateResult();
            result.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbCurrencyConversion;
            result.Function = "ReadAllCurrencyConversions";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> lstFields = new List<string>();
            result.Arguments.Add("currConvID", (long)((DbKey.CurrConvID)currConvID));
            // The filter keeps only rows whose CurrConvID equals the argument, so the list holds
            // only those rows and is empty when none match, despite the method's name.
            filter.Add("CurrConvID", System.TypeCode.Int32, (int)(DbKey.CurrConvID)currConvID);
            if (m_AccessorLoggingLevel > (int)0)
                this.LogAccessor(result);
            try
            {
                List<DbCurrencyConversion> lstResult = new List<DbCurrencyConversion>();
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResult = null;
                if (_LiveDatabaseReads)
                {
                    bdsResult = this.m_DbDataStore.ReadRecordsDirect("CURRENCY_CONVERSION", filter);
                }
                else
                {
                    bdsResult = this.m_DbDataStore.ReadRecords("CURRENCY_CONVERSION", filter);
                }
                if (bdsResult == null)
                {
                    bdsResult = this.m_DbDataStore.EmptyBDS("CURRENCY_CONVERSION");
                }
                // Rows are wrapped in order, each keyed by the CurrConvID read back from the row.
                for (int i = 0; i < bdsResult.Rows; ++i)
                {
                    CURRENCY_CONVERSION rec = new CURRENCY_CONVERSION(bdsResult, i);
                    lstResult.Add(DbCurrencyConversionFactory.Create(this, rec.CurrConvID, rec));
                }
                this.ProcessOperationSuccess();
                return lstResult;
            }
            catch (Exception exc)
            {
                this.ProcessOperationException(result, exc);
                return null;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// Attempts to list all the language information in the property.
        /// </summary>
        /// <returns>Returns all the language information in the property</returns>
        public List<DbLanguageInformation> ReadLanguageInformation()
        {
            // An installed delegate replaces this list read.
            if (this.ReadLanguageInformationInterceptor != null)
            {
                return this.ReadLanguageInformationInterceptor();
            }
            Elmetor.PosCore.Extensibility.DataStore.DataStoreResult result = this.AllocateResult();
            result.DbRecordType = Elmetor.PosCore.Extensibility.DataStore.DbRecordType.DbLanguageInformation;
            result.Function = "ReadLanguageInformation";
            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            List<string> lstFields = new List<string>();
            // No filter condition is added, so all LANGUAGE_INFORMATION rows under the property
            // hierarchy id are requested, with ObjectNumber as the field name.
            long lHsId = m_PropertyHierStrucID;
            string sAFNName = "ObjectNumber";
            if (sAFNName.Length > 0)
            {
                lstFields.Add("ObjectNumber");
            }
            if (m_AccessorLoggingLevel > (int)0)
                this.LogAccessor(result);
            try
            {
                List<DbLanguageInformation> lstResult = new List<DbLanguageInformation>();
                Elmetor.EGatewayHandlerCommon.BinaryDataSet bdsResult = null;
                if (_LiveDatabaseReads)
                {
                    bdsResult = this.m_DbDataStore.ReadRecordsDirect("LANGUAGE_INFORMATION", lHsId, filter, lstFields);
                }
                else
                {
                    bdsResult = this.m_DbDataStore.ReadRecords("LANGUAGE_INFORMATION", lHsId, filter, lstFields);
                }
                if (bdsResult == null)
                {
                    bdsResult = this.m_DbDataStore.EmptyBDS("LANGUAGE_INFORMATION");
                }
                for (int i = 0; i < bdsResult.Rows; ++i)
                {
                    // Each row is keyed by its LangID; with two rows the list holds two objects in
                    // the order the store returned them.
                    LANGUAGE_INFORMATION rec = new LANGUAGE_INFORMATION(bdsResult, i);
                    lstResult.Add(DbLanguageInformationFactory.Create(this, rec.LangID, rec));
                }
                this.ProcessOperationSuccess();
                return lstResult;
            }
            catch (Exception exc)
            {
                this.ProcessOperationException(result, exc);
                // Null only after an exception; no language rows give an empty list.
                return null;
            }
            finally
            {
                this.ProcessOperationComplete(result);
            }
        }

        /// <summary>
        /// These public delegate fields, one per read above, are checked at the top of their method
        /// each time it is called; a non-null delegate's return value is handed straight back, so
        /// assigning null restores the normal store read.
        /// </summary>
        public ReadCurrencyByNumInterceptor ReadCurrencyByNumInterceptor;
        public ReadAllCurrencyInterceptor ReadAllCurrencyInterceptor;
        public ReadCurrencyInstanceByIDInterceptor ReadCurrencyInstanceByIDInterceptor;
        public ReadCurrencyInstanceByIndexInterceptor ReadCurrencyInstanceByIndexInterceptor;
        public ReadCurrencyInstanceByCurrencyIDInterceptor ReadCurrencyInstanceByCurrencyIDInterceptor;
        public ReadAllCurrencyInstancesInterceptor ReadAllCurrencyInstancesInterceptor;
        public ReadCurrencyParameterInterceptor ReadCurrencyParameterInterceptor;
        public ReadCurrencyConversionByNumberInterceptor ReadCurrencyConversionByNumberInterceptor;
        public ReadCurrencyConversionInterceptor ReadCurrencyConversionInterceptor;
        public ReadCurrencyConversionsByCurrencyIDInterceptor ReadCurrencyConversionsByCurrencyIDInterceptor;
        public ReadCurrencyConversionsByDestCurrencyIDInterceptor ReadCurrencyConversionsByDestCurrencyIDInterceptor;
        public ReadAllCurrencyConversionsInterceptor ReadAllCurrencyConversionsInterceptor;
        public ReadLanguageInformationInterceptor ReadLanguageInformationInterceptor;

        // Fields
        /// <summary>
        /// This id scopes the property-wide reads here. ReadCurrencyByNum instead derives its id
        /// from the revenue center.
        /// </summary>
        private long m_PropertyHierStrucID;

    }
}
