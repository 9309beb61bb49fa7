/*
 * Reads dining tables, TMS sections, section layout templates and their template tables for a
 * revenue center, either one record by key or the whole set as a list. Each method first hands the
 * call to its interceptor delegate if one is set. Otherwise it checks the object cache for that
 * type and revenue center, and only on a miss reads from m_DbDataStore, using the Direct read when
 * _LiveDatabaseReads is set. Rows are wrapped in raw record types, turned into Db objects with
 * Create and cached under their primary key. Every store read is bracketed by AllocateResult, then
 * a ProcessOperation success, failure or exception call, then ProcessOperationComplete in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore
{
    partial class DataStoreClient
    {
        /// <summary>
        /// Returns the dining table with the given object number in the revenue center, or null. A
        /// set interceptor answers instead of everything below. Object number zero returns null
        /// before any cache or store access, so no result is allocated or logged for it.
        /// </summary>
        public DbDiningTable ReadDiningTableByNum(int revCtrID, int objectNumber)
        {
            if (ReadDiningTableByNumInterceptor != null) { return ReadDiningTableByNumInterceptor(revCtrID, objectNumber); }
            
            if (objectNumber == 0) { return null; }

            // Cache lookup keyed by object number within the revenue center. A hit returns at once
            // and skips the store read and all result bookkeeping.
            DbDiningTable retVal = FindCachedObjectByObjectNumber(typeof(DbDiningTable), revCtrID, objectNumber) as DbDiningTable;
            if (retVal != null) { return retVal as DbDiningTable; }


            // The result records the call's name and arguments for accessor logging. It is handed
            // to the ProcessOperation calls below, which close every store read.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbDiningTable;
            result.Function = "ReadDiningTableByNum";
		        
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("objectNumber", objectNumber);
            
            // The filter matches only the object number. The revenue center scope comes from the
            // hierarchy id passed to the read, not from the filter.
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);


            // Converts the revenue center into the hierarchy structure id that scopes the store
            // read to that center.
            long hierstrucid = RevCtrID_To_HierStrucID(revCtrID);

            // The store read is sorted by ObjectNumber.
            if ("ObjectNumber".Length > 0) { sortColumns.Add("ObjectNumber"); }
			if ("".Length > 0) { sortColumns.Add(""); }

            // Logs the call only when accessor logging is turned on.
            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            try
            {
                BinaryDataSet bdsRawRecords = null;
                // _LiveDatabaseReads picks the Direct variant of the store read. Both variants
                // take the same table name, hierarchy id, filter and sort list.
                if (_LiveDatabaseReads)
                {
                    bdsRawRecords = m_DbDataStore.ReadOneRecordDirect("DINING_TABLE", hierstrucid, filter, sortColumns);
                }
                else
                {
                    bdsRawRecords = m_DbDataStore.ReadOneRecord("DINING_TABLE", hierstrucid, filter, sortColumns);
                }

                if (bdsRawRecords == null) { bdsRawRecords = m_DbDataStore.EmptyBDS("DINING_TABLE"); }  //object number provided doesn't match any record so the read will be null. 
                // Only row 0 is used. The new object is cached under its DiningTableID primary
                // key, which is the key the read-all loop looks up.
                if (bdsRawRecords.Rows > 0)
                {
                    DINING_TABLE rawDiningTable = new DINING_TABLE(bdsRawRecords, 0);
                    retVal = DbDiningTable.Create(this, rawDiningTable.DiningTableID, rawDiningTable);
                    AddCachedObjectById(typeof(DbDiningTable), revCtrID, rawDiningTable.DiningTableID, retVal);
                }

                // A zero-row read leaves retVal null and is reported as ObjectNotFound. The caller
                // gets null rather than an exception.
                if (retVal == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.DINING_TABLE);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception exc)
            {
                // Any exception from the read, the row wrapping or the cache add is passed to
                // ProcessOperationException and not rethrown. The method then returns retVal,
                // which is null unless the throw came after it was assigned.
                ProcessOperationException(result, exc);
            }
            finally
            {
                // Runs after success, failure and exception alike, closing out the result.
                ProcessOperationComplete(result);
            }

            return retVal;
        }

        /// <summary>
        /// Returns every dining table for the revenue center as a new list. A non-null list from
        /// ReadAllRecords is used as the answer with no store read; otherwise all rows are read and
        /// each missing one is cached.
        /// </summary>
        public List<DbDiningTable> ReadAllDiningTables(int revCtrID)
        {
            if (ReadAllDiningTablesInterceptor != null) { return ReadAllDiningTablesInterceptor(revCtrID); }

            List<DbRecordBase> cachedRecords = ReadAllRecords(typeof(DbDiningTable), revCtrID);
            if (cachedRecords != null)
            {
                List<DbDiningTable> retVals = new List<DbDiningTable>(cachedRecords.Count);
                // The foreach casts each cached entry to DbDiningTable. The new list is a separate
                // list object from the one ReadAllRecords returned.
                foreach (DbDiningTable record in cachedRecords)
                {
                    retVals.Add(record);
                }
                return retVals;
            }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbDiningTable;
            result.Function = "ReadAllDiningTables";
		        
            // The filter stays empty, so the read returns every DINING_TABLE row within the
            // hierarchy scope.
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            
            
            long hierstrucid = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) { sortColumns.Add("ObjectNumber"); }
			if ("".Length > 0) { sortColumns.Add(""); }

            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            // Created before the try so that rows added before a failure are still returned.
            List<DbDiningTable> retVal = new List<DbDiningTable>();
            // Becomes true only after the loop finishes and success is reported. It decides
            // whether the cache is marked complete below.
            bool readComplete = false;
            
            try
            {
                BinaryDataSet bdsRawRecords = null;
                if (_LiveDatabaseReads)
                {
                    bdsRawRecords = m_DbDataStore.ReadRecordsDirect("DINING_TABLE", hierstrucid, filter, sortColumns);
                }
                else
                {
                    bdsRawRecords = m_DbDataStore.ReadRecords("DINING_TABLE", hierstrucid, filter, sortColumns);
                }

                if (bdsRawRecords == null) { bdsRawRecords = m_DbDataStore.EmptyBDS("DINING_TABLE"); }  
                // For each row, only the key is read first to test the cache, and the raw record
                // is built only on a miss. Example: rows with ids 5, 7 and 9, where 7 is already
                // cached, give the cached 7 plus new objects for 5 and 9, in row order.
                int colIndex = (int)bdsRawRecords.GetColIndexByName("DiningTableID");  // only read the primary key to save time 
                for (int i = 0; i < bdsRawRecords.Rows; i++)
                {
                    Int64 primaryKey = (long)bdsRawRecords.GetInt64(i, colIndex);      
                    // Reusing a cached instance means the list holds the object already in the
                    // cache rather than a second object for the same key.
                    DbDiningTable dbDiningTable = FindCachedObjectById(typeof(DbDiningTable), revCtrID, primaryKey) as DbDiningTable;
                    if (dbDiningTable != null)
                    {
                        retVal.Add(dbDiningTable);
                    }
                    else
                    {
                        DINING_TABLE rawDiningTable = new DINING_TABLE(bdsRawRecords, i);
                        dbDiningTable = DbDiningTable.Create(this, rawDiningTable.DiningTableID, rawDiningTable);
                        retVal.Add(dbDiningTable);
                        // A new object is cached under the same key read from the row, so the next
                        // lookup for this id finds it.
                        AddCachedObjectById(typeof(DbDiningTable), revCtrID, primaryKey, dbDiningTable);
                    }
                }

                ProcessOperationSuccess();
                readComplete = true;
            }
            catch (Exception exc)
            {
                // On an exception readComplete stays false. The partial list is returned and the
                // cache is not marked complete, so the next call reads the store again.
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            // When the whole read succeeded, marks the type as fully cached for this revenue center,
            // so the next read-all call is answered from the cache without a store read.
            if (readComplete) { SetCacheComplete(typeof(DbDiningTable), revCtrID); }
            return retVal;
        }

        /// <summary>
        /// Returns the TMS section with the given SectionID, or null if none matches. A set
        /// interceptor answers instead of the code below.
        /// </summary>
        public DbTMSSection ReadTMSSectionByID(int revCtrID, SectionID sectionID)
        {
            if (ReadTMSSectionByIDInterceptor != null) { return ReadTMSSectionByIDInterceptor(0, sectionID); }
            // Cache lookup by primary key within revCtrID. A hit returns without any store access.
            DbTMSSection retVal = FindCachedObjectById(typeof(DbTMSSection), revCtrID, (Int64)sectionID) as DbTMSSection;
            if (retVal != null) { return retVal; }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTMSSection;
            result.Function = "ReadTMSSectionByID";
		        
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();

            result.Arguments.Add("sectionID", (Int64)sectionID);
            // Unlike the by-number reads, this read passes no hierarchy id or sort list. The
            // SectionID filter alone selects the GMS_SECTION row, and revCtrID only keys the
            // cache.
            filter.Add("SectionID", TypeCode.Int64, (Int64)sectionID);

            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            try
            {
                BinaryDataSet bdsRawRecords = null;
                if (_LiveDatabaseReads)
                {
                    bdsRawRecords = m_DbDataStore.ReadOneRecordDirect("GMS_SECTION", filter);
                }
                else
                {
                    bdsRawRecords = m_DbDataStore.ReadOneRecord("GMS_SECTION", filter);
                }

                // EmptyBDS replaces a null read so the row check below sees zero rows instead of a
                // null reference.
                if (bdsRawRecords == null) { bdsRawRecords = m_DbDataStore.EmptyBDS("GMS_SECTION"); }
                // A found row becomes the section, cached under its SectionID for this revenue
                // center.
                if (bdsRawRecords.Rows > 0)
                {
                    GMS_SECTION rawTMSSection = new GMS_SECTION(bdsRawRecords, 0);
                    retVal = DbTMSSection.Create(this, rawTMSSection.SectionID, rawTMSSection);
                    AddCachedObjectById(typeof(DbTMSSection), revCtrID, rawTMSSection.SectionID, retVal);
                }

                // With no matching row, ObjectNotFound is reported with the GMS_SECTION file type
                // and null is returned.
                if (retVal == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_SECTION);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception exc)
            {
                // Exceptions are recorded, not rethrown. The caller gets retVal as it stood when
                // the throw happened.
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return retVal;
        }

        /// <summary>
        /// Same flow as ReadDiningTableByNum, but over GMS_SECTION. Object number zero returns
        /// null, then the cache is checked by object number, then a hierarchy-scoped read filters
        /// on ObjectNumber.
        /// </summary>
        public DbTMSSection ReadTMSSectionByNum(int revCtrID, int objectNumber)
        {
            if (ReadTMSSectionByNumInterceptor != null) { return ReadTMSSectionByNumInterceptor(revCtrID, objectNumber); }
            
            if (objectNumber == 0) { return null; }

            DbTMSSection retVal = FindCachedObjectByObjectNumber(typeof(DbTMSSection), revCtrID, objectNumber) as DbTMSSection;
            if (retVal != null) { return retVal as DbTMSSection; }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTMSSection;
            result.Function = "ReadTMSSectionByNum";
		        
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("objectNumber", objectNumber);
            
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);


            // The revenue center becomes the hierarchy id that scopes the GMS_SECTION read.
            long hierstrucid = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) { sortColumns.Add("ObjectNumber"); }
			if ("".Length > 0) { sortColumns.Add(""); }

            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            try
            {
                BinaryDataSet bdsRawRecords = null;
                // Chooses the Direct read when _LiveDatabaseReads is set; the arguments are
                // identical either way.
                if (_LiveDatabaseReads)
                {
                    bdsRawRecords = m_DbDataStore.ReadOneRecordDirect("GMS_SECTION", hierstrucid, filter, sortColumns);
                }
                else
                {
                    bdsRawRecords = m_DbDataStore.ReadOneRecord("GMS_SECTION", hierstrucid, filter, sortColumns);
                }

                if (bdsRawRecords == null) { bdsRawRecords = m_DbDataStore.EmptyBDS("GMS_SECTION"); }  //object number provided doesn't match any record so the read will be null. 
                // Only the first row is used. It is cached under its SectionID, the same key
                // ReadTMSSectionByID and ReadAllTMSSections look up.
                if (bdsRawRecords.Rows > 0)
                {
                    GMS_SECTION rawTMSSection = new GMS_SECTION(bdsRawRecords, 0);
                    retVal = DbTMSSection.Create(this, rawTMSSection.SectionID, rawTMSSection);
                    AddCachedObjectById(typeof(DbTMSSection), revCtrID, rawTMSSection.SectionID, retVal);
                }

                // No row means ObjectNotFound and a null return.
                if (retVal == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_SECTION);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception exc)
            {
                // Exceptions are recorded through the result and swallowed; the method still
                // returns normally.
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return retVal;
        }

        /// <summary>
        /// Returns all TMS sections for the revenue center. The list comes from the cache when
        /// ReadAllRecords gives one, otherwise from a full GMS_SECTION read.
        /// </summary>
        public List<DbTMSSection> ReadAllTMSSections(int revCtrID)
        {
            if (ReadAllTMSSectionsInterceptor != null) { return ReadAllTMSSectionsInterceptor(revCtrID); }

            List<DbRecordBase> cachedRecords = ReadAllRecords(typeof(DbTMSSection), revCtrID);
            if (cachedRecords != null)
            {
                List<DbTMSSection> retVals = new List<DbTMSSection>(cachedRecords.Count);
                // Each cached entry is cast to DbTMSSection while it is copied into the new list.
                foreach (DbTMSSection record in cachedRecords)
                {
                    retVals.Add(record);
                }
                return retVals;
            }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTMSSection;
            result.Function = "ReadAllTMSSections";
		        
            // The filter stays empty, so every GMS_SECTION row in the hierarchy scope is returned,
            // sorted by ObjectNumber.
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            
            
            long hierstrucid = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) { sortColumns.Add("ObjectNumber"); }
			if ("".Length > 0) { sortColumns.Add(""); }

            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            // Created before the try so the catch can return whatever was built up to the failure.
            List<DbTMSSection> retVal = new List<DbTMSSection>();
            
            try
            {
                BinaryDataSet bdsRawRecords = null;
                if (_LiveDatabaseReads)
                {
                    bdsRawRecords = m_DbDataStore.ReadRecordsDirect("GMS_SECTION", hierstrucid, filter, sortColumns);
                }
                else
                {
                    bdsRawRecords = m_DbDataStore.ReadRecords("GMS_SECTION", hierstrucid, filter, sortColumns);
                }

                if (bdsRawRecords == null) { bdsRawRecords = m_DbDataStore.EmptyBDS("GMS_SECTION"); }  
                // Reads only SectionID for each row to check the cache; a full GMS_SECTION record
                // is built only for uncached keys.
                int colIndex = (int)bdsRawRecords.GetColIndexByName("SectionID");  // only read the primary key to save time 
                for (int i = 0; i < bdsRawRecords.Rows; i++)
                {
                    Int64 primaryKey = (long)bdsRawRecords.GetInt64(i, colIndex);      
                    // A cached section is reused as is. New ones are created from the row and then
                    // cached under the key just read.
                    DbTMSSection dbTMSSection = FindCachedObjectById(typeof(DbTMSSection), revCtrID, primaryKey) as DbTMSSection;
                    if (dbTMSSection != null)
                    {
                        retVal.Add(dbTMSSection);
                    }
                    else
                    {
                        GMS_SECTION rawTMSSection = new GMS_SECTION(bdsRawRecords, i);
                        dbTMSSection = DbTMSSection.Create(this, rawTMSSection.SectionID, rawTMSSection);
                        retVal.Add(dbTMSSection);
                        AddCachedObjectById(typeof(DbTMSSection), revCtrID, primaryKey, dbTMSSection);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception exc)
            {
                // The return in the catch still runs the finally block first, so
                // ProcessOperationComplete is called. SetCacheComplete below is skipped, so a
                // failed read never marks the cache complete.
                ProcessOperationException(result, exc);
                return retVal;
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            // Reached only when the try finished without an exception. It marks the type complete
            // for this revenue center, so later read-all calls come from the cache.
            SetCacheComplete(typeof(DbTMSSection), revCtrID);
            return retVal;
        }

        /// <summary>
        /// Returns the section layout template with the given TemplateID, or null. The
        /// GMS_SECTION_TEMPLATE read is filtered on TemplateID alone, and revCtrID only keys the
        /// cache.
        /// </summary>
        public DbGMSSectionLayoutTemplate ReadGMSSectionLayoutTemplateByID(int revCtrID, TemplateID templateID)
        {
            if (ReadGMSSectionLayoutTemplateByIDInterceptor != null) { return ReadGMSSectionLayoutTemplateByIDInterceptor(0, templateID); }
            // A cache hit by primary key returns without a store read or result bookkeeping.
            DbGMSSectionLayoutTemplate retVal = FindCachedObjectById(typeof(DbGMSSectionLayoutTemplate), revCtrID, (Int64)templateID) as DbGMSSectionLayoutTemplate;
            if (retVal != null) { return retVal; }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbGMSSectionLayoutTemplate;
            result.Function = "ReadGMSSectionLayoutTemplateByID";
		        
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();

            result.Arguments.Add("templateID", (Int64)templateID);
            // The only filter term is TemplateID, so the match does not depend on the revenue
            // center.
            filter.Add("TemplateID", TypeCode.Int64, (Int64)templateID);

            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            try
            {
                BinaryDataSet bdsRawRecords = null;
                if (_LiveDatabaseReads)
                {
                    bdsRawRecords = m_DbDataStore.ReadOneRecordDirect("GMS_SECTION_TEMPLATE", filter);
                }
                else
                {
                    bdsRawRecords = m_DbDataStore.ReadOneRecord("GMS_SECTION_TEMPLATE", filter);
                }

                // EmptyBDS replaces a null read so the row count check below always has a data
                // set.
                if (bdsRawRecords == null) { bdsRawRecords = m_DbDataStore.EmptyBDS("GMS_SECTION_TEMPLATE"); }
                // The first row becomes the template and is cached under its TemplateID.
                if (bdsRawRecords.Rows > 0)
                {
                    GMS_SECTION_TEMPLATE rawGMSSectionLayoutTemplate = new GMS_SECTION_TEMPLATE(bdsRawRecords, 0);
                    retVal = DbGMSSectionLayoutTemplate.Create(this, rawGMSSectionLayoutTemplate.TemplateID, rawGMSSectionLayoutTemplate);
                    AddCachedObjectById(typeof(DbGMSSectionLayoutTemplate), revCtrID, rawGMSSectionLayoutTemplate.TemplateID, retVal);
                }

                // No match is reported as ObjectNotFound with the GMS_SECTION_TEMPLATE file type,
                // and null is returned.
                if (retVal == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_SECTION_TEMPLATE);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception exc)
            {
                // Exceptions are logged through the result and not rethrown.
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return retVal;
        }

        /// <summary>
        /// Returns all section layout templates for the revenue center, from the cache when
        /// available, otherwise from a full GMS_SECTION_TEMPLATE read within the hierarchy scope.
        /// </summary>
        public List<DbGMSSectionLayoutTemplate> ReadAllGMSSectionLayoutTemplates(int revCtrID)
        {
            if (ReadAllGMSSectionLayoutTemplatesInterceptor != null) { return ReadAllGMSSectionLayoutTemplatesInterceptor(revCtrID); }

            List<DbRecordBase> cachedRecords = ReadAllRecords(typeof(DbGMSSectionLayoutTemplate), revCtrID);
            if (cachedRecords != null)
            {
                List<DbGMSSectionLayoutTemplate> retVals = new List<DbGMSSectionLayoutTemplate>(cachedRecords.Count);
                // The foreach casts each cached entry to DbGMSSectionLayoutTemplate while building
                // the new list.
                foreach (DbGMSSectionLayoutTemplate record in cachedRecords)
                {
                    retVals.Add(record);
                }
                return retVals;
            }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbGMSSectionLayoutTemplate;
            result.Function = "ReadAllGMSSectionLayoutTemplates";
		        
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            
            
            // The hierarchy id restricts the read to the revenue center's rows.
            long hierstrucid = RevCtrID_To_HierStrucID(revCtrID);

            // The store read is sorted by ObjectNumber.
            if ("ObjectNumber".Length > 0) { sortColumns.Add("ObjectNumber"); }
			if ("".Length > 0) { sortColumns.Add(""); }

            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            // Kept outside the try so the catch can return the rows gathered before a failure.
            List<DbGMSSectionLayoutTemplate> retVal = new List<DbGMSSectionLayoutTemplate>();
            
            try
            {
                BinaryDataSet bdsRawRecords = null;
                if (_LiveDatabaseReads)
                {
                    bdsRawRecords = m_DbDataStore.ReadRecordsDirect("GMS_SECTION_TEMPLATE", hierstrucid, filter, sortColumns);
                }
                else
                {
                    bdsRawRecords = m_DbDataStore.ReadRecords("GMS_SECTION_TEMPLATE", hierstrucid, filter, sortColumns);
                }

                if (bdsRawRecords == null) { bdsRawRecords = m_DbDataStore.EmptyBDS("GMS_SECTION_TEMPLATE"); }  
                // Reads only TemplateID for each row, so the full record is built only for
                // templates missing from the cache.
                int colIndex = (int)bdsRawRecords.GetColIndexByName("TemplateID");  // only read the primary key to save time 
                for (int i = 0; i < bdsRawRecords.Rows; i++)
                {
                    Int64 primaryKey = (long)bdsRawRecords.GetInt64(i, colIndex);      
                    // A cached template is reused. Otherwise it is created from row i and cached
                    // under the same key.
                    DbGMSSectionLayoutTemplate dbGMSSectionLayoutTemplate = FindCachedObjectById(typeof(DbGMSSectionLayoutTemplate), revCtrID, primaryKey) as DbGMSSectionLayoutTemplate;
                    if (dbGMSSectionLayoutTemplate != null)
                    {
                        retVal.Add(dbGMSSectionLayoutTemplate);
                    }
                    else
                    {
                        GMS_SECTION_TEMPLATE rawGMSSectionLayoutTemplate = new GMS_SECTION_TEMPLATE(bdsRawRecords, i);
                        dbGMSSectionLayoutTemplate = DbGMSSectionLayoutTemplate.Create(this, rawGMSSectionLayoutTemplate.TemplateID, rawGMSSectionLayoutTemplate);
                        retVal.Add(dbGMSSectionLayoutTemplate);
                        AddCachedObjectById(typeof(DbGMSSectionLayoutTemplate), revCtrID, primaryKey, dbGMSSectionLayoutTemplate);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception exc)
            {
                // Returns the partial list after ProcessOperationComplete runs in the finally
                // block. SetCacheComplete is not reached.
                ProcessOperationException(result, exc);
                return retVal;
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            // Marks the template cache complete for this revenue center only after a read with no
            // exception.
            SetCacheComplete(typeof(DbGMSSectionLayoutTemplate), revCtrID);
            return retVal;
        }

        /// <summary>
        /// Returns the template table with the given ID, or null. The GMS_SECTION_TEMPLATE_TBL read
        /// is filtered on ID alone, and revCtrID only keys the cache.
        /// </summary>
        public DbGMSSectionLayoutTemplateTable ReadGMSSectionLayoutTemplateTableByID(int revCtrID, ID iD)
        {
            if (ReadGMSSectionLayoutTemplateTableByIDInterceptor != null) { return ReadGMSSectionLayoutTemplateTableByIDInterceptor(0, iD); }
            // A cached object under this ID and revenue center is returned at once.
            DbGMSSectionLayoutTemplateTable retVal = FindCachedObjectById(typeof(DbGMSSectionLayoutTemplateTable), revCtrID, (Int64)iD) as DbGMSSectionLayoutTemplateTable;
            if (retVal != null) { return retVal; }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbGMSSectionLayoutTemplateTable;
            result.Function = "ReadGMSSectionLayoutTemplateTableByID";
		        
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();

            result.Arguments.Add("iD", (Int64)iD);
            // The argument is logged as iD, while the filter uses the ID column.
            filter.Add("ID", TypeCode.Int64, (Int64)iD);

            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            try
            {
                BinaryDataSet bdsRawRecords = null;
                if (_LiveDatabaseReads)
                {
                    bdsRawRecords = m_DbDataStore.ReadOneRecordDirect("GMS_SECTION_TEMPLATE_TBL", filter);
                }
                else
                {
                    bdsRawRecords = m_DbDataStore.ReadOneRecord("GMS_SECTION_TEMPLATE_TBL", filter);
                }

                // EmptyBDS replaces a null read so a missing record shows up as zero rows.
                if (bdsRawRecords == null) { bdsRawRecords = m_DbDataStore.EmptyBDS("GMS_SECTION_TEMPLATE_TBL"); }
                // Row 0 becomes the object and is cached under its ID, the key the read-all method
                // also checks.
                if (bdsRawRecords.Rows > 0)
                {
                    GMS_SECTION_TEMPLATE_TBL rawGMSSectionLayoutTemplateTable = new GMS_SECTION_TEMPLATE_TBL(bdsRawRecords, 0);
                    retVal = DbGMSSectionLayoutTemplateTable.Create(this, rawGMSSectionLayoutTemplateTable.ID, rawGMSSectionLayoutTemplateTable);
                    AddCachedObjectById(typeof(DbGMSSectionLayoutTemplateTable), revCtrID, rawGMSSectionLayoutTemplateTable.ID, retVal);
                }

                // No matching row is reported as ObjectNotFound with the GMS_SECTION_TEMPLATE_TBL
                // file type.
                if (retVal == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.GMS_SECTION_TEMPLATE_TBL);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception exc)
            {
                // Exceptions are recorded and swallowed; retVal is returned as it stood when the
                // throw happened.
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            return retVal;
        }

        /// <summary>
        /// Returns all template tables for the revenue center as DbGMSSectionLayoutTemplateTable
        /// objects, from the cache when ReadAllRecords gives a list, otherwise from
        /// GMS_SECTION_TEMPLATE_TBL within the hierarchy scope.
        /// </summary>
        public List<DbGMSSectionLayoutTemplateTable> ReadAllTMSSectionLayoutTemplateTables(int revCtrID)
        {
            if (ReadAllTMSSectionLayoutTemplateTablesInterceptor != null) { return ReadAllTMSSectionLayoutTemplateTablesInterceptor(revCtrID); }

            List<DbRecordBase> cachedRecords = ReadAllRecords(typeof(DbGMSSectionLayoutTemplateTable), revCtrID);
            if (cachedRecords != null)
            {
                List<DbGMSSectionLayoutTemplateTable> retVals = new List<DbGMSSectionLayoutTemplateTable>(cachedRecords.Count);
                // Each cached entry is cast to DbGMSSectionLayoutTemplateTable while it is copied
                // into the new list.
                foreach (DbGMSSectionLayoutTemplateTable record in cachedRecords)
                {
                    retVals.Add(record);
                }
                return retVals;
            }


            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbGMSSectionLayoutTemplateTable;
            result.Function = "ReadAllTMSSectionLayoutTemplateTables";
		        
            DataStoreFilter filter = new DataStoreFilter();
            List<string> sortColumns = new List<string>();

            result.Arguments.Add("revCtrID", revCtrID);
            
            
            // The hierarchy id limits the read to this revenue center's rows, since the filter is
            // empty.
            long hierstrucid = RevCtrID_To_HierStrucID(revCtrID);

            if ("".Length > 0) { sortColumns.Add(""); }
			if ("".Length > 0) { sortColumns.Add(""); }

            if (m_AccessorLoggingLevel > 0) { LogAccessor(result); }

            List<DbGMSSectionLayoutTemplateTable> retVal = new List<DbGMSSectionLayoutTemplateTable>();
            
            try
            {
                BinaryDataSet bdsRawRecords = null;
                if (_LiveDatabaseReads)
                {
                    bdsRawRecords = m_DbDataStore.ReadRecordsDirect("GMS_SECTION_TEMPLATE_TBL", hierstrucid, filter, sortColumns);
                }
                else
                {
                    bdsRawRecords = m_DbDataStore.ReadRecords("GMS_SECTION_TEMPLATE_TBL", hierstrucid, filter, sortColumns);
                }

                if (bdsRawRecords == null) { bdsRawRecords = m_DbDataStore.EmptyBDS("GMS_SECTION_TEMPLATE_TBL"); }  
                // Only the ID column is read for each row to test the cache; the full record is
                // built only on a miss.
                int colIndex = (int)bdsRawRecords.GetColIndexByName("ID");  // only read the primary key to save time 
                for (int i = 0; i < bdsRawRecords.Rows; i++)
                {
                    Int64 primaryKey = (long)bdsRawRecords.GetInt64(i, colIndex);      
                    // A cached object is reused as is. A new one is created from row i and cached
                    // under the key read from that row.
                    DbGMSSectionLayoutTemplateTable dbGMSSectionLayoutTemplateTable = FindCachedObjectById(typeof(DbGMSSectionLayoutTemplateTable), revCtrID, primaryKey) as DbGMSSectionLayoutTemplateTable;
                    if (dbGMSSectionLayoutTemplateTable != null)
                    {
                        retVal.Add(dbGMSSectionLayoutTemplateTable);
                    }
                    else
                    {
                        GMS_SECTION_TEMPLATE_TBL rawGMSSectionLayoutTemplateTable = new GMS_SECTION_TEMPLATE_TBL(bdsRawRecords, i);
                        dbGMSSectionLayoutTemplateTable = DbGMSSectionLayoutTemplateTable.Create(this, rawGMSSectionLayoutTemplateTable.ID, rawGMSSectionLayoutTemplateTable);
                        retVal.Add(dbGMSSectionLayoutTemplateTable);
                        AddCachedObjectById(typeof(DbGMSSectionLayoutTemplateTable), revCtrID, primaryKey, dbGMSSectionLayoutTemplateTable);
                    }
                }

                ProcessOperationSuccess();
            }
            catch (Exception exc)
            {
                // The partial list is returned after the finally block runs, and the cache is not
                // marked complete.
                ProcessOperationException(result, exc);
                return retVal;
            }
            finally
            {
                ProcessOperationComplete(result);
            }

            // Runs only after the whole read succeeded, so the next call to this method is
            // answered from the cache.
            SetCacheComplete(typeof(DbGMSSectionLayoutTemplateTable), revCtrID);
            return retVal;
        }

    }
}
