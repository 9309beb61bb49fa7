/*
 * Reads pages, page and user-experience assignments, system templates, application text, event
 * schedules and their instances, and extension application content from the data store, and wraps
 * each row in a Db object built by the matching factory. Every public method first checks its
 * interceptor delegate and, when one is set, returns that delegate's result unchanged. Otherwise
 * it allocates a result object, records the function name and arguments, builds a filter and
 * column list, and logs when m_AccessorLoggingLevel is above zero. It then reads inside a try
 * whose finally hands the result to ProcessOperationComplete. Reads scoped by revCtrID first turn
 * it into a hierarchy id, _LiveDatabaseReads picks the Direct or plain read call, and a null data
 * set is swapped for an empty one so that zero rows follow the same path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using Elmetor.PosCore.Extensibility.DataStore.Utilities;
using Elmetor.ES.Core.Utilities.Extensibility.Logging;
using Elmetor.PosCore.Utility;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords.Generic;


namespace Elmetor.PosCore.Extensibility.DataStore
{
	public partial class DataStoreClient
	{		
		///<summary>
		///Returns a specific page for a given ROC and Object Number
		///</summary>
		///<param name="revCtrID">ROC being queried</param>
		///<param name="objectNumber">The specific numer assigned to the page object.</param>
		///<returns>Page matching the filter criteria</returns>		
		public DbPage ReadPageByObjectNumber(int revCtrID, int objectNumber)
		{
			// When the interceptor is set, its return value is used as is, and none of the result
			// allocation, logging or success and failure reporting below runs for that call.
			if (ReadPageByObjectNumberInterceptor != null)
			{
				return ReadPageByObjectNumberInterceptor.Invoke(revCtrID, objectNumber);
			}

			// The result object carries the record type, function name and arguments that later
			// reach LogAccessor and the ProcessOperation calls, so it is filled in before either
			// of them runs.
			var result = AllocateResult();
			result.DbRecordType = DbRecordType.DbPage;
			result.Function = "ReadPageByObjectNumber";
			var filter = new DataStoreFilter();			
			var columns = new List<string>();
			// Arguments are stored widened to long, so revCtrID 5 and objectNumber 12 are recorded
			// as revCtrID=5L and objectNumber=12L.
			result.Arguments.Add("revCtrID", (long)revCtrID);
			result.Arguments.Add("objectNumber", (long)objectNumber);

			// Only ObjectNumber is filtered, typed as Int32. The revCtrID narrows the read through
			// the hierarchy id rather than through the filter.
			filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);

			// This conversion runs before the try block, so an exception from it reaches the
			// caller directly instead of passing through ProcessOperationException and
			// ProcessOperationComplete.
			var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            // The column list passed to the read, together with the filter, names ObjectNumber.
            if ("ObjectNumber".Length > 0) columns.Add("ObjectNumber");

			// Logging happens after the arguments are recorded, so a logged entry includes them.
			if (m_AccessorLoggingLevel > 0) LogAccessor(result);

			DbPage record = null;
			try
			{
				BinaryDataSet bds = null;
				// _LiveDatabaseReads selects the Direct read. Both variants take the same table
				// name, hierarchy id, filter and columns.
				if (_LiveDatabaseReads)
				{
					bds = m_DbDataStore.ReadOneRecordDirect("PAGE", hierStrucID, filter, columns);
				}
				else
				{
					bds = m_DbDataStore.ReadOneRecord("PAGE", hierStrucID, filter, columns);
				}

				// A null data set is replaced with an empty PAGE set, so the row check below needs
				// no null test and a missing page takes the not-found path.
				if (bds == null)
				{
					bds = m_DbDataStore.EmptyBDS("PAGE");
				}

				// Only row 0 is used, even when more than one row matches. It is wrapped in a PAGE
				// row view and handed to the factory together with its PageID.
				if (bds.Rows > 0)
				{
					var rec = new PAGE(bds, 0);
					record = DbPageFactory.Create(this, rec.PageID, rec);
				}

				// When there are no rows, or the factory yields null, the call is reported as
				// ObjectNotFound tagged with the PAGE file type, and the caller receives null.
				if (record == null)
				{					
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.PAGE);
				}
				else
				{
					ProcessOperationSuccess();
				}
			}
			catch (Exception ex)
			{
				// The exception is recorded on the result instead of propagating. The method then
				// returns record, which is still null unless the failure came after the factory
				// returned.
				ProcessOperationException(result, ex);
			}
			finally
			{
				// Runs on success, on not-found and on exception alike, and closes out the result
				// allocated above.
				ProcessOperationComplete(result);
			}
			return record;
		}

		
		///<summary>
		///Returns all pages for the given ROC
		///</summary>
		///<param name="revCtrID">ROC being queried</param>
		///<returns>Pages matching the filter criteria</returns>		
		public List<DbPage> ReadAllPages(int revCtrID)
		{
			if (ReadAllPagesInterceptor != null)
			{
				return ReadAllPagesInterceptor.Invoke(revCtrID);
			}

			var result = AllocateResult();
			result.DbRecordType = DbRecordType.DbPage;
			result.Function = "ReadAllPages";
			var filter = new DataStoreFilter();			
			var columns = new List<string>();
			result.Arguments.Add("revCtrID", (long)revCtrID);

			// Pages are scoped only by the hierarchy id derived from revCtrID. The filter stays
			// empty, so the read covers every page row under that id.
			var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ObjectNumber".Length > 0) columns.Add("ObjectNumber");

			if (m_AccessorLoggingLevel > 0) LogAccessor(result);

			List<DbPage> records = null;
			try
			{
				// The list is created inside the try. After an exception, the caller gets the rows
				// converted before the failure, or an empty list.
				records = new List<DbPage>();
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
				{
					bds = m_DbDataStore.ReadRecordsDirect("PAGE", hierStrucID, filter, columns);
				}
				else
				{
					bds = m_DbDataStore.ReadRecords("PAGE", hierStrucID, filter, columns);
				}

				// When the data set is empty, the loop below runs zero times and an empty list is
				// returned.
				if (bds == null)
				{
					bds = m_DbDataStore.EmptyBDS("PAGE");
				}

				// Each row i becomes a PAGE view and then a DbPage keyed by its PageID. The list
				// keeps the data set's row order.
				for (int i = 0; i < bds.Rows; i++)
				{
					var rec = new PAGE(bds, i);
					records.Add(DbPageFactory.Create(this, rec.PageID, rec));
				}

				// An empty result still counts as success here. Unlike the single-record reads,
				// this method never reports ObjectNotFound.
				ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
				ProcessOperationException(result, ex);
			}
			finally
			{
				ProcessOperationComplete(result);
			}
			return records;
		}

		
		///<summary>
		///Returns page configuration settings for the given ROC.  This object contains the page declaration
		///</summary>
		///<param name="revCtrID">ROC being queried</param>
		///<returns>Page Assignment</returns>		
		public DbPageAssignment ReadPageAssignment(int revCtrID)
		{
			if (ReadPageAssignmentInterceptor != null)
			{
				return ReadPageAssignmentInterceptor.Invoke(revCtrID);
			}

			var result = AllocateResult();
			result.DbRecordType = DbRecordType.DbPageAssignment;
			result.Function = "ReadPageAssignment";
			var filter = new DataStoreFilter();			
			var columns = new List<string>();
			result.Arguments.Add("revCtrID", (long)revCtrID);

			// No table is read in this method, and the logged result holds only revCtrID.
			if (m_AccessorLoggingLevel > 0) LogAccessor(result);

			DbPageAssignment record = null;
			try
			{
				// The conversion sits inside the try in this method, so a failure here is handled
				// by ProcessOperationException.
				var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

				// The factory receives the hierarchy id and a null raw record, so any loading
				// happens inside the factory. Success is reported whenever the factory returns
				// without throwing, whatever it returns.
				record = DbPageAssignmentFactory.Create(this, hierStrucID, null);

				ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
				ProcessOperationException(result, ex);
			}
			finally
			{
				ProcessOperationComplete(result);
			}
			return record;
		}

		
		///<summary>
		///Returns the common parent object for a hierarchical relationship under which pages and screens are structured.
		///</summary>
		///<param name="revCtrID">ROC being queried</param>
		///<param name="systemTemplateType">Identifies the intended use of the templates to be returned</param>
		///<returns>View templates for this ROC of the given type.</returns>		
		public List<DbSystemTemplate> ReadSystemTemplateByType(int revCtrID, string systemTemplateType)
		{
			if (ReadSystemTemplateByTypeInterceptor != null)
			{
				return ReadSystemTemplateByTypeInterceptor.Invoke(revCtrID, systemTemplateType);
			}

			var result = AllocateResult();
			result.DbRecordType = DbRecordType.DbSystemTemplate;
			result.Function = "ReadSystemTemplateByType";
			var filter = new DataStoreFilter();			
			var columns = new List<string>();
			result.Arguments.Add("revCtrID", (long)revCtrID);
			// The template type string is stored as given, without the long widening used for
			// numeric arguments.
			result.Arguments.Add("systemTemplateType", systemTemplateType);

			// Rows are matched on SystemTemplateType, typed as String, and the same column is
			// named in the column list.
			filter.Add("SystemTemplateType", TypeCode.String, systemTemplateType);

			var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("SystemTemplateType".Length > 0) columns.Add("SystemTemplateType");

			if (m_AccessorLoggingLevel > 0) LogAccessor(result);

			List<DbSystemTemplate> records = null;
			try
			{
				records = new List<DbSystemTemplate>();
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
				{
					// The read asks for every matching row, not just one, because several
					// templates of one type can sit under the same hierarchy id.
					bds = m_DbDataStore.ReadRecordsDirect("SYSTEM_TEMPLATE", hierStrucID, filter, columns);
				}
				else
				{
					bds = m_DbDataStore.ReadRecords("SYSTEM_TEMPLATE", hierStrucID, filter, columns);
				}

				if (bds == null)
				{
					bds = m_DbDataStore.EmptyBDS("SYSTEM_TEMPLATE");
				}

				// Each matching row becomes a DbSystemTemplate keyed by its SystemTemplateID. When
				// nothing matches, the list is empty and success is still reported.
				for (int i = 0; i < bds.Rows; i++)
				{
					var rec = new SYSTEM_TEMPLATE(bds, i);
					records.Add(DbSystemTemplateFactory.Create(this, rec.SystemTemplateID, rec));
				}

				ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
				ProcessOperationException(result, ex);
			}
			finally
			{
				ProcessOperationComplete(result);
			}
			return records;
		}

		
		///<summary>
		///Returns extended interface specific configuration settings for the given ROC.  This object declares the available interfaces against the range of menu items to be displayed.  This object contains the page declaration
		///</summary>
		///<param name="revCtrID">ROC being queried</param>
		///<returns>Extended Interface Menu Item Assignment</returns>		
		public DbUserExpAssignment ReadUserExpAssignment(int revCtrID)
		{
			if (ReadUserExpAssignmentInterceptor != null)
			{
				return ReadUserExpAssignmentInterceptor.Invoke(revCtrID);
			}

			var result = AllocateResult();
			result.DbRecordType = DbRecordType.DbUserExpAssignment;
			result.Function = "ReadUserExpAssignment";
			var filter = new DataStoreFilter();			
			var columns = new List<string>();
			result.Arguments.Add("revCtrID", (long)revCtrID);

			if (m_AccessorLoggingLevel > 0) LogAccessor(result);

			DbUserExpAssignment record = null;
			try
			{
				var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

				// Built the same way as ReadPageAssignment: the factory gets the hierarchy id and
				// a null raw record, and success is reported once it returns.
				record = DbUserExpAssignmentFactory.Create(this, hierStrucID, null);

				ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
				ProcessOperationException(result, ex);
			}
			finally
			{
				ProcessOperationComplete(result);
			}
			return record;
		}

		
		///<summary>
		///Returns the specific application text record for the ROC and query criteria combination
		///</summary>
		///<param name="revCtrID">ROC being queried</param>
		///<param name="applicationKey">Application the text applies to</param>
		///<param name="textKey">The unique instance of text being requested</param>
		///<returns>An instance of the database application text object</returns>		
		public DbApplicationText ReadApplicationTextByName(int revCtrID, byte applicationKey, string textKey)
		{
			if (ReadApplicationTextByNameInterceptor != null)
			{
				return ReadApplicationTextByNameInterceptor.Invoke(revCtrID, applicationKey, textKey);
			}

			var result = AllocateResult();
			result.DbRecordType = DbRecordType.DbApplicationText;
			result.Function = "ReadApplicationTextByName";
			var filter = new DataStoreFilter();			
			var columns = new List<string>();
			result.Arguments.Add("revCtrID", (long)revCtrID);
			// The byte key is widened to long for the argument log, so applicationKey 3 is
			// recorded as 3L.
			result.Arguments.Add("applicationKey", (long)applicationKey);
			result.Arguments.Add("textKey", textKey);

			// Both conditions go into one filter, with ApplicationKey typed as Byte and TextKey as
			// String, so the read receives the key pair together.
			filter.Add("ApplicationKey", TypeCode.Byte, applicationKey);
			filter.Add("TextKey", TypeCode.String, textKey);

			var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            // Only ApplicationKey is named in the column list, even though TextKey is also
            // filtered.
            if ("ApplicationKey".Length > 0) columns.Add("ApplicationKey");

			if (m_AccessorLoggingLevel > 0) LogAccessor(result);

			DbApplicationText record = null;
			try
			{
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
				{
					bds = m_DbDataStore.ReadOneRecordDirect("APPLICATION_TEXT", hierStrucID, filter, columns);
				}
				else
				{
					bds = m_DbDataStore.ReadOneRecord("APPLICATION_TEXT", hierStrucID, filter, columns);
				}

				if (bds == null)
				{
					bds = m_DbDataStore.EmptyBDS("APPLICATION_TEXT");
				}

				if (bds.Rows > 0)
				{
					// The first row is wrapped and keyed by its ApplicationTextID.
					var rec = new APPLICATION_TEXT(bds, 0);
					record = DbApplicationTextFactory.Create(this, rec.ApplicationTextID, rec);
				}

				if (record == null)
				{					
					// A missing text entry is reported with the APPLICATION_TEXT file type, and
					// null is returned.
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.APPLICATION_TEXT);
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
			return record;
		}

		
		///<summary>
		///Returns all Event schedule objects available
		///</summary>
		///<returns>All Event Schedules</returns>		
		public List<DbEventSchedule> ReadAllEventSchedules()
		{
			if (ReadAllEventSchedulesInterceptor != null)
			{
				return ReadAllEventSchedulesInterceptor.Invoke();
			}

			// No arguments are recorded because the method takes none, so a log entry shows only
			// the record type and function name.
			var result = AllocateResult();
			result.DbRecordType = DbRecordType.DbEventSchedule;
			result.Function = "ReadAllEventSchedules";
			var filter = new DataStoreFilter();			
			var columns = new List<string>();

			if (m_AccessorLoggingLevel > 0) LogAccessor(result);

			List<DbEventSchedule> records = null;
			try
			{
				records = new List<DbEventSchedule>();
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
				{
					// Event schedules use the overload that takes only a table and filter, with no
					// hierarchy id and no column list. The filter is empty, so every
					// EVENT_SCHEDULE row the store returns is converted.
					bds = m_DbDataStore.ReadRecordsDirect("EVENT_SCHEDULE", filter);
				}
				else
				{
					bds = m_DbDataStore.ReadRecords("EVENT_SCHEDULE", filter);
				}

				if (bds == null)
				{
					bds = m_DbDataStore.EmptyBDS("EVENT_SCHEDULE");
				}

				for (int i = 0; i < bds.Rows; i++)
				{
					// Each row becomes a DbEventSchedule keyed by its ScheduleID.
					var rec = new EVENT_SCHEDULE(bds, i);
					records.Add(DbEventScheduleFactory.Create(this, rec.ScheduleID, rec));
				}

				ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
				ProcessOperationException(result, ex);
			}
			finally
			{
				ProcessOperationComplete(result);
			}
			return records;
		}

		
		///<summary>
		///Returns the specific event schedule
		///</summary>
		///<param name="scheduleID">Key identifying the schedule to be returned.</param>
		///<returns>Specific event schedule</returns>		
		public DbEventSchedule ReadEventScheduleByID(ScheduleID scheduleID)
		{
			if (ReadEventScheduleByIDInterceptor != null)
			{
				return ReadEventScheduleByIDInterceptor.Invoke(scheduleID);
			}

			var result = AllocateResult();
			result.DbRecordType = DbRecordType.DbEventSchedule;
			result.Function = "ReadEventScheduleByID";
			var filter = new DataStoreFilter();			
			var columns = new List<string>();
			// scheduleID is converted to int and then widened to long for the argument log. The
			// same int goes into the Int32 filter below, so a schedule whose int value is 7 is
			// logged as 7L and filtered as 7.
			result.Arguments.Add("scheduleID", (long)(int)scheduleID);

			filter.Add("ScheduleID", TypeCode.Int32, (int)scheduleID);

			if (m_AccessorLoggingLevel > 0) LogAccessor(result);

			DbEventSchedule record = null;
			try
			{
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
				{
					// The lookup is not scoped by any hierarchy id, so the ScheduleID filter alone
					// selects the row.
					bds = m_DbDataStore.ReadOneRecordDirect("EVENT_SCHEDULE", filter);
				}
				else
				{
					bds = m_DbDataStore.ReadOneRecord("EVENT_SCHEDULE", filter);
				}

				if (bds == null)
				{
					bds = m_DbDataStore.EmptyBDS("EVENT_SCHEDULE");
				}

				if (bds.Rows > 0)
				{
					var rec = new EVENT_SCHEDULE(bds, 0);
					record = DbEventScheduleFactory.Create(this, rec.ScheduleID, rec);
				}

				if (record == null)
				{					
					// A missing schedule is reported with the EVENT_SCHEDULE file type, and null
					// is returned.
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.EVENT_SCHEDULE);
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
			return record;
		}

		
		///<summary>
		///Returns all Event schedule Instances available
		///</summary>
		///<returns>All Event Schedule Instances available</returns>		
		public List<DbEventScheduleInstance> ReadAllEventScheduleInstances()
		{
			if (ReadAllEventScheduleInstancesInterceptor != null)
			{
				return ReadAllEventScheduleInstancesInterceptor.Invoke();
			}

			var result = AllocateResult();
			result.DbRecordType = DbRecordType.DbEventScheduleInstance;
			result.Function = "ReadAllEventScheduleInstances";
			var filter = new DataStoreFilter();			
			var columns = new List<string>();

			if (m_AccessorLoggingLevel > 0) LogAccessor(result);

			List<DbEventScheduleInstance> records = null;
			try
			{
				records = new List<DbEventScheduleInstance>();
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
				{
					// Instances are read like schedules, with an empty filter and no hierarchy
					// scope.
					bds = m_DbDataStore.ReadRecordsDirect("EVENT_SCHEDULE_INSTANCE", filter);
				}
				else
				{
					bds = m_DbDataStore.ReadRecords("EVENT_SCHEDULE_INSTANCE", filter);
				}

				if (bds == null)
				{
					bds = m_DbDataStore.EmptyBDS("EVENT_SCHEDULE_INSTANCE");
				}

				for (int i = 0; i < bds.Rows; i++)
				{
					// Each row becomes a DbEventScheduleInstance keyed by its ScheduleInstanceID.
					var rec = new EVENT_SCHEDULE_INSTANCE(bds, i);
					records.Add(DbEventScheduleInstanceFactory.Create(this, rec.ScheduleInstanceID, rec));
				}

				ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
				ProcessOperationException(result, ex);
			}
			finally
			{
				ProcessOperationComplete(result);
			}
			return records;
		}

		
		///<summary>
		///Returns the specific extension application content based on the primary key, extensionApplicationContentID
		///</summary>
		///<param name="extensionApplicationContentID">Primary key of the object being queried</param>
		///<returns>Data object containing the extension application XML</returns>		
		public DbExtensionApplicationContent ReadExtensionApplicationContentByID(ExtensionApplicationContentID extensionApplicationContentID)
		{
			if (ReadExtensionApplicationContentByIDInterceptor != null)
			{
				return ReadExtensionApplicationContentByIDInterceptor.Invoke(extensionApplicationContentID);
			}

			var result = AllocateResult();
			result.DbRecordType = DbRecordType.DbExtensionApplicationContent;
			result.Function = "ReadExtensionApplicationContentByID";
			var filter = new DataStoreFilter();			
			var columns = new List<string>();
			// The id is cast to long both for the argument log and for the Int64 filter on
			// ExtensionApplicationContentID.
			result.Arguments.Add("extensionApplicationContentID", (long)extensionApplicationContentID);

			filter.Add("ExtensionApplicationContentID", TypeCode.Int64, (long)extensionApplicationContentID);

			if (m_AccessorLoggingLevel > 0) LogAccessor(result);

			DbExtensionApplicationContent record = null;
			try
			{
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
				{
					// A lookup by primary key uses the table-and-filter overload, so no hierarchy
					// id narrows it.
					bds = m_DbDataStore.ReadOneRecordDirect("EXTENSION_APPLICATION_CONTENT", filter);
				}
				else
				{
					bds = m_DbDataStore.ReadOneRecord("EXTENSION_APPLICATION_CONTENT", filter);
				}

				if (bds == null)
				{
					bds = m_DbDataStore.EmptyBDS("EXTENSION_APPLICATION_CONTENT");
				}

				if (bds.Rows > 0)
				{
					var rec = new EXTENSION_APPLICATION_CONTENT(bds, 0);
					record = DbExtensionApplicationContentFactory.Create(this, rec.ExtensionApplicationContentID, rec);
				}

				if (record == null)
				{					
					// A missing content row is reported with the EXTENSION_APPLICATION_CONTENT
					// file type, and null is returned.
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.EXTENSION_APPLICATION_CONTENT);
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
			return record;
		}

		
		///<summary>
		///Returns all extension application content XML objects for the given property
		///</summary>
		///<returns>All extension applications contained in the current property</returns>		
		public List<DbExtensionApplicationContent> ReadAllExtenionApplicationContents()
		{
			if (ReadAllExtenionApplicationContentsInterceptor != null)
			{
				return ReadAllExtenionApplicationContentsInterceptor.Invoke();
			}

			var result = AllocateResult();
			result.DbRecordType = DbRecordType.DbExtensionApplicationContent;
			result.Function = "ReadAllExtenionApplicationContents";
			var filter = new DataStoreFilter();			
			var columns = new List<string>();

			// The scope is the property hierarchy id held in m_PropertyHierStrucID, not one
			// derived from a revCtrID.
			var hierStrucID = m_PropertyHierStrucID;

            // ZoneableKey is the column named for the extension content reads, with or without a
            // filter on it.
            if ("ZoneableKey".Length > 0) columns.Add("ZoneableKey");

			if (m_AccessorLoggingLevel > 0) LogAccessor(result);

			List<DbExtensionApplicationContent> records = null;
			try
			{
				records = new List<DbExtensionApplicationContent>();
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
				{
					// The filter is empty, so every extension content row under the property
					// hierarchy id is read.
					bds = m_DbDataStore.ReadRecordsDirect("EXTENSION_APPLICATION_CONTENT", hierStrucID, filter, columns);
				}
				else
				{
					bds = m_DbDataStore.ReadRecords("EXTENSION_APPLICATION_CONTENT", hierStrucID, filter, columns);
				}

				if (bds == null)
				{
					bds = m_DbDataStore.EmptyBDS("EXTENSION_APPLICATION_CONTENT");
				}

				for (int i = 0; i < bds.Rows; i++)
				{
					// Each row becomes a DbExtensionApplicationContent keyed by its
					// ExtensionApplicationContentID.
					var rec = new EXTENSION_APPLICATION_CONTENT(bds, i);
					records.Add(DbExtensionApplicationContentFactory.Create(this, rec.ExtensionApplicationContentID, rec));
				}

				ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
				ProcessOperationException(result, ex);
			}
			finally
			{
				ProcessOperationComplete(result);
			}
			return records;
		}

		
		///<summary>
		///Returns all extension application content XML objects for the given property
		///</summary>
		///<returns>All extension applications contained in the current property</returns>		
		public List<DbExtensionApplicationContent> ReadAllExtensionApplicationContents()
		{
			if (ReadAllExtensionApplicationContentsInterceptor != null)
			{
				return ReadAllExtensionApplicationContentsInterceptor.Invoke();
			}

			// Apart from its interceptor and this Function name, the method performs the same read
			// and conversion as ReadAllExtenionApplicationContents. Without interceptors, both
			// return the same records for the same store contents.
			var result = AllocateResult();
			result.DbRecordType = DbRecordType.DbExtensionApplicationContent;
			result.Function = "ReadAllExtensionApplicationContents";
			var filter = new DataStoreFilter();			
			var columns = new List<string>();

			var hierStrucID = m_PropertyHierStrucID;

            if ("ZoneableKey".Length > 0) columns.Add("ZoneableKey");

			if (m_AccessorLoggingLevel > 0) LogAccessor(result);

			List<DbExtensionApplicationContent> records = null;
			try
			{
				records = new List<DbExtensionApplicationContent>();
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
				{
					bds = m_DbDataStore.ReadRecordsDirect("EXTENSION_APPLICATION_CONTENT", hierStrucID, filter, columns);
				}
				else
				{
					bds = m_DbDataStore.ReadRecords("EXTENSION_APPLICATION_CONTENT", hierStrucID, filter, columns);
				}

				if (bds == null)
				{
					bds = m_DbDataStore.EmptyBDS("EXTENSION_APPLICATION_CONTENT");
				}

				// A row count of zero leaves the list empty, and success is still reported.
				for (int i = 0; i < bds.Rows; i++)
				{
					var rec = new EXTENSION_APPLICATION_CONTENT(bds, i);
					records.Add(DbExtensionApplicationContentFactory.Create(this, rec.ExtensionApplicationContentID, rec));
				}

				ProcessOperationSuccess();
			}
			catch (Exception ex)
			{
				ProcessOperationException(result, ex);
			}
			finally
			{
				ProcessOperationComplete(result);
			}
			return records;
		}

		
		///<summary>
		///Returns a reference to one extension application based on the objectNumber.
		///</summary>
		///<param name="objectNumber">Unique identifier</param>
		///<returns>The extension application object content for an given extension application.  This data is provided in raw XML format to be used by the extension application for screen/menu/page generation</returns>		
		public DbExtensionApplicationContent ReadExtensionApplicationByNum(int objectNumber)
		{
			if (ReadExtensionApplicationByNumInterceptor != null)
			{
				return ReadExtensionApplicationByNumInterceptor.Invoke(objectNumber);
			}

			var result = AllocateResult();
			result.DbRecordType = DbRecordType.DbExtensionApplicationContent;
			result.Function = "ReadExtensionApplicationByNum";
			var filter = new DataStoreFilter();			
			var columns = new List<string>();
			result.Arguments.Add("objectNumber", (long)objectNumber);

			// ObjectNumber is filtered as Int32 within the property hierarchy id, not within a
			// revCtrID scope.
			filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);

			var hierStrucID = m_PropertyHierStrucID;

            if ("ZoneableKey".Length > 0) columns.Add("ZoneableKey");

			if (m_AccessorLoggingLevel > 0) LogAccessor(result);

			DbExtensionApplicationContent record = null;
			try
			{
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
				{
					bds = m_DbDataStore.ReadOneRecordDirect("EXTENSION_APPLICATION_CONTENT", hierStrucID, filter, columns);
				}
				else
				{
					bds = m_DbDataStore.ReadOneRecord("EXTENSION_APPLICATION_CONTENT", hierStrucID, filter, columns);
				}

				if (bds == null)
				{
					bds = m_DbDataStore.EmptyBDS("EXTENSION_APPLICATION_CONTENT");
				}

				if (bds.Rows > 0)
				{
					var rec = new EXTENSION_APPLICATION_CONTENT(bds, 0);
					// The first matching row is used and keyed by its
					// ExtensionApplicationContentID, not by the object number that was searched.
					record = DbExtensionApplicationContentFactory.Create(this, rec.ExtensionApplicationContentID, rec);
				}

				if (record == null)
				{					
					// When no content has this object number, the failure is reported as
					// ObjectNotFound, and null is returned.
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.EXTENSION_APPLICATION_CONTENT);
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
			return record;
		}

		
		///<summary>
		///Returns a reference to one extension application based on a unique key.
		///</summary>
		///<param name="revCtrID">ROC being queried</param>
		///<param name="key">Unique key assigned to an extension application.</param>
		///<returns>The extension application object content for an given extension application.  This data is provided in raw XML format to be used by the extension application for screen/menu/page generation</returns>		
		public DbExtensionApplicationContent ReadExtensionApplicationContentByKey(int revCtrID, string key)
		{
			if (ReadExtensionApplicationContentByKeyInterceptor != null)
			{
				return ReadExtensionApplicationContentByKeyInterceptor.Invoke(revCtrID, key);
			}

			var result = AllocateResult();
			result.DbRecordType = DbRecordType.DbExtensionApplicationContent;
			result.Function = "ReadExtensionApplicationContentByKey";
			var filter = new DataStoreFilter();			
			var columns = new List<string>();
			result.Arguments.Add("revCtrID", (long)revCtrID);
			result.Arguments.Add("key", key);

			// The key is matched against the ZoneableKey column as a String, and the same column
			// is named in the column list below.
			filter.Add("ZoneableKey", TypeCode.String, key);

			// Unlike ReadExtensionApplicationByNum, the scope here comes from revCtrID rather than
			// from the property hierarchy id.
			var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("ZoneableKey".Length > 0) columns.Add("ZoneableKey");

			if (m_AccessorLoggingLevel > 0) LogAccessor(result);

			DbExtensionApplicationContent record = null;
			try
			{
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads)
				{
					bds = m_DbDataStore.ReadOneRecordDirect("EXTENSION_APPLICATION_CONTENT", hierStrucID, filter, columns);
				}
				else
				{
					bds = m_DbDataStore.ReadOneRecord("EXTENSION_APPLICATION_CONTENT", hierStrucID, filter, columns);
				}

				if (bds == null)
				{
					bds = m_DbDataStore.EmptyBDS("EXTENSION_APPLICATION_CONTENT");
				}

				if (bds.Rows > 0)
				{
					// Only the first row is wrapped, so when several rows share the key under this
					// hierarchy id, the data set's first one wins.
					var rec = new EXTENSION_APPLICATION_CONTENT(bds, 0);
					record = DbExtensionApplicationContentFactory.Create(this, rec.ExtensionApplicationContentID, rec);
				}

				if (record == null)
				{					
					// A key with no row is reported as ObjectNotFound with the
					// EXTENSION_APPLICATION_CONTENT file type.
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.EXTENSION_APPLICATION_CONTENT);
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
			// Returns the content on success, and null for not-found or for a caught exception
			// raised before the factory returned.
			return record;
		}
	}

}
