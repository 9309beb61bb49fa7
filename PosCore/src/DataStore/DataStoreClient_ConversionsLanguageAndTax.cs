/*
 * Reads currency conversion, language, language property, tax, tax breakpoint, tax parameter and
 * order type records for DataStoreClient, turning raw BinaryDataSet rows into Db record objects
 * held in a per-type cache keyed by each row's primary key. Every method first hands the call to
 * its interceptor delegate if one is set; otherwise it builds a DataStoreResult and
 * DataStoreFilter, optionally logs, and reports through ProcessOperationSuccess or
 * ProcessOperationException and then ProcessOperationComplete. The read-all methods ask
 * ReadAllRecords first and call SetCacheComplete only after a read that did not throw, while the
 * filtered reads and ReadLanguageInformationByID fill the cache object by object without marking
 * the type complete. In each method that reads the store, _LiveDatabaseReads chooses between the
 * Direct and plain store calls. A row whose key is already cached is returned as the existing
 * object rather than a new one.
 */
using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.Unassigned;
using Elmetor.PosCore;

//
// This file is auto-generated. Do not hand edit!
//


namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
////CurrencyConversionAccessorTemplate/BEGIN method/apiOnly
        public List<DbRecords.DbCurrencyConversion> ReadCurrencyConversionsByCurrencyID(DbKey.CurrencyID currencyID)
        {
            // When the interceptor delegate is set, its return value is the whole result: no cache
            // lookup, logging, store read or result reporting happens in this method.
            if (ReadCurrencyConversionsByCurrencyIDInterceptor != null)
            {
                return ReadCurrencyConversionsByCurrencyIDInterceptor(currencyID);
            }
            // Every accessor in this file uses cache slot 0 for its record type, so this reader
            // and the other currency conversion readers share one set of cached objects.
            int typeCacheIndex = 0;
            // result carries the record type, function name and arguments, and is the object later
            // handed to ProcessOperationException and ProcessOperationComplete.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbCurrencyConversion;
            result.Function = "ReadCurrencyConversionsByCurrencyID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> shiftBy = new List<string>();
            // The argument is recorded widened to long, while the filter below narrows the same
            // key to int for the Int32 CurrencyID column.
            result.Arguments.Add("currencyID", (long)currencyID);
            filter.Add("CurrencyID", TypeCode.Int32, (int)currencyID);
            // Logging comes after the argument has been added, so LogAccessor receives a result
            // that already holds it.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            // Created before the try so it can be returned even when the read throws; in that case
            // it holds only the rows converted before the exception, possibly none.
            List<DbCurrencyConversion> dbList = new List<DbCurrencyConversion>();
            try
            {
                BinaryDataSet rawRecords;
                        // Both branches get the same table name and filter; only the choice of
                        // ReadRecordsDirect or ReadRecords depends on _LiveDatabaseReads.
                        if (_LiveDatabaseReads)
                        {
                            rawRecords = m_DbDataStore.ReadRecordsDirect("CURRENCY_CONVERSION", filter);
                        }
                        else
                        {
                            rawRecords = m_DbDataStore.ReadRecords("CURRENCY_CONVERSION", filter);
                        }
                // A null read result is replaced by an empty data set for the table, so the column
                // lookup and loop below run with zero rows instead of failing on null.
                if (rawRecords == null)
                {
                    rawRecords = m_DbDataStore.EmptyBDS("CURRENCY_CONVERSION");
                }
                // The key column index is looked up once and reused for every row; the key is then
                // read as Int64 even though the filter compared it as Int32.
                int keyColumnIndex = rawRecords.GetColIndexByName("CurrConvID");
                for (int rowIndex = 0; rowIndex < rawRecords.Rows; rowIndex++)
                {
                    long primaryKey = rawRecords.GetInt64(rowIndex, keyColumnIndex); 
                    // Reusing a cached object for this key keeps one instance per record, so
                    // callers holding it from an earlier read see the same object; only uncached
                    // rows are converted.
                    DbCurrencyConversion dbCurrencyConversion = FindCachedObjectById(typeof(DbCurrencyConversion), typeCacheIndex, primaryKey) as DbCurrencyConversion;
                    if (dbCurrencyConversion != null)
                    {
                        dbList.Add(dbCurrencyConversion);
                    }
                    else
                    {
                        CURRENCY_CONVERSION rawRecord = new CURRENCY_CONVERSION(rawRecords, rowIndex);
                        // Create receives this client, the CurrConvID from the raw record and the
                        // raw record itself; the cache entry below uses primaryKey read from that
                        // same column.
                        dbCurrencyConversion = DbCurrencyConversion.Create(this, rawRecord.CurrConvID, rawRecord);
                        dbList.Add(dbCurrencyConversion);
                        // The object is added to the list before it is cached, so if caching
                        // throws it is still in the returned list while the remaining rows are
                        // skipped.
                        AddCachedObjectById(typeof(DbCurrencyConversion), typeCacheIndex, primaryKey, dbCurrencyConversion);
                    }
                }
                // Reached only when every row converted; an exception in any row skips this and
                // goes to ProcessOperationException instead.
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The exception is not rethrown: the caller gets whatever dbList holds, and the
                // failure is visible only through what ProcessOperationException records.
                ProcessOperationException(result, ex);
            }
            finally
            {
                // Runs after either the success or the exception path, so each call ends with one
                // ProcessOperationComplete for its result.
                ProcessOperationComplete(result);
            }
            // No SetCacheComplete call follows this read, as the rows it caches match a single
            // CurrencyID; an empty list comes back when nothing matches.
            return dbList;
        }
