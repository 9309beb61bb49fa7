/*
 * Reads system templates, application texts, user experience assignments, event schedules and
 * their instances, extension application content and extension applications for the data store
 * client. Most methods follow one pattern: hand the call to the interceptor delegate if one is
 * set, try the client's object cache, and only on a miss allocate a DataStoreResult, build a
 * filter and field list, log, and read from m_DbDataStore. _LiveDatabaseReads chooses between the
 * direct and the EDS route for that read. Rows are wrapped in raw record types, turned into Db
 * objects by their Create factories and cached, either by revCtrID and record ID or by a string
 * key. Each method that allocates a DataStoreResult ends with ProcessOperationComplete in a
 * finally block, after ProcessOperationSuccess, ProcessOperationFailure or
 * ProcessOperationException has run.
 */
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Components;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.RawRecords;
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore
{
    public partial class DataStoreClient
    {
        // TASK LOAD SYSTEM_TEMPLATE
        //
		public List<DbSystemTemplate> ReadAllSystemTemplate(int revCtrID)
		{
			// Consult Interceptor Handler (only if Interceptor assigned)
			//
			if (this.ReadAllSystemTemplateInterceptor != null)
			{
				// When the interceptor delegate is set it replaces the whole method: its result is
				// returned as is, with no cache lookup, no logging and no DataStoreResult, and
				// nothing it returns is added to the cache.
				return this.ReadAllSystemTemplateInterceptor(revCtrID);
			}

			// Attempt to Serve List from Cache
			//
			List<DbRecordBase> _DbRecords = ReadAllRecords(typeof(DbSystemTemplate), revCtrID);
			// A non-null list from ReadAllRecords is taken as the full answer for this revCtrID;
			// only null sends the call on to the store. The foreach casts each cached entry to
			// DbSystemTemplate, so the cached list for this type must hold only that type, or the
			// cast throws InvalidCastException.
			if (_DbRecords != null)
			{
				// A new typed list is built so the caller gets a List<DbSystemTemplate> of its own
				// rather than the cache's List<DbRecordBase>; its capacity is preset to the cached
				// count.
				List<DbSystemTemplate> _ListRet = new List<DbSystemTemplate>(_DbRecords.Count);
				foreach (DbSystemTemplate _DbRecord in _DbRecords) { _ListRet.Add(_DbRecord); }
				return _ListRet;
			}

			// INITIALIZE RESULTS
			//
			DataStoreResult _dataStoreResult = AllocateResult();
			// The record type and function name identify this read to LogAccessor and to the
			// ProcessOperation handlers, which all receive this same result object.
			_dataStoreResult.DbRecordType = DbRecordType.DbSystemTemplate;
			_dataStoreResult.Function = "ReadAllSystemTemplate";

			// TASK INITIALIZATION
			//
			DataStoreFilter _dsFilter = new DataStoreFilter();
			List<string> _fieldList = new List<string>();
			// Only revCtrID is recorded because no filter condition is added: every
			// SYSTEM_TEMPLATE row under the hierarchy structure is read.
			_dataStoreResult.Arguments.Add("revCtrID", revCtrID);
			// The store is queried by hierarchy structure ID, so revCtrID is translated here,
			// while the cache calls below stay keyed by revCtrID itself.
			long _HierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

			// ADD SUPPORTING INDEX FIELDS TO DATA STORE FIELD LIST
			//
			if ("SystemTemplateType".Length > 0) { _fieldList.Add("SystemTemplateType"); }
			if ("".Length > 0) { _fieldList.Add(""); }

			// ADD RESULT TO LOGGING FILE
			//
			if (m_AccessorLoggingLevel > 0) { LogAccessor(_dataStoreResult); }

			// The list is created before the try block so the catch block can return whatever
			// objects were built before a failure.
			List<DbSystemTemplate> _DbSystemTemplates = new List<DbSystemTemplate>();
			try
			{
                // READ RECORDS (DIRECT ROUTE)
                //
                BinaryDataSet _bdsResult = null;
                // When _LiveDatabaseReads is true ReadRecordsDirect is used, otherwise
                // ReadRecords; both take the same table name, hierarchy ID, filter and field list.
                if (_LiveDatabaseReads) { _bdsResult = m_DbDataStore.ReadRecordsDirect("SYSTEM_TEMPLATE", _HierStrucID, _dsFilter, _fieldList); }

                // READ RECORDS (EDS ROUTE)
                //
                else { _bdsResult = m_DbDataStore.ReadRecords("SYSTEM_TEMPLATE", _HierStrucID, _dsFilter, _fieldList); }

                // CREATE EMPTY RESULTSET IF NULL
                //
                if (_bdsResult == null) { _bdsResult = m_DbDataStore.EmptyBDS("SYSTEM_TEMPLATE"); }

                // PROCESS EACH RECORD
                //
                int _colIndex = _bdsResult.GetColIndexByName("SystemTemplateID");
                // The ID column index is looked up once before the loop. Because a null result was
                // replaced by an empty set, zero rows simply skip the loop, so an empty list is
                // returned and the type is still marked complete for this revCtrID.
                for (int _row = 0; _row < _bdsResult.Rows; _row++)
                {
                    // The row's SystemTemplateID is read as Int64 and used as the cache ID before
                    // any raw record is built, so a cached object can be reused without parsing
                    // the row.
                    long _dbRecordId = _bdsResult.GetInt64(_row, _colIndex);

                    // CREATE RAW RECORD
                    //
                    DbSystemTemplate _DbSystemTemplate = this.FindCachedObjectById(typeof(DbSystemTemplate), revCtrID, _dbRecordId) as DbSystemTemplate;
                    // Reusing the cached object keeps one instance per ID within this revCtrID.
                    // Example: rows with IDs 10, 11 and 12 where 11 is already cached give a list
                    // holding new objects for 10 and 12 and the cached one for 11, in row order.
                    if (_DbSystemTemplate != null) { _DbSystemTemplates.Add(_DbSystemTemplate);
                        continue;
                    }
                    // The raw record reads its fields from this row of the result set; Create then
                    // wraps it together with this client and the record's own SystemTemplateID.
                    SYSTEM_TEMPLATE _rawRecord = new SYSTEM_TEMPLATE(_bdsResult, _row);
                    _DbSystemTemplate = DbSystemTemplate.Create(this, _rawRecord.SystemTemplateID, _rawRecord);
                    _DbSystemTemplates.Add(_DbSystemTemplate);
                    // The new object is cached under the ID read from the column, so the next pass
                    // over the same rows finds it at the lookup above.
                    this.AddCachedObjectById(typeof(DbSystemTemplate), revCtrID, _dbRecordId, _DbSystemTemplate);
                }

                // PROCESS OPERATION SUCCESSFUL
                //
                ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
                // PROCESS OPERATION FAILURE
                //
                ProcessOperationException(_dataStoreResult, ex);
                // On an exception the objects built so far are returned and SetCacheComplete is
                // skipped, so the list is not marked complete for this revCtrID; the finally block
                // still runs ProcessOperationComplete before this return leaves the method.
                return _DbSystemTemplates;
			}
			finally
			{
                // PROCESS ALLOCATE RESULTS COMPLETE
                //
                ProcessOperationComplete(_dataStoreResult);
			}

            // SERVE THE LIST
            //
            SetCacheComplete(typeof(DbSystemTemplate), revCtrID);
			// SetCacheComplete is reached only after a read that threw nothing, and marks this
			// type and revCtrID in the cache before the list is served.
			return _DbSystemTemplates;
		}

		// TASK LOAD APPLICATION_TEXT BY NAME
		//
		public DbApplicationText ReadApplicationTextByName(int revCtrID, byte applicationKey, string textKey)
		{
			// Consult Interceptor Handler (only if Interceptor assigned)
			//
			if (this.ReadApplicationTextByNameInterceptor != null)
			{
				// As in the other reads, a set interceptor replaces the whole lookup, including
				// the not-found check below.
				return this.ReadApplicationTextByNameInterceptor(revCtrID, applicationKey, textKey);
			}

			// Attempt to Serve Record from Cache
			//
			string _key = revCtrID.ToString() + applicationKey.ToString() + textKey.ToString();
			// The cache key is the plain concatenation of revCtrID, applicationKey and textKey,
			// and the failure key adds a suffix. Example: revCtrID 5, applicationKey 3 and textKey
			// "Total" give "53Total" and "53TotalFAILED". textKey must not be null, since ToString
			// is called on it before any try block.
			string _failureKey = _key + "FAILED";
			// A hit returns the cached object without allocating a DataStoreResult or logging.
			DbApplicationText _ret = FindCachedObjectByKey(typeof(DbApplicationText), revCtrID, _key) as DbApplicationText;
			if (_ret != null)
			{
				return _ret;
			}


			// Known Record Does Not Exist
			// Skip Lookup
			//
			if (FindCachedObjectByKey(typeof(DbNullRecord), revCtrID, _failureKey) is DbNullRecord)
			{
				// A DbNullRecord under the failure key means an earlier read found no row, so null
				// is returned without touching the store. That entry is added further down only
				// after a read that returned no row and did not throw.
				return null;
			}

			// INITIALIZE RESULTS
			//
			DataStoreResult _dataStoreResult = AllocateResult();
			// From here on the method runs the full store read, which is reached only when neither
			// the object nor a not-found marker is cached.
			_dataStoreResult.DbRecordType = DbRecordType.DbApplicationText;
			_dataStoreResult.Function = "ReadApplicationTextByName";

			// TASK INITIALIZATION
			//
			DataStoreFilter _dsFilter = new DataStoreFilter();
			List<string> _fieldList = new List<string>();
			_dataStoreResult.Arguments.Add("revCtrID", revCtrID);
			_dataStoreResult.Arguments.Add("applicationKey", applicationKey);
			_dataStoreResult.Arguments.Add("textKey", textKey);
			// Unlike the system template read, this one narrows the query with two filter entries,
			// ApplicationKey as a byte and TextKey as a string, both scoped to the hierarchy
			// structure below.
			_dsFilter.Add("ApplicationKey", TypeCode.Byte, applicationKey);
			_dsFilter.Add("TextKey", TypeCode.String, textKey);
			long _HierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

			// ADD SUPPORTING INDEX FIELDS TO DATA STORE FIELD LIST
			//
			if ("".Length > 0) { _fieldList.Add(""); }
			if ("".Length > 0) { _fieldList.Add(""); }

			// ADD RESULT TO LOGGING FILE
			//
			if (m_AccessorLoggingLevel > 0) { LogAccessor(_dataStoreResult); }

			// Stays null unless a row is found, so null is also what the caller gets when the read
			// throws.
			DbApplicationText _DbApplicationText = null;
			try
			{
                // READ RECORDS (DIRECT ROUTE)
                //
                BinaryDataSet _bdsResult = null;
                // _LiveDatabaseReads chooses ReadOneRecordDirect or ReadOneRecord; both take the
                // table name, hierarchy ID, filter and field list.
                if (_LiveDatabaseReads) { _bdsResult = m_DbDataStore.ReadOneRecordDirect("APPLICATION_TEXT", _HierStrucID, _dsFilter, _fieldList); }

                // READ RECORDS (EDS ROUTE)
                //
                else { _bdsResult = m_DbDataStore.ReadOneRecord("APPLICATION_TEXT", _HierStrucID, _dsFilter, _fieldList); }

                // CREATE EMPTY RESULTSET IF NULL
                //
                if (_bdsResult == null) { _bdsResult = m_DbDataStore.EmptyBDS("APPLICATION_TEXT"); }

                // PROCESS RECCORD
                //
                if (_bdsResult.Rows > 0)
                {
                    // Only row 0 is turned into an object; any further rows in the result set are
                    // ignored.
                    APPLICATION_TEXT _rawRecord = new APPLICATION_TEXT(_bdsResult, 0);
                    _DbApplicationText = DbApplicationText.Create(this, _rawRecord.ApplicationTextID, _rawRecord);
                    // The object is cached under the composite string key, not under
                    // ApplicationTextID, so only a later call with the same three inputs finds it
                    // at the lookup above.
                    this.AddCachedObjectByKey(typeof(DbApplicationText), revCtrID, _key, _DbApplicationText);
                }

                // Process Record Not Found Condition
                //
                if (_DbApplicationText == null)
                {
                    // With no row the result records ObjectNotFound, and a DbNullRecord is stored
                    // under the failure key so the next call with the same inputs returns null
                    // from the check above without reading the store.
                    ProcessOperationFailure(_dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.APPLICATION_TEXT);
                    this.AddCachedObjectByKey(typeof(DbNullRecord), revCtrID, _failureKey, new DbNullRecord());
                }

                // RECORD READ SUCCESSFUL
                //
                else
                {
                    ProcessOperationSuccess();
                }
			}
			catch (Exception ex)
			{
                // PROCESS OPERATION FAILURE
                //
                ProcessOperationException(_dataStoreResult, ex);
			}
			finally
			{
                // PROCESS ALLOCATE RESULTS COMPLETE
                //
                ProcessOperationComplete(_dataStoreResult);
			}

            // SERVE THE OBJECT
            //
            return _DbApplicationText;
		}

		// TASK LOAD USER_EXP_ASSIGNMENT
		//
		public DbUserExpAssignment ReadUserExpAssignment(int revCtrID)
		{
			// Consult Interceptor Handler (only if Interceptor assigned)
			//
			if (this.ReadUserExpAssignmentInterceptor != null)
			{
				// When set, the interceptor answers for this revCtrID and nothing is cached.
				return this.ReadUserExpAssignmentInterceptor(revCtrID);
			}

			// Attempt to Serve Record from Cache
			//
			long _id = this.RevCtrID_To_HierStrucID(revCtrID);
			// The cache ID is the hierarchy structure ID derived from revCtrID, and the cache
			// partition is revCtrID itself, so one assignment object is kept per revCtrID.
			DbUserExpAssignment _ret = this.FindCachedObjectById(typeof(DbUserExpAssignment), revCtrID, _id) as DbUserExpAssignment;
			if (_ret != null)
			{
				return _ret as DbUserExpAssignment;
			}

			// INITIALIZE RESULTS
			//
			DataStoreResult _dataStoreResult = AllocateResult();
			_dataStoreResult.DbRecordType = DbRecordType.DbUserExpAssignment;
			_dataStoreResult.Function = "ReadUserExpAssignment";

			// TASK INITIALIZATION
			//
			DataStoreFilter _dsFilter = new DataStoreFilter();
			List<string> _fieldList = new List<string>();
			// revCtrID is recorded in the arguments for LogAccessor and the ProcessOperation
			// handlers.
			_dataStoreResult.Arguments.Add("revCtrID", revCtrID);

			// ADD RESULT TO LOGGING FILE
			//
			if (m_AccessorLoggingLevel > 0) { LogAccessor(_dataStoreResult); }

			// Stays null if Create throws; if Create succeeds and the cache call then throws, the
			// created object is still returned.
			DbUserExpAssignment _DbUserExpAssignment = null;
			try
			{
                // LOAD RECORD DIRECT
                //
                _DbUserExpAssignment = DbUserExpAssignment.Create(this, _id, null);
                // Create receives the hierarchy ID and a null raw record, so this method reads no
                // row itself; the object is cached under the same partition and ID checked above,
                // so the next call returns it from the cache.
                this.AddCachedObjectById(typeof(DbUserExpAssignment), revCtrID, _id, _DbUserExpAssignment);

                // PROCESS ALLOCATE RESULTS SUCCESSFUL
                //
                ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
                // PROCESS OPERATION FAILURE
                //
                ProcessOperationException(_dataStoreResult, ex);
			}
			finally
			{
                // PROCESS ALLOCATE RESULTS COMPLETE
                //
                ProcessOperationComplete(_dataStoreResult);
			}

            // SERVE THE OBJECT
            //
            return _DbUserExpAssignment;
		}

		// TASK LOAD PROPERTY_USER_EXP_ASSIGNMENT
		//
		public DbPropertyUserExpAssignment ReadPropertyUserExpAssignment()
		{
			// Consult Interceptor Handler (only if Interceptor assigned)
			//
			if (this.ReadPropertyUserExpAssignmentInterceptor != null)
			{
				// The interceptor takes no arguments because this read is property-wide rather
				// than per revCtrID.
				return this.ReadPropertyUserExpAssignmentInterceptor();
			}

			// Attempt to Serve Record from Cache
			//
			int _revCtrID = 0;
			// Property-level data uses 0 as the cache partition and the ID from
			// Property_HierStrucID as the cache ID, so one object is kept for the property.
			long _id = Property_HierStrucID();
			DbPropertyUserExpAssignment _ret = this.FindCachedObjectById(typeof(DbPropertyUserExpAssignment), _revCtrID, _id) as DbPropertyUserExpAssignment;
			if (_ret != null)
			{
				return _ret;
			}

			// INITIALIZE RESULTS
			//
			DataStoreResult _dataStoreResult = AllocateResult();
			_dataStoreResult.DbRecordType = DbRecordType.DbPropertyUserExpAssignment;
			_dataStoreResult.Function = "ReadPropertyUserExpAssignment";

			// TASK INITIALIZATION
			//
			DataStoreFilter _dsFilter = new DataStoreFilter();
			List<string> _fieldList = new List<string>();

			// ADD RESULT TO LOGGING FILE
			//
			if (m_AccessorLoggingLevel > 0) { LogAccessor(_dataStoreResult); }

			// Stays null if Create throws; that null is what the caller gets after
			// ProcessOperationException has handled the error.
			DbPropertyUserExpAssignment _DbPropertyUserExpAssignment = null;
			try
			{
                // LOAD RECORD DIRECT
                //
                _DbPropertyUserExpAssignment = DbPropertyUserExpAssignment.Create(this, _id, null);
                // Cached with the same partition 0 and ID as the lookup above, so later calls
                // return this object without calling Create again.
                this.AddCachedObjectById(typeof(DbPropertyUserExpAssignment), _revCtrID, _id, _DbPropertyUserExpAssignment);

                // PROCESS ALLOCATE RESULTS SUCCESSFUL
                //
                ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
                // PROCESS OPERATION FAILURE
                //
                ProcessOperationException(_dataStoreResult, ex);
			}
			finally
			{
                // PROCESS ALLOCATE RESULTS COMPLETE
                //
                ProcessOperationComplete(_dataStoreResult);
			}

            // SERVE THE OBJECT
            //
            return _DbPropertyUserExpAssignment;
		}

		// TASK LOAD ALL EVENT_SCHEDULES
		//
		public List<DbEventSchedule> ReadAllEventSchedules()
		{
			// Consult Interceptor Handler (only if Interceptor assigned)
			//
			if (this.ReadAllEventSchedulesInterceptor != null)
			{
				// When set, the interceptor supplies the whole schedule list and the cache is left
				// untouched.
				return this.ReadAllEventSchedulesInterceptor();
			}

			// Attempt to Serve Cached List
			//
			int _revCtrID = 0;
			// Event schedules use 0 as the cache partition for every caller, the same partition
			// ReadEventScheduleByID uses, so both methods hand out the same instance for a given
			// ScheduleID.
			List<DbRecordBase> _DbRecords = ReadAllRecords(typeof(DbEventSchedule), _revCtrID);
			if (_DbRecords != null)
			{
				List<DbEventSchedule> _ListRet = new List<DbEventSchedule>(_DbRecords.Count);
				foreach (DbEventSchedule _DbRecord in _DbRecords) { _ListRet.Add(_DbRecord); }
				return _ListRet;
			}

			// INITIALIZE RESULTS
			//
			DataStoreResult _dataStoreResult = AllocateResult();
			_dataStoreResult.DbRecordType = DbRecordType.DbEventSchedule;
			_dataStoreResult.Function = "ReadAllEventSchedules";

			// TASK INITIALIZATION
			//
			DataStoreFilter _dsFilter = new DataStoreFilter();
			List<string> _fieldList = new List<string>();
			long _HierStrucID = m_PropertyHierStrucID;

			// ADD RESULT TO LOGGING FILE
			//
			if (m_AccessorLoggingLevel > 0) { LogAccessor(_dataStoreResult); }

			List<DbEventSchedule> _DbEventSchedules = new List<DbEventSchedule>();
			try
			{
                // READ RECORDS (DIRECT ROUTE)
                //
                BinaryDataSet _bdsResult = null;
                // This table-wide overload takes only the table name and the empty filter, unlike
                // the hierarchy-scoped reads used for system templates and extension applications.
                if (_LiveDatabaseReads) { _bdsResult = m_DbDataStore.ReadRecordsDirect("EVENT_SCHEDULE", _dsFilter); }

                // READ RECORDS (EDS ROUTE)
                //
                else { _bdsResult = m_DbDataStore.ReadRecords("EVENT_SCHEDULE", _dsFilter); }

                // CREATE EMPTY RESULTSET IF NULL
                //
                if (_bdsResult == null) { _bdsResult = m_DbDataStore.EmptyBDS("EVENT_SCHEDULE"); }

                // PROCESS EACH RECORD
                //
                int _colIndex = _bdsResult.GetColIndexByName("ScheduleID");
                // Each row's ScheduleID, read as Int64, is the cache ID; with an empty result set
                // the loop is skipped and an empty list is marked complete.
                for (int _row = 0; _row < _bdsResult.Rows; _row++)
                {
                    long _dbRecordId = _bdsResult.GetInt64(_row, _colIndex);

                    // CREATE RAW RECORD
                    //
                    DbEventSchedule _DbEventSchedule = this.FindCachedObjectById(typeof(DbEventSchedule), _revCtrID, _dbRecordId) as DbEventSchedule;
                    // A schedule already cached, for example by ReadEventScheduleByID, is reused
                    // instead of building a second object for the same ID.
                    if (_DbEventSchedule != null) { _DbEventSchedules.Add(_DbEventSchedule);
                        continue;
                    }
                    EVENT_SCHEDULE _rawRecord = new EVENT_SCHEDULE(_bdsResult, _row);
                    _DbEventSchedule = DbEventSchedule.Create(this, _rawRecord.ScheduleID, _rawRecord);
                    _DbEventSchedules.Add(_DbEventSchedule);
                    // Caching under partition 0 and the row's ScheduleID makes this object visible
                    // to ReadEventScheduleByID as well.
                    this.AddCachedObjectById(typeof(DbEventSchedule), _revCtrID, _dbRecordId, _DbEventSchedule);
                }

                // PROCESS OPERATION SUCCESSFUL
                //
                ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
                // PROCESS OPERATION FAILURE
                //
                ProcessOperationException(_dataStoreResult, ex);
                // On an exception the schedules built so far are returned and the list is not
                // marked complete; ProcessOperationComplete still runs in the finally block.
                return _DbEventSchedules;
			}
			finally
			{
                // PROCESS ALLOCATE RESULTS COMPLETE
                //
                ProcessOperationComplete(_dataStoreResult);
			}

            // SERVE THE LIST
            //
            SetCacheComplete(typeof(DbEventSchedule), _revCtrID);
			// Marks the schedule list complete for partition 0 only after a read that threw
			// nothing.
			return _DbEventSchedules;
		}

		// TASK LOAD EVENT_SCHEDULE BY ID
		//
		public DbEventSchedule ReadEventScheduleByID(DbKey.ScheduleID scheduleID)
		{
			// Consult Interceptor Handler (only if Interceptor assigned)
			//
			if (this.ReadEventScheduleByIDInterceptor != null)
			{
				// The interceptor receives the typed scheduleID unchanged.
				return this.ReadEventScheduleByIDInterceptor(scheduleID);
			}

			// Attempt to Serve Record from Cache
			//
			int _revCtrID = 0;
			// scheduleID is converted to int for this cache lookup and for the Int32 filter below;
			// a hit, including one left by ReadAllEventSchedules, skips the store.
			DbEventSchedule _ret = this.FindCachedObjectById(typeof(DbEventSchedule), _revCtrID, (int)(DbKey.ScheduleID)scheduleID) as DbEventSchedule;
			if (_ret != null)
			{
				return _ret;
			}

			// INITIALIZE RESULTS
			//
			DataStoreResult _dataStoreResult = AllocateResult();
			_dataStoreResult.DbRecordType = DbRecordType.DbEventSchedule;
			_dataStoreResult.Function = "ReadEventScheduleByID";

			// TASK INITIALIZATION
			//
			DataStoreFilter _dsFilter = new DataStoreFilter();
			List<string> _fieldList = new List<string>();
			_dataStoreResult.Arguments.Add("scheduleID", (int)scheduleID);
			// The filter matches ScheduleID as Int32, and this read is not scoped by hierarchy
			// structure.
			_dsFilter.Add("ScheduleID", TypeCode.Int32, (int)scheduleID);

			// ADD RESULT TO LOGGING FILE
			//
			if (m_AccessorLoggingLevel > 0) { LogAccessor(_dataStoreResult); }

			DbEventSchedule _DbEventSchedule = null;
			try
			{
                // READ RECORDS (DIRECT ROUTE)
                //
                BinaryDataSet _bdsResult = null;
                // The table-wide single-record overloads take only the table name and filter,
                // chosen by _LiveDatabaseReads.
                if (_LiveDatabaseReads) { _bdsResult = m_DbDataStore.ReadOneRecordDirect("EVENT_SCHEDULE", _dsFilter); }

                // READ RECORDS (EDS ROUTE)
                //
                else { _bdsResult = m_DbDataStore.ReadOneRecord("EVENT_SCHEDULE", _dsFilter); }

                // CREATE EMPTY RESULTSET IF NULL
                //
                if (_bdsResult == null) { _bdsResult = m_DbDataStore.EmptyBDS("EVENT_SCHEDULE"); }

                // PROCESS RECCORD
                //
                if (_bdsResult.Rows > 0)
                {
                    EVENT_SCHEDULE _rawRecord = new EVENT_SCHEDULE(_bdsResult, 0);
                    _DbEventSchedule = DbEventSchedule.Create(this, _rawRecord.ScheduleID, _rawRecord);
                    // Cached under the ScheduleID read from the row rather than the argument, in
                    // the same partition 0 the list read uses.
                    this.AddCachedObjectById(typeof(DbEventSchedule), _revCtrID, _rawRecord.ScheduleID, _DbEventSchedule);
                }

                // Process Record Not Found Condition
                //
                if (_DbEventSchedule == null)
                {
                    // Unlike the application text read, no not-found marker is cached, so a
                    // missing schedule is looked up in the store again on each call.
                    ProcessOperationFailure(_dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.EVENT_SCHEDULE);
                }

                // RECORD READ SUCCESSFUL
                //
                else
                {
                    ProcessOperationSuccess();
                }
			}
			catch (Exception ex)
			{
                // PROCESS OPERATION FAILURE
                //
                ProcessOperationException(_dataStoreResult, ex);
			}
			finally
			{
                // PROCESS ALLOCATE RESULTS COMPLETE
                //
                ProcessOperationComplete(_dataStoreResult);
			}

            // SERVE THE OBJECT
            //
            return _DbEventSchedule;
		}

		// TASK LOAD ALL EVENT_SCHEDULE_INSTANCES
		//
		public List<DbEventScheduleInstance> ReadAllEventScheduleInstances()
		{
			// Consult Interceptor Handler (only if Interceptor assigned)
			//
			if (this.ReadAllEventScheduleInstancesInterceptor != null)
			{
				// When set, the interceptor supplies the whole instance list and the cache is left
				// untouched.
				return this.ReadAllEventScheduleInstancesInterceptor();
			}

			// Attempt to Serve Cached List
			//
			int _revCtrID = 0;
			// Schedule instances are cached in partition 0 and keyed by ScheduleInstanceID; a
			// non-null cached list is returned without a store read.
			List<DbRecordBase> _DbRecords = ReadAllRecords(typeof(DbEventScheduleInstance), _revCtrID);
			if (_DbRecords != null)
			{
				List<DbEventScheduleInstance> _ListRet = new List<DbEventScheduleInstance>(_DbRecords.Count);
				foreach (DbEventScheduleInstance _DbRecord in _DbRecords) { _ListRet.Add(_DbRecord); }
				return _ListRet;
			}

			// INITIALIZE RESULTS
			//
			DataStoreResult _dataStoreResult = AllocateResult();
			_dataStoreResult.DbRecordType = DbRecordType.DbEventScheduleInstance;
			_dataStoreResult.Function = "ReadAllEventScheduleInstances";

			// TASK INITIALIZATION
			//
			DataStoreFilter _dsFilter = new DataStoreFilter();
			List<string> _fieldList = new List<string>();
			long _HierStrucID = m_PropertyHierStrucID;

			// ADD RESULT TO LOGGING FILE
			//
			if (m_AccessorLoggingLevel > 0) { LogAccessor(_dataStoreResult); }

			List<DbEventScheduleInstance> _DbEventScheduleInstances = new List<DbEventScheduleInstance>();
			try
			{
                // READ RECORDS (DIRECT ROUTE)
                //
                BinaryDataSet _bdsResult = null;
                // Like the schedule list, this read takes only the table name and the empty
                // filter.
                if (_LiveDatabaseReads) { _bdsResult = m_DbDataStore.ReadRecordsDirect("EVENT_SCHEDULE_INSTANCE", _dsFilter); }

                // READ RECORDS (EDS ROUTE)
                //
                else { _bdsResult = m_DbDataStore.ReadRecords("EVENT_SCHEDULE_INSTANCE", _dsFilter); }

                // CREATE EMPTY RESULTSET IF NULL
                //
                if (_bdsResult == null) { _bdsResult = m_DbDataStore.EmptyBDS("EVENT_SCHEDULE_INSTANCE"); }

                // PROCESS EACH RECORD
                //
                int _colIndex = _bdsResult.GetColIndexByName("ScheduleInstanceID");
                // The ScheduleInstanceID column supplies the cache ID for each row; zero rows give
                // an empty list that is still marked complete.
                for (int _row = 0; _row < _bdsResult.Rows; _row++)
                {
                    long _dbRecordId = _bdsResult.GetInt64(_row, _colIndex);

                    // CREATE RAW RECORD
                    //
                    DbEventScheduleInstance _DbEventScheduleInstance = this.FindCachedObjectById(typeof(DbEventScheduleInstance), _revCtrID, _dbRecordId) as DbEventScheduleInstance;
                    // An instance already cached under this ID is reused rather than rebuilt from
                    // the row.
                    if (_DbEventScheduleInstance != null) { _DbEventScheduleInstances.Add(_DbEventScheduleInstance);
                        continue;
                    }
                    EVENT_SCHEDULE_INSTANCE _rawRecord = new EVENT_SCHEDULE_INSTANCE(_bdsResult, _row);
                    _DbEventScheduleInstance = DbEventScheduleInstance.Create(this, _rawRecord.ScheduleInstanceID, _rawRecord);
                    _DbEventScheduleInstances.Add(_DbEventScheduleInstance);
                    // The new instance is cached under the column's ID so later reads reuse it.
                    this.AddCachedObjectById(typeof(DbEventScheduleInstance), _revCtrID, _dbRecordId, _DbEventScheduleInstance);
                }

                // PROCESS OPERATION SUCCESSFUL
                //
                ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
                // PROCESS OPERATION FAILURE
                //
                ProcessOperationException(_dataStoreResult, ex);
                // On an exception the instances built so far are returned and the list is not
                // marked complete; ProcessOperationComplete still runs in the finally block.
                return _DbEventScheduleInstances;
			}
			finally
			{
                // PROCESS ALLOCATE RESULTS COMPLETE
                //
                ProcessOperationComplete(_dataStoreResult);
			}

            // SERVE THE LIST
            //
            SetCacheComplete(typeof(DbEventScheduleInstance), _revCtrID);
			// Marks the instance list complete for partition 0 only after a read that threw
			// nothing.
			return _DbEventScheduleInstances;
		}

		// TASK LOAD EXTENSION_APPLICATION_CONTENT BY KEY
		//
		public DbExtensionApplicationContent ReadExtensionApplicationContentByKey(int revCtrID, string zoneableKey, DbKey.ExtensionApplicationID extensionApplicationID)
		{
			// Consult Interceptor Handler (only if Interceptor assigned)
			//
			if (this.ReadExtensionApplicationContentByKeyInterceptor != null)
			{
				// When set, the interceptor answers for this key and nothing is cached.
				return this.ReadExtensionApplicationContentByKeyInterceptor(revCtrID, zoneableKey, extensionApplicationID);
			}

			// Attempt to Serve Record from Cache
			//
			string _key = revCtrID.ToString() + zoneableKey.ToString() + extensionApplicationID.ToString();
			// The cache key concatenates revCtrID, zoneableKey and the text form of
			// extensionApplicationID; zoneableKey must not be null because ToString is called on
			// it before any try block.
			string _failureKey = _key + "FAILED";
			// A hit returns at once. There is no not-found check here, so a key whose read found
			// no row goes to the store again on every call.
			DbExtensionApplicationContent _ret = FindCachedObjectByKey(typeof(DbExtensionApplicationContent), revCtrID, _key) as DbExtensionApplicationContent;
			if (_ret != null)
			{
				return _ret;
			}


			// INITIALIZE RESULTS
			//
			DataStoreResult _dataStoreResult = AllocateResult();
			_dataStoreResult.DbRecordType = DbRecordType.DbExtensionApplicationContent;
			_dataStoreResult.Function = "ReadExtensionApplicationContentByKey";

			// TASK INITIALIZATION
			//
			DataStoreFilter _dsFilter = new DataStoreFilter();
			List<string> _fieldList = new List<string>();
			_dataStoreResult.Arguments.Add("revCtrID", revCtrID);
			_dataStoreResult.Arguments.Add("zoneableKey", zoneableKey);
			// The ID is recorded and filtered as Int64, matching the TypeCode.Int64 filter entry
			// below.
			_dataStoreResult.Arguments.Add("extensionApplicationID", (long)extensionApplicationID);
			_dsFilter.Add("ZoneableKey", TypeCode.String, zoneableKey);
			_dsFilter.Add("ExtensionApplicationID", TypeCode.Int64, (long)extensionApplicationID);
			// The read is scoped to the hierarchy structure of revCtrID, while the cache key keeps
			// revCtrID itself.
			long _HierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

			// ADD SUPPORTING INDEX FIELDS TO DATA STORE FIELD LIST
			//
			if ("ZoneableKey".Length > 0) { _fieldList.Add("ZoneableKey"); }
			if ("".Length > 0) { _fieldList.Add(""); }

			// ADD RESULT TO LOGGING FILE
			//
			if (m_AccessorLoggingLevel > 0) { LogAccessor(_dataStoreResult); }

			DbExtensionApplicationContent _DbExtensionApplicationContent = null;
			try
			{
                // READ RECORDS (DIRECT ROUTE)
                //
                BinaryDataSet _bdsResult = null;
                // _LiveDatabaseReads chooses ReadOneRecordDirect or ReadOneRecord for this
                // hierarchy-scoped single-record read.
                if (_LiveDatabaseReads) { _bdsResult = m_DbDataStore.ReadOneRecordDirect("EXTENSION_APPLICATION_CONTENT", _HierStrucID, _dsFilter, _fieldList); }

                // READ RECORDS (EDS ROUTE)
                //
                else { _bdsResult = m_DbDataStore.ReadOneRecord("EXTENSION_APPLICATION_CONTENT", _HierStrucID, _dsFilter, _fieldList); }

                // CREATE EMPTY RESULTSET IF NULL
                //
                if (_bdsResult == null) { _bdsResult = m_DbDataStore.EmptyBDS("EXTENSION_APPLICATION_CONTENT"); }

                // PROCESS RECCORD
                //
                if (_bdsResult.Rows > 0)
                {
                    // Only row 0 is turned into an object; any further rows are ignored.
                    EXTENSION_APPLICATION_CONTENT _rawRecord = new EXTENSION_APPLICATION_CONTENT(_bdsResult, 0);
                    _DbExtensionApplicationContent = DbExtensionApplicationContent.Create(this, _rawRecord.ExtensionApplicationContentID, _rawRecord);
                    // Cached by the composite string key, not by ExtensionApplicationContentID, so
                    // only the same revCtrID, zoneableKey and extensionApplicationID find it.
                    this.AddCachedObjectByKey(typeof(DbExtensionApplicationContent), revCtrID, _key, _DbExtensionApplicationContent);
                }

                // Process Record Not Found Condition
                //
                if (_DbExtensionApplicationContent == null)
                {
                    // No row leaves the result null and records ObjectNotFound; nothing is cached
                    // for the miss.
                    ProcessOperationFailure(_dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.EXTENSION_APPLICATION_CONTENT);
                }

                // RECORD READ SUCCESSFUL
                //
                else
                {
                    ProcessOperationSuccess();
                }
			}
			catch (Exception ex)
			{
                // PROCESS OPERATION FAILURE
                //
                ProcessOperationException(_dataStoreResult, ex);
			}
			finally
			{
                // PROCESS ALLOCATE RESULTS COMPLETE
                //
                ProcessOperationComplete(_dataStoreResult);
			}

            // SERVE THE OBJECT
            //
            return _DbExtensionApplicationContent;
		}

		// TASK LOAD ALL EXTENSION_APPLICATIONS
		//
		public List<DbExtensionApplication> ReadAllExtensionApplicationsRaw(int revCtrID)
		{
			// Consult Interceptor Handler (only if Interceptor assigned)
			//
			if (this.ReadAllExtensionApplicationsRawInterceptor != null)
			{
				// When set, the interceptor supplies the list for this revCtrID and nothing is
				// cached.
				return this.ReadAllExtensionApplicationsRawInterceptor(revCtrID);
			}

			// Attempt to Serve List from Cache
			//
			List<DbRecordBase> _DbRecords = ReadAllRecords(typeof(DbExtensionApplication), revCtrID);
			// Extension applications share the DbExtensionApplication cache with
			// ReadExtensionApplicationByNameRaw, both partitioned by revCtrID and keyed by
			// ExtensionApplicationID.
			if (_DbRecords != null)
			{
				List<DbExtensionApplication> _ListRet = new List<DbExtensionApplication>(_DbRecords.Count);
				foreach (DbExtensionApplication _DbRecord in _DbRecords) { _ListRet.Add(_DbRecord); }
				return _ListRet;
			}

			// INITIALIZE RESULTS
			//
			DataStoreResult _dataStoreResult = AllocateResult();
			_dataStoreResult.DbRecordType = DbRecordType.DbExtensionApplication;
			_dataStoreResult.Function = "ReadAllExtensionApplicationsRaw";

			// TASK INITIALIZATION
			//
			DataStoreFilter _dsFilter = new DataStoreFilter();
			List<string> _fieldList = new List<string>();
			_dataStoreResult.Arguments.Add("revCtrID", revCtrID);
			// The store is queried by the hierarchy structure of revCtrID, while the cache stays
			// keyed by revCtrID.
			long _HierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

			// ADD SUPPORTING INDEX FIELDS TO DATA STORE FIELD LIST
			//
			if ("Name".Length > 0) { _fieldList.Add("Name"); }
			if ("".Length > 0) { _fieldList.Add(""); }

			// ADD RESULT TO LOGGING FILE
			//
			if (m_AccessorLoggingLevel > 0) { LogAccessor(_dataStoreResult); }

			List<DbExtensionApplication> _DbExtensionApplications = new List<DbExtensionApplication>();
			try
			{
                // READ RECORDS (DIRECT ROUTE)
                //
                BinaryDataSet _bdsResult = null;
                // _LiveDatabaseReads chooses ReadRecordsDirect or ReadRecords with the same
                // arguments.
                if (_LiveDatabaseReads) { _bdsResult = m_DbDataStore.ReadRecordsDirect("EXTENSION_APPLICATION", _HierStrucID, _dsFilter, _fieldList); }

                // READ RECORDS (EDS ROUTE)
                //
                else { _bdsResult = m_DbDataStore.ReadRecords("EXTENSION_APPLICATION", _HierStrucID, _dsFilter, _fieldList); }

                // CREATE EMPTY RESULTSET IF NULL
                //
                if (_bdsResult == null) { _bdsResult = m_DbDataStore.EmptyBDS("EXTENSION_APPLICATION"); }

                // PROCESS EACH RECORD
                //
                int _colIndex = _bdsResult.GetColIndexByName("ExtensionApplicationID");
                // Each row's ExtensionApplicationID, read as Int64, is the cache ID; an empty
                // result set skips the loop and an empty list is marked complete.
                for (int _row = 0; _row < _bdsResult.Rows; _row++)
                {
                    long _dbRecordId = _bdsResult.GetInt64(_row, _colIndex);

                    // CREATE RAW RECORD
                    //
                    DbExtensionApplication _DbExtensionApplication = this.FindCachedObjectById(typeof(DbExtensionApplication), revCtrID, _dbRecordId) as DbExtensionApplication;
                    // An application already cached, for example by the by-name read, is reused
                    // instead of being built again.
                    if (_DbExtensionApplication != null) { _DbExtensionApplications.Add(_DbExtensionApplication);
                        continue;
                    }
                    EXTENSION_APPLICATION _rawRecord = new EXTENSION_APPLICATION(_bdsResult, _row);
                    _DbExtensionApplication = DbExtensionApplication.Create(this, _rawRecord.ExtensionApplicationID, _rawRecord);
                    _DbExtensionApplications.Add(_DbExtensionApplication);
                    // The new object is cached under the column's ID, the same ID the by-name read
                    // uses.
                    this.AddCachedObjectById(typeof(DbExtensionApplication), revCtrID, _dbRecordId, _DbExtensionApplication);
                }

                // PROCESS OPERATION SUCCESSFUL
                //
                ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
                // PROCESS OPERATION FAILURE
                //
                ProcessOperationException(_dataStoreResult, ex);
                // On an exception the applications built so far are returned and the list is not
                // marked complete; ProcessOperationComplete still runs in the finally block.
                return _DbExtensionApplications;
			}
			finally
			{
                // PROCESS ALLOCATE RESULTS COMPLETE
                //
                ProcessOperationComplete(_dataStoreResult);
			}

            // SERVE THE LIST
            //
            SetCacheComplete(typeof(DbExtensionApplication), revCtrID);
			// Marks the list complete for this revCtrID only after a read that threw nothing.
			return _DbExtensionApplications;
		}

		// TASK LOAD EXTENSION_APPLICATION BY NAME
		//
		public DbExtensionApplication ReadExtensionApplicationByNameRaw(int revCtrID, string name)
		{
			// Consult Interceptor Handler (only if Interceptor assigned)
			//
			if (this.ReadExtensionApplicationByNameRawInterceptor != null)
			{
				// This read has no cache lookup, so without an interceptor each call allocates a
				// result, logs and reads the store.
				return this.ReadExtensionApplicationByNameRawInterceptor(revCtrID, name);
			}

			// INITIALIZE RESULTS
			//
			DataStoreResult _dataStoreResult = AllocateResult();
			_dataStoreResult.DbRecordType = DbRecordType.DbExtensionApplication;
			_dataStoreResult.Function = "ReadExtensionApplicationByNameRaw";

			// TASK INITIALIZATION
			//
			DataStoreFilter _dsFilter = new DataStoreFilter();
			List<string> _fieldList = new List<string>();
			_dataStoreResult.Arguments.Add("revCtrID", revCtrID);
			_dataStoreResult.Arguments.Add("name", name);
			// The filter matches Name as a string within the hierarchy structure of revCtrID.
			_dsFilter.Add("Name", TypeCode.String, name);
			long _HierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);

			// ADD SUPPORTING INDEX FIELDS TO DATA STORE FIELD LIST
			//
			if ("Name".Length > 0) { _fieldList.Add("Name"); }
			if ("".Length > 0) { _fieldList.Add(""); }

			// ADD RESULT TO LOGGING FILE
			//
			if (m_AccessorLoggingLevel > 0) { LogAccessor(_dataStoreResult); }

			DbExtensionApplication _DbExtensionApplication = null;
			try
			{
                // READ RECORDS (DIRECT ROUTE)
                //
                BinaryDataSet _bdsResult = null;
                if (_LiveDatabaseReads) { _bdsResult = m_DbDataStore.ReadOneRecordDirect("EXTENSION_APPLICATION", _HierStrucID, _dsFilter, _fieldList); }

                // READ RECORDS (EDS ROUTE)
                //
                else { _bdsResult = m_DbDataStore.ReadOneRecord("EXTENSION_APPLICATION", _HierStrucID, _dsFilter, _fieldList); }

                // CREATE EMPTY RESULTSET IF NULL
                //
                if (_bdsResult == null) { _bdsResult = m_DbDataStore.EmptyBDS("EXTENSION_APPLICATION"); }

                // PROCESS RECCORD
                //
                if (_bdsResult.Rows > 0)
                {
                    // Only row 0 is turned into an object; any further rows with the same name are
                    // ignored.
                    EXTENSION_APPLICATION _rawRecord = new EXTENSION_APPLICATION(_bdsResult, 0);
                    _DbExtensionApplication = DbExtensionApplication.Create(this, _rawRecord.ExtensionApplicationID, _rawRecord);
                    // The result is cached by ExtensionApplicationID in the slot the list read
                    // uses, so a later store read in ReadAllExtensionApplicationsRaw reuses this
                    // object, though this method itself never reads from the cache.
                    this.AddCachedObjectById(typeof(DbExtensionApplication), revCtrID, _rawRecord.ExtensionApplicationID, _DbExtensionApplication);
                }

                // Process Record Not Found Condition
                //
                if (_DbExtensionApplication == null)
                {
                    // No row leaves the result null and records ObjectNotFound; nothing is cached
                    // for the miss.
                    ProcessOperationFailure(_dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.EXTENSION_APPLICATION);
                }

                // RECORD READ SUCCESSFUL
                //
                else
                {
                    ProcessOperationSuccess();
                }
			}
			catch (Exception ex)
			{
                // PROCESS OPERATION FAILURE
                //
                ProcessOperationException(_dataStoreResult, ex);
			}
			finally
			{
                // PROCESS ALLOCATE RESULTS COMPLETE
                //
                ProcessOperationComplete(_dataStoreResult);
			}

            // SERVE THE OBJECT
            //
            return _DbExtensionApplication;
		}

	}
}