////CurrencyConversionAccessorTemplate/END method/apiOnly

////CurrencyConversionAccessorTemplate/BEGIN method/apiOnly
        public List<DbRecords.DbCurrencyConversion> ReadCurrencyConversionsByDestCurrencyID(DbKey.CurrencyID destCurrencyID)
        {
            // As in ReadCurrencyConversionsByCurrencyID, a set interceptor answers the call on its
            // own.
            if (ReadCurrencyConversionsByDestCurrencyIDInterceptor != null)
            {
                return ReadCurrencyConversionsByDestCurrencyIDInterceptor(destCurrencyID);
            }
            // Same type and slot 0 as the other currency conversion readers, so a conversion
            // already cached by a CurrencyID lookup is returned here as that same object.
            int typeCacheIndex = 0;
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbCurrencyConversion;
            result.Function = "ReadCurrencyConversionsByDestCurrencyID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> shiftBy = new List<string>();
            result.Arguments.Add("destCurrencyID", (long)destCurrencyID);
            // The only difference from ReadCurrencyConversionsByCurrencyID is this DestCurrencyID
            // column and the argument name; the remaining steps are the same.
            filter.Add("DestCurrencyID", TypeCode.Int32, (int)destCurrencyID);
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbCurrencyConversion> dbList = new List<DbCurrencyConversion>();
            try
            {
                BinaryDataSet rawRecords;
                        // Store call chosen by _LiveDatabaseReads, taking only the table name and
                        // filter, with no hierarchy id or shiftBy.
                        if (_LiveDatabaseReads)
                        {
                            rawRecords = m_DbDataStore.ReadRecordsDirect("CURRENCY_CONVERSION", filter);
                        }
                        else
                        {
                            rawRecords = m_DbDataStore.ReadRecords("CURRENCY_CONVERSION", filter);
                        }
                // Null from the store is treated as zero matching rows.
                if (rawRecords == null)
                {
                    rawRecords = m_DbDataStore.EmptyBDS("CURRENCY_CONVERSION");
                }
                // Both filtered readers key on CurrConvID, so a conversion found through its
                // source currency and through its destination currency maps to one cache entry.
                int keyColumnIndex = rawRecords.GetColIndexByName("CurrConvID");
                for (int rowIndex = 0; rowIndex < rawRecords.Rows; rowIndex++)
                {
                    long primaryKey = rawRecords.GetInt64(rowIndex, keyColumnIndex); 
                    // A miss here leads to conversion and caching; a hit returns the existing
                    // object.
                    DbCurrencyConversion dbCurrencyConversion = FindCachedObjectById(typeof(DbCurrencyConversion), typeCacheIndex, primaryKey) as DbCurrencyConversion;
                    if (dbCurrencyConversion != null)
                    {
                        dbList.Add(dbCurrencyConversion);
                    }
                    else
                    {
                        CURRENCY_CONVERSION rawRecord = new CURRENCY_CONVERSION(rawRecords, rowIndex);
                        dbCurrencyConversion = DbCurrencyConversion.Create(this, rawRecord.CurrConvID, rawRecord);
                        dbList.Add(dbCurrencyConversion);
                        AddCachedObjectById(typeof(DbCurrencyConversion), typeCacheIndex, primaryKey, dbCurrencyConversion);
                    }
                }
                // Success is reported only after the whole loop finished.
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // Errors are absorbed here too; after an exception the returned list may hold
                // fewer rows than the store has.
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // The list is never null: it is empty when no row matches or when the read fails
            // before the first row.
            return dbList;
        }
////CurrencyConversionAccessorTemplate/END method/apiOnly

////CurrencyConversionAccessorTemplate/BEGIN method/apiOnly
        public List<DbRecords.DbCurrencyConversion> ReadAllCurrencyConversions()
        {
            // A set interceptor bypasses both the completed cache and the store read.
            if (ReadAllCurrencyConversionsInterceptor != null)
            {
                return ReadAllCurrencyConversionsInterceptor();
            }
            int typeCacheIndex = 0;
            // A non-null list from ReadAllRecords is returned without touching the store; null
            // falls through to the full read below.
            List<DbRecordBase> dbRecords = ReadAllRecords(typeof(DbCurrencyConversion), typeCacheIndex);
            if (dbRecords != null)
            {
                // The base-typed list is copied into a new typed list sized to its count, with the
                // foreach casting each element to DbCurrencyConversion; the caller gets its own
                // list holding the cached objects.
                List<DbCurrencyConversion> dbList = new List<DbCurrencyConversion>(dbRecords.Count);
                foreach (DbCurrencyConversion dbCurrencyConversion in dbRecords)
                {
                    dbList.Add(dbCurrencyConversion);
                }
                return dbList;
            }
            // No Arguments are added because this read takes no key, and the filter stays empty.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbCurrencyConversion;
            result.Function = "ReadAllCurrencyConversions";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> shiftBy = new List<string>();
            // The hierarchy id is copied once so both store branches use the same value for this
            // call.
            long propertyHierStrucID = m_PropertyHierStrucID;
            // The first test is always true, so shiftBy holds "ObjectNumber"; the second is always
            // false, so nothing else is added.
            if (("" + "ObjectNumber").Length > 0) { shiftBy.Add("ObjectNumber"); }
            if (("" + "").Length > 0) { shiftBy.Add(""); }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbCurrencyConversion> currencyConversions = new List<DbCurrencyConversion>();
            try
            {
                BinaryDataSet rawRecords;
                        if (_LiveDatabaseReads)
                        {
                            // Unlike the filtered reads, the read-all overloads also take the
                            // hierarchy id and shiftBy.
                            rawRecords = m_DbDataStore.ReadRecordsDirect("CURRENCY_CONVERSION", propertyHierStrucID, filter, shiftBy);
                        }
                        else
                        {
                            rawRecords = m_DbDataStore.ReadRecords("CURRENCY_CONVERSION", propertyHierStrucID, filter, shiftBy);
                        }
                if (rawRecords == null)
                {
                    rawRecords = m_DbDataStore.EmptyBDS("CURRENCY_CONVERSION");
                }
                // CurrConvID is the same key column the filtered readers use, so objects they
                // cached are reused here.
                int keyColumnIndex = rawRecords.GetColIndexByName("CurrConvID");
                for (int rowIndex = 0; rowIndex < rawRecords.Rows; rowIndex++)
                {
                    long primaryKey = rawRecords.GetInt64(rowIndex, keyColumnIndex); 
                    // Rows cached earlier by either filtered reader come back as those same
                    // objects.
                    DbCurrencyConversion dbCurrencyConversion = FindCachedObjectById(typeof(DbCurrencyConversion), typeCacheIndex, primaryKey) as DbCurrencyConversion;
                    if (dbCurrencyConversion != null)
                    {
                        currencyConversions.Add(dbCurrencyConversion);
                    }
                    else
                    {
                        CURRENCY_CONVERSION rawRecord = new CURRENCY_CONVERSION(rawRecords, rowIndex);
                        dbCurrencyConversion = DbCurrencyConversion.Create(this, rawRecord.CurrConvID, rawRecord);
                        currencyConversions.Add(dbCurrencyConversion);
                        AddCachedObjectById(typeof(DbCurrencyConversion), typeCacheIndex, primaryKey, dbCurrencyConversion);
                    }
                }
                // Reached only if the loop converted every row.
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The return inside the catch still runs the finally first, and it skips
                // SetCacheComplete, so a failed read leaves the type not marked complete.
                ProcessOperationException(result, ex);
                return currencyConversions;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // The type is marked complete after the finally block, only on success. From then on,
            // later calls return through ReadAllRecords without touching the store.
            SetCacheComplete(typeof(DbCurrencyConversion), typeCacheIndex);
            // Reached only after SetCacheComplete, so this list is the set the cache now treats as
            // complete.
            return currencyConversions;
        }
////CurrencyConversionAccessorTemplate/END method/apiOnly

////LanguageInformationAccessorTemplate/BEGIN method/apiOnly
        public List<DbRecords.DbLanguageInformation> ReadLanguageInformation()
        {
            // A set interceptor replaces all of the steps below.
            if (ReadLanguageInformationInterceptor != null)
            {
                return ReadLanguageInformationInterceptor();
            }
            int typeCacheIndex = 0;
            // Once a successful read has marked the type complete, ReadAllRecords answers here and
            // the store is not read.
            List<DbRecordBase> dbRecords = ReadAllRecords(typeof(DbLanguageInformation), typeCacheIndex);
            if (dbRecords != null)
            {
                List<DbLanguageInformation> dbList = new List<DbLanguageInformation>(dbRecords.Count);
                // Each element is cast to DbLanguageInformation while being copied into the new
                // typed list.
                foreach (DbLanguageInformation dbLanguageInformation in dbRecords)
                {
                    dbList.Add(dbLanguageInformation);
                }
                return dbList;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbLanguageInformation;
            result.Function = "ReadLanguageInformation";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> shiftBy = new List<string>();
            long propertyHierStrucID = m_PropertyHierStrucID;
            // shiftBy ends up holding only "ObjectNumber", as in ReadAllCurrencyConversions.
            if (("" + "ObjectNumber").Length > 0) { shiftBy.Add("ObjectNumber"); }
            if (("" + "").Length > 0) { shiftBy.Add(""); }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbLanguageInformation> languageInformations = new List<DbLanguageInformation>();
            try
            {
                BinaryDataSet rawRecords;
                        // Both branches pass the hierarchy id captured above, the empty filter and
                        // shiftBy.
                        if (_LiveDatabaseReads)
                        {
                            rawRecords = m_DbDataStore.ReadRecordsDirect("LANGUAGE_INFORMATION", propertyHierStrucID, filter, shiftBy);
                        }
                        else
                        {
                            rawRecords = m_DbDataStore.ReadRecords("LANGUAGE_INFORMATION", propertyHierStrucID, filter, shiftBy);
                        }
                if (rawRecords == null)
                {
                    rawRecords = m_DbDataStore.EmptyBDS("LANGUAGE_INFORMATION");
                }
                // LangID is the key column; ReadLanguageInformationByID caches under the same type
                // and slot 0, so objects from either method are shared.
                int keyColumnIndex = rawRecords.GetColIndexByName("LangID");
                for (int rowIndex = 0; rowIndex < rawRecords.Rows; rowIndex++)
                {
                    long primaryKey = rawRecords.GetInt64(rowIndex, keyColumnIndex); 
                    // An object cached earlier by ReadLanguageInformationByID is reused here
                    // instead of being rebuilt.
                    DbLanguageInformation dbLanguageInformation = FindCachedObjectById(typeof(DbLanguageInformation), typeCacheIndex, primaryKey) as DbLanguageInformation;
                    if (dbLanguageInformation != null)
                    {
                        languageInformations.Add(dbLanguageInformation);
                    }
                    else
                    {
                        LANGUAGE_INFORMATION rawRecord = new LANGUAGE_INFORMATION(rawRecords, rowIndex);
                        // Create gets this client, the row's LangID and the raw record.
                        dbLanguageInformation = DbLanguageInformation.Create(this, rawRecord.LangID, rawRecord);
                        languageInformations.Add(dbLanguageInformation);
                        AddCachedObjectById(typeof(DbLanguageInformation), typeCacheIndex, primaryKey, dbLanguageInformation);
                    }
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // Returning from the catch keeps SetCacheComplete from running, so the partial
                // list is not recorded as the complete set.
                ProcessOperationException(result, ex);
                return languageInformations;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Marks DbLanguageInformation complete in slot 0 only after a read that did not throw;
            // from then on ReadAllRecords above answers later calls.
            SetCacheComplete(typeof(DbLanguageInformation), typeCacheIndex);
            return languageInformations;
        }
////LanguageInformationAccessorTemplate/END method/apiOnly

////LanguageInformationAccessorTemplate/BEGIN method/apiOnly
        public DbRecords.DbLanguageInformation ReadLanguageInformationByID(DbKey.LangID langID)
        {
            // A set interceptor answers the lookup without using the cache.
            if (ReadLanguageInformationByIDInterceptor != null)
            {
                return ReadLanguageInformationByIDInterceptor(langID);
            }
            int typeCacheIndex = 0;
            // The cache is checked before any result is allocated, so a hit returns without
            // logging or reporting an operation; the key is narrowed to int for the lookup.
            DbLanguageInformation languageInformation = FindCachedObjectById(typeof(DbLanguageInformation), typeCacheIndex, (int)langID) as DbLanguageInformation;
            if (languageInformation != null)
            {
                return languageInformation;
            }
            // Reached only on a cache miss, when languageInformation is still null.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbLanguageInformation;
            result.Function = "ReadLanguageInformationByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> shiftBy = new List<string>();
            // The argument goes onto result before logging, as in the filtered reads.
            result.Arguments.Add("langID", (long)langID);
            filter.Add("LangID", TypeCode.Int32, (int)langID);
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            try
            {
                BinaryDataSet rawRecords;
                        if (_LiveDatabaseReads)
                        {
                            // The one-record store calls take only the table name and filter, with
                            // no hierarchy id.
                            rawRecords = m_DbDataStore.ReadOneRecordDirect("LANGUAGE_INFORMATION", filter);
                        }
                        else
                        {
                            rawRecords = m_DbDataStore.ReadOneRecord("LANGUAGE_INFORMATION", filter);
                        }
                if (rawRecords == null)
                {
                    rawRecords = m_DbDataStore.EmptyBDS("LANGUAGE_INFORMATION");
                }
                // Only row 0 is converted; any further rows in the data set are ignored.
                if (rawRecords.Rows > 0)
                {
                    LANGUAGE_INFORMATION rawRecord = new LANGUAGE_INFORMATION(rawRecords, 0);
                    languageInformation = DbLanguageInformation.Create(this, rawRecord.LangID, rawRecord);
                    // The cache key is rawRecord.LangID as read from the row rather than the
                    // langID argument.
                    AddCachedObjectById(typeof(DbLanguageInformation), typeCacheIndex, rawRecord.LangID, languageInformation);
                }
                // languageInformation can still be null here only when no row came back, and that
                // case is reported as ObjectNotFound for LANGUAGE_INFORMATION instead of success.
                if (languageInformation == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.LANGUAGE_INFORMATION);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex)
            {
                // If Create or caching throws, the method still returns, with null if Create had
                // not finished.
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Null means either not found or failed; the return value alone does not tell the two
            // apart.
            return languageInformation;
        }
////LanguageInformationAccessorTemplate/END method/apiOnly

////LanguagePropertyAccessorTemplate/BEGIN method/apiOnly
        public List<DbRecords.DbLanguageProperty> ReadLanguageProperty()
        {
            // A set interceptor returns its own list and the cache is not consulted.
            if (ReadLanguagePropertyInterceptor != null)
            {
                return ReadLanguagePropertyInterceptor();
            }
            int typeCacheIndex = 0;
            // A non-null list here means the type was already marked complete; null leads to the
            // store read.
            List<DbRecordBase> dbRecords = ReadAllRecords(typeof(DbLanguageProperty), typeCacheIndex);
            if (dbRecords != null)
            {
                List<DbLanguageProperty> dbList = new List<DbLanguageProperty>(dbRecords.Count);
                foreach (DbLanguageProperty dbLanguageProperty in dbRecords)
                {
                    dbList.Add(dbLanguageProperty);
                }
                return dbList;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbLanguageProperty;
            result.Function = "ReadLanguageProperty";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> shiftBy = new List<string>();
            long propertyHierStrucID = m_PropertyHierStrucID;
            // Both tests are always false, so shiftBy stays empty for this table, while the other
            // read-all methods here add one name.
            if (("" + "").Length > 0) { shiftBy.Add(""); }
            if (("" + "").Length > 0) { shiftBy.Add(""); }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbLanguageProperty> languageProperties = new List<DbLanguageProperty>();
            try
            {
                BinaryDataSet rawRecords;
                        if (_LiveDatabaseReads)
                        {
                            // The empty shiftBy list is still passed to the store call.
                            rawRecords = m_DbDataStore.ReadRecordsDirect("LANGUAGE_PROPERTY", propertyHierStrucID, filter, shiftBy);
                        }
                        else
                        {
                            rawRecords = m_DbDataStore.ReadRecords("LANGUAGE_PROPERTY", propertyHierStrucID, filter, shiftBy);
                        }
                if (rawRecords == null)
                {
                    rawRecords = m_DbDataStore.EmptyBDS("LANGUAGE_PROPERTY");
                }
                // LangPropertyID is the primary key used for the cache lookups and entries below.
                int keyColumnIndex = rawRecords.GetColIndexByName("LangPropertyID");
                for (int rowIndex = 0; rowIndex < rawRecords.Rows; rowIndex++)
                {
                    long primaryKey = rawRecords.GetInt64(rowIndex, keyColumnIndex); 
                    // Cached objects are reused so each LangPropertyID maps to one instance.
                    DbLanguageProperty dbLanguageProperty = FindCachedObjectById(typeof(DbLanguageProperty), typeCacheIndex, primaryKey) as DbLanguageProperty;
                    if (dbLanguageProperty != null)
                    {
                        languageProperties.Add(dbLanguageProperty);
                    }
                    else
                    {
                        LANGUAGE_PROPERTY rawRecord = new LANGUAGE_PROPERTY(rawRecords, rowIndex);
                        // Create gets this client, the row's LangPropertyID and the raw record.
                        dbLanguageProperty = DbLanguageProperty.Create(this, rawRecord.LangPropertyID, rawRecord);
                        languageProperties.Add(dbLanguageProperty);
                        AddCachedObjectById(typeof(DbLanguageProperty), typeCacheIndex, primaryKey, dbLanguageProperty);
                    }
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The partial list is returned and the type stays not marked complete.
                ProcessOperationException(result, ex);
                return languageProperties;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // The type is marked complete only after a read that did not throw.
            SetCacheComplete(typeof(DbLanguageProperty), typeCacheIndex);
            // Returned only after SetCacheComplete has run for DbLanguageProperty.
            return languageProperties;
        }
////LanguagePropertyAccessorTemplate/END method/apiOnly

////TaxAccessorTemplate/BEGIN method/apiOnly
        public List<DbRecords.DbTax> ReadTaxRecords()
        {
            // A set interceptor returns its own result and no cache or store access happens.
            if (ReadTaxRecordsInterceptor != null)
            {
                return ReadTaxRecordsInterceptor();
            }
            int typeCacheIndex = 0;
            // Once the type is complete, this returns the cached DbTax objects without a store
            // read.
            List<DbRecordBase> dbRecords = ReadAllRecords(typeof(DbTax), typeCacheIndex);
            if (dbRecords != null)
            {
                List<DbTax> dbList = new List<DbTax>(dbRecords.Count);
                foreach (DbTax dbTax in dbRecords)
                {
                    dbList.Add(dbTax);
                }
                return dbList;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTax;
            result.Function = "ReadTaxRecords";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> shiftBy = new List<string>();
            long propertyHierStrucID = m_PropertyHierStrucID;
            // shiftBy gets only "TaxIndex"; the second test is always false.
            if (("" + "TaxIndex").Length > 0) { shiftBy.Add("TaxIndex"); }
            if (("" + "").Length > 0) { shiftBy.Add(""); }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbTax> taxs = new List<DbTax>();
            try
            {
                BinaryDataSet rawRecords;
                        if (_LiveDatabaseReads)
                        {
                            // Reads the TAX table with the captured hierarchy id, empty filter and
                            // shiftBy.
                            rawRecords = m_DbDataStore.ReadRecordsDirect("TAX", propertyHierStrucID, filter, shiftBy);
                        }
                        else
                        {
                            rawRecords = m_DbDataStore.ReadRecords("TAX", propertyHierStrucID, filter, shiftBy);
                        }
                if (rawRecords == null)
                {
                    rawRecords = m_DbDataStore.EmptyBDS("TAX");
                }
                // TaxID is the key; ReadTaxBreakpoints filters on a TaxID column but caches
                // DbTaxBreakpoint, a separate type, so the two caches do not share objects.
                int keyColumnIndex = rawRecords.GetColIndexByName("TaxID");
                for (int rowIndex = 0; rowIndex < rawRecords.Rows; rowIndex++)
                {
                    long primaryKey = rawRecords.GetInt64(rowIndex, keyColumnIndex); 
                    // A cached DbTax is reused, otherwise the row is converted and cached.
                    DbTax dbTax = FindCachedObjectById(typeof(DbTax), typeCacheIndex, primaryKey) as DbTax;
                    if (dbTax != null)
                    {
                        taxs.Add(dbTax);
                    }
                    else
                    {
                        TAX rawRecord = new TAX(rawRecords, rowIndex);
                        // Create gets this client, the row's TaxID and the raw record.
                        dbTax = DbTax.Create(this, rawRecord.TaxID, rawRecord);
                        taxs.Add(dbTax);
                        AddCachedObjectById(typeof(DbTax), typeCacheIndex, primaryKey, dbTax);
                    }
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The finally runs before this early return, and SetCacheComplete is skipped.
                ProcessOperationException(result, ex);
                return taxs;
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Completion is set only when the read did not throw, so later calls are served from the
            // cache.
            SetCacheComplete(typeof(DbTax), typeCacheIndex);
            // Returned only after the read completed and the type was marked complete.
            return taxs;
        }
////TaxAccessorTemplate/END method/apiOnly

////TaxBreakpointAccessorTemplate/BEGIN method/apiOnly
        public List<DbRecords.DbTaxBreakpoint> ReadTaxBreakpoints(DbKey.TaxID taxID)
        {
            // A set interceptor answers for the given taxID on its own.
            if (ReadTaxBreakpointsInterceptor != null)
            {
                return ReadTaxBreakpointsInterceptor(taxID);
            }
            // Cache slot 0 is the one used for DbTaxBreakpoint objects by this reader.
            int typeCacheIndex = 0;
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTaxBreakpoint;
            result.Function = "ReadTaxBreakpoints";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> shiftBy = new List<string>();
            result.Arguments.Add("taxID", (long)taxID);
            // The filter narrows taxID to int for the Int32 TaxID column, while the argument is
            // recorded as long.
            filter.Add("TaxID", TypeCode.Int32, (int)taxID);
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbTaxBreakpoint> dbList = new List<DbTaxBreakpoint>();
            try
            {
                BinaryDataSet rawRecords;
                        if (_LiveDatabaseReads)
                        {
                            // Filtered store call with no hierarchy id or shiftBy, as in the
                            // currency conversion filtered reads.
                            rawRecords = m_DbDataStore.ReadRecordsDirect("TAX_BREAKPOINT", filter);
                        }
                        else
                        {
                            rawRecords = m_DbDataStore.ReadRecords("TAX_BREAKPOINT", filter);
                        }
                if (rawRecords == null)
                {
                    // An empty data set stands in for null, so the method returns an empty list.
                    rawRecords = m_DbDataStore.EmptyBDS("TAX_BREAKPOINT");
                }
                // Breakpoints are keyed by TaxBrkPtID, not by the TaxID they were filtered on.
                int keyColumnIndex = rawRecords.GetColIndexByName("TaxBrkPtID");
                for (int rowIndex = 0; rowIndex < rawRecords.Rows; rowIndex++)
                {
                    long primaryKey = rawRecords.GetInt64(rowIndex, keyColumnIndex); 
                    // Breakpoints already cached from a read for this TaxID come back as the same
                    // objects.
                    DbTaxBreakpoint dbTaxBreakpoint = FindCachedObjectById(typeof(DbTaxBreakpoint), typeCacheIndex, primaryKey) as DbTaxBreakpoint;
                    if (dbTaxBreakpoint != null)
                    {
                        dbList.Add(dbTaxBreakpoint);
                    }
                    else
                    {
                        TAX_BREAKPOINT rawRecord = new TAX_BREAKPOINT(rawRecords, rowIndex);
                        dbTaxBreakpoint = DbTaxBreakpoint.Create(this, rawRecord.TaxBrkPtID, rawRecord);
                        dbList.Add(dbTaxBreakpoint);
                        AddCachedObjectById(typeof(DbTaxBreakpoint), typeCacheIndex, primaryKey, dbTaxBreakpoint);
                    }
                }
                // Success is reported only after every breakpoint row converted.
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // Not rethrown; rows converted before the exception are still returned.
                ProcessOperationException(result, ex);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // No SetCacheComplete here, since the rows read match a single TaxID.
            return dbList;
        }
////TaxBreakpointAccessorTemplate/END method/apiOnly

////TaxParameterAccessorTemplate/BEGIN method/apiOnly
        public DbRecords.DbTaxParameters ReadTaxParameter()
        {
            // A set interceptor returns its own DbTaxParameters and nothing below runs.
            if (ReadTaxParameterInterceptor != null)
            {
                return ReadTaxParameterInterceptor();
            }
            int typeCacheIndex = 0;
            // The key is the value returned by Property_HierStrucID(), so there is one cached
            // DbTaxParameters per value of that key.
            long key = Property_HierStrucID();
            // A cache hit returns before any result is allocated or logged.
            DbTaxParameters dbTaxParameters = FindCachedObjectById(typeof(DbTaxParameters), typeCacheIndex, key) as DbTaxParameters;
            if (dbTaxParameters != null)
            {
                return dbTaxParameters;
            }
            // Reached only on a cache miss.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTaxParameters;
            result.Function = "ReadTaxParameter";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> shiftBy = new List<string>();
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            // Stays null if Create throws, and null is then what the caller receives.
            DbTaxParameters dbRecord = null;
            try
            {
                // No store read happens in this method: Create gets this client, the key and a
                // null raw record.
                dbRecord = DbTaxParameters.Create(this, key, null);
                // Caching right after creation means later calls with the same key return this
                // object from the lookup above.
                AddCachedObjectById(typeof(DbTaxParameters), typeCacheIndex, key, dbRecord);
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The exception is recorded and not rethrown; the method then returns null, or the
                // created object if only caching threw.
                ProcessOperationException(result, ex);
            }
            finally
            {
                // Runs on both paths, closing the operation started by AllocateResult.
                ProcessOperationComplete(result);
            }
            return dbRecord;
        }
////TaxParameterAccessorTemplate/END method/apiOnly

////OrderTypeAccessorTemplate/BEGIN method/apiOnly
        public List<DbRecords.DbOrderType> ReadOrderTypes()
        {
            // A set interceptor returns its own list and nothing below runs.
            if (ReadOrderTypesInterceptor != null)
            {
                return ReadOrderTypesInterceptor();
            }
            int typeCacheIndex = 0;
            // Once a successful read has marked the type complete, the cached DbOrderType objects
            // are returned from here.
            List<DbRecordBase> dbRecords = ReadAllRecords(typeof(DbOrderType), typeCacheIndex);
            if (dbRecords != null)
            {
                List<DbOrderType> dbList = new List<DbOrderType>(dbRecords.Count);
                foreach (DbOrderType dbOrderType in dbRecords)
                {
                    dbList.Add(dbOrderType);
                }
                return dbList;
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbOrderType;
            result.Function = "ReadOrderTypes";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> shiftBy = new List<string>();
            long propertyHierStrucID = m_PropertyHierStrucID;
            // shiftBy gets only "OrdTypeIndex"; the second test is always false.
            if (("" + "OrdTypeIndex").Length > 0) { shiftBy.Add("OrdTypeIndex"); }
            if (("" + "").Length > 0) { shiftBy.Add(""); }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbOrderType> orderTypes = new List<DbOrderType>();
            try
            {
                BinaryDataSet rawRecords;
                        if (_LiveDatabaseReads)
                        {
                            // Reads ORDER_TYPE with the captured hierarchy id, empty filter and
                            // shiftBy.
                            rawRecords = m_DbDataStore.ReadRecordsDirect("ORDER_TYPE", propertyHierStrucID, filter, shiftBy);
                        }
                        else
                        {
                            rawRecords = m_DbDataStore.ReadRecords("ORDER_TYPE", propertyHierStrucID, filter, shiftBy);
                        }
                if (rawRecords == null)
                {
                    rawRecords = m_DbDataStore.EmptyBDS("ORDER_TYPE");
                }
                // OrdTypeID is the key column used for cache lookups and entries.
                int keyColumnIndex = rawRecords.GetColIndexByName("OrdTypeID");
                for (int rowIndex = 0; rowIndex < rawRecords.Rows; rowIndex++)
                {
                    long primaryKey = rawRecords.GetInt64(rowIndex, keyColumnIndex); 
                    // A cached DbOrderType is reused, otherwise the row is converted and cached.
                    DbOrderType dbOrderType = FindCachedObjectById(typeof(DbOrderType), typeCacheIndex, primaryKey) as DbOrderType;
                    if (dbOrderType != null)
                    {
                        orderTypes.Add(dbOrderType);
                    }
                    else
                    {
                        ORDER_TYPE rawRecord = new ORDER_TYPE(rawRecords, rowIndex);
                        // Create gets this client, the row's OrdTypeID and the raw record.
                        dbOrderType = DbOrderType.Create(this, rawRecord.OrdTypeID, rawRecord);
                        orderTypes.Add(dbOrderType);
                        AddCachedObjectById(typeof(DbOrderType), typeCacheIndex, primaryKey, dbOrderType);
                    }
                }
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // The partial list goes back to the caller without the type being marked complete.
                ProcessOperationException(result, ex);
                return orderTypes;
            }
            finally
            {
                // Runs before the early return in the catch as well as on success.
                ProcessOperationComplete(result);
            }
            // The type is marked complete only after a read that did not throw, as the catch above
            // returns early, so repeat calls return from the cache.
            SetCacheComplete(typeof(DbOrderType), typeCacheIndex);
            // Returned only after SetCacheComplete has run for DbOrderType.
            return orderTypes;
        }
////OrderTypeAccessorTemplate/END method/apiOnly
    }
}
