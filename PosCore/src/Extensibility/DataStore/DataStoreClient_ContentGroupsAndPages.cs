using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
namespace Elmetor.PosCore.Extensibility.DataStore {
	#pragma warning disable 1591
	///  <summary>
	///  Provides an abstracted interface between applications that use versioned
	///  database via the VersionedObjects DbRecord assembly and the underlying database.
	///  Equivalent to IDataStore, but for versioned objects.
	///  </summary>
	public partial class DataStoreClient {
		// Methods.

		///  <param name="revCtrID">
		///  During RevCtrAccessor initialization this value is RevCtrIDAccessor.BootstrapRevCtrID.
		///      Use BootstrapRevCtrID to bootstrap RevCtrAccessor so that we can figure out ...
		///      the true value of RevisionControlID.
		///  </param>
		///  <param name="contentID">= Content.Name</param>
		public DbContent ReadContentByName(int revCtrID, string contentID) {
			// An installed interceptor replaces the whole read: no result is allocated, nothing is
			// logged and no success or failure is recorded for the call.
			if (ReadContentByNameInterceptor != null) {
				return ReadContentByNameInterceptor(revCtrID, contentID);
			}
			// Arguments and Function on the result are filled in before LogAccessor runs, so the
			// log entry names the call and its inputs even if the read later fails.
			DataStoreResult dbResults = AllocateResult();
			dbResults.DbRecordType = DbRecordType.DbContent;
			dbResults.Function = "ReadContentByName";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> constraints = new List<string>();

			// Param
			dbResults.Arguments.Add("revCtrID", (long)revCtrID);
			dbResults.Arguments.Add("contentID", contentID);

			// Table columns constrained by specific values.
			filter.Add("Name", TypeCode.String, contentID);  // Mandatory attribute
			
			// Columns that appear in the WHERE clause (must be some other than the filter ones -- filter handles role of equality clauses).
			long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			// Columns to order by.
			if ("Name".Length > 0) {constraints.Add("Name");}

			// Logger
			if (m_AccessorLoggingLevel > 0) {LogAccessor(dbResults);}

			DbContent obj = null;
			try {
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadOneRecordDirect("CONTENT", hierStrucID, filter, constraints);
				} else {
					bds = m_DbDataStore.ReadOneRecord("CONTENT", hierStrucID, filter, constraints);
				}
				// A null dataset from the store is replaced by an empty one for this table, so a
				// missing record takes the same path as a query that matched no rows.
				if (bds == null) {bds = m_DbDataStore.EmptyBDS("CONTENT");}
				// Only the first row is used even if the store returns more; the ordering by Name
				// set up above decides which row that is.
				if (bds.Rows > 0) {
					var rawRec = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CONTENT(bds, 0);
					obj = DbContentFactory.Create(this, rawRec.ContentID, rawRec);
				}
				// A record that is absent, or one the factory turns into null, is reported as
				// ObjectNotFound and the method returns null rather than throwing.
				if (obj == null) {
					ProcessOperationFailure(dbResults, DataStoreStatus.ObjectNotFound, null, RawFileType.CONTENT);
				} else {
					ProcessOperationSuccess();
				}

			} catch (Exception e) {
				ProcessOperationException(dbResults, e);
			} finally {
				ProcessOperationComplete(dbResults);
			}
			return obj;
		}

		public DbContentGroupData ReadContentGroupDataByID(DbKey.ContentGroupDataID contentGroupDataID) {
			if (ReadContentGroupDataByIDInterceptor != null) {
				return ReadContentGroupDataByIDInterceptor(contentGroupDataID);
			}
			DataStoreResult dbResults = AllocateResult();
			dbResults.DbRecordType = DbRecordType.DbContentGroupData;
			dbResults.Function = "ReadContentGroupDataByID";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> constraints = new List<string>();

			// Param
			dbResults.Arguments.Add("contentGroupDataID", (long)(int)contentGroupDataID);

			// Table columns constrained by specific values.
			filter.Add("ContentGroupDataID", TypeCode.Int32, (int)contentGroupDataID);  // Mandatory attribute
			
			// Columns that appear in the WHERE clause (must be some other than the filter ones -- filter handles role of equality clauses).

			// No columns to order by.

			// Logger
			if (m_AccessorLoggingLevel > 0) {LogAccessor(dbResults);}

			DbContentGroupData obj = null;
			try {
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					// Live reads go straight to the database; otherwise the cached dataset is
					// read, so records written since the cache was loaded may not be seen.
					bds = m_DbDataStore.ReadOneRecordDirect("CONTENT_GROUP_DATA", filter);
				} else {
					bds = m_DbDataStore.ReadOneRecord("CONTENT_GROUP_DATA", filter);
				}
				if (bds == null) {bds = m_DbDataStore.EmptyBDS("CONTENT_GROUP_DATA");}
				if (bds.Rows > 0) {
					var rawRec = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CONTENT_GROUP_DATA(bds, 0);
					obj = DbContentGroupDataFactory.Create(this, rawRec.ContentGroupDataID, rawRec);
				}
				if (obj == null) {
					ProcessOperationFailure(dbResults, DataStoreStatus.ObjectNotFound, null, RawFileType.CONTENT_GROUP_DATA);
				} else {
					ProcessOperationSuccess();
				}

			} catch (Exception e) {
				ProcessOperationException(dbResults, e);
			} finally {
				ProcessOperationComplete(dbResults);
			}
			return obj;
		}


		public List<DbContentGroupData> ReadAllContentGroupData() {
			if (ReadAllContentGroupDataInterceptor != null) {
				return ReadAllContentGroupDataInterceptor();
			}
			DataStoreResult dbResults = AllocateResult();
			dbResults.DbRecordType = DbRecordType.DbContentGroupData;
			dbResults.Function = "ReadAllContentGroupData";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> constraints = new List<string>();

			// Param
			
			// Table columns constrained by specific values.
			
			// Columns that appear in the WHERE clause (must be some other than the filter ones -- filter handles role of equality clauses).
			long hierStrucID = m_PropertyHierStrucID;

			// No columns to order by.
			if ("".Length > 0) {constraints.Add("");}

			// Logger
			if (m_AccessorLoggingLevel > 0) {LogAccessor(dbResults);}

			// The list is created inside the try, so an exception before that point leaves it
			// null; once created, a failed read after it returns the list holding the rows added
			// so far.
			List<DbContentGroupData> objs = null;
			try {
				objs = new List<DbContentGroupData>();
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadRecordsDirect("CONTENT_GROUP_DATA", hierStrucID, filter, constraints);
				} else {
					bds = m_DbDataStore.ReadRecords("CONTENT_GROUP_DATA", hierStrucID, filter, constraints);
				}
				// With no rows the loop does not run and an empty list is returned and reported as
				// success; bulk reads never report ObjectNotFound.
				if (bds == null) {bds = m_DbDataStore.EmptyBDS("CONTENT_GROUP_DATA");}
				for (int i = 0; i < bds.Rows; ++i) {
					var rawRec = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CONTENT_GROUP_DATA(bds, i);
					// Each row becomes a separate raw record at its own index, and the list keeps
					// the row order of the dataset.
					objs.Add(DbContentGroupDataFactory.Create(this, rawRec.ContentGroupDataID, rawRec));
				}
				ProcessOperationSuccess();

			} catch (Exception e) {
				ProcessOperationException(dbResults, e);
			} finally {
				ProcessOperationComplete(dbResults);
			}
			return objs;
		}


		public DbContentGroup ReadContentGroupByID(DbKey.ContentGroupID contentGroupID) {
			if (ReadContentGroupByIDInterceptor != null) {
				return ReadContentGroupByIDInterceptor(contentGroupID);
			}
			DataStoreResult dbResults = AllocateResult();
			dbResults.DbRecordType = DbRecordType.DbContentGroup;
			dbResults.Function = "ReadContentGroupByID";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> constraints = new List<string>();

			// Param
			dbResults.Arguments.Add("contentGroupID", (long)(int)contentGroupID);

			// Table columns constrained by specific values.
			filter.Add("ContentGroupID", TypeCode.Int32, (int)contentGroupID);  // Mandatory attribute
			
			// Columns that appear in the WHERE clause (must be some other than the filter ones -- filter handles role of equality clauses).

			// No columns to order by.

			// Logger
			if (m_AccessorLoggingLevel > 0) {LogAccessor(dbResults);}

			DbContentGroup obj = null;
			try {
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadOneRecordDirect("CONTENT_GROUP", filter);
				} else {
					bds = m_DbDataStore.ReadOneRecord("CONTENT_GROUP", filter);
				}
				if (bds == null) {bds = m_DbDataStore.EmptyBDS("CONTENT_GROUP");}
				if (bds.Rows > 0) {
					var rawRec = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CONTENT_GROUP(bds, 0);
					obj = DbContentGroupFactory.Create(this, rawRec.ContentGroupID, rawRec);
				}
				if (obj == null) {
					ProcessOperationFailure(dbResults, DataStoreStatus.ObjectNotFound, null, RawFileType.CONTENT_GROUP);
				} else {
					ProcessOperationSuccess();
				}

			} catch (Exception e) {
				ProcessOperationException(dbResults, e);
			} finally {
				ProcessOperationComplete(dbResults);
			}
			return obj;
		}


		public List<DbContentGroup> ReadAllContentGroups() {
			if (ReadAllContentGroupsInterceptor != null) {
				return ReadAllContentGroupsInterceptor();
			}
			DataStoreResult dbResults = AllocateResult();
			dbResults.DbRecordType = DbRecordType.DbContentGroup;
			dbResults.Function = "ReadAllContentGroups";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> constraints = new List<string>();

			// Param
			
			// Table columns constrained by specific values.
			
			// Columns that appear in the WHERE clause (must be some other than the filter ones -- filter handles role of equality clauses).
			long hierStrucID = m_PropertyHierStrucID;

			// No columns to order by.
			if ("".Length > 0) {constraints.Add("");}

			// Logger
			if (m_AccessorLoggingLevel > 0) {LogAccessor(dbResults);}

			List<DbContentGroup> objs = null;
			try {
				objs = new List<DbContentGroup>();
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadRecordsDirect("CONTENT_GROUP", hierStrucID, filter, constraints);
				} else {
					bds = m_DbDataStore.ReadRecords("CONTENT_GROUP", hierStrucID, filter, constraints);
				}
				if (bds == null) {bds = m_DbDataStore.EmptyBDS("CONTENT_GROUP");}
				for (int i = 0; i < bds.Rows; ++i) {
					var rawRec = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.CONTENT_GROUP(bds, i);
					objs.Add(DbContentGroupFactory.Create(this, rawRec.ContentGroupID, rawRec));
				}
				ProcessOperationSuccess();

			} catch (Exception e) {
				ProcessOperationException(dbResults, e);
			} finally {
				ProcessOperationComplete(dbResults);
			}
			return objs;
		}


		public DbAlphaNumericKeyboard ReadAlphaNumericKeyboardID(DbKey.AlphanumericKeyboardID alphanumericKeyboardID) {
			if (ReadAlphaNumericKeyboardIDInterceptor != null) {
				return ReadAlphaNumericKeyboardIDInterceptor(alphanumericKeyboardID);
			}
			DataStoreResult dbResults = AllocateResult();
			dbResults.DbRecordType = DbRecordType.DbAlphaNumericKeyboard;
			dbResults.Function = "ReadAlphaNumericKeyboardID";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> constraints = new List<string>();

			// Param
			dbResults.Arguments.Add("alphanumericKeyboardID", (long)(int)alphanumericKeyboardID);

			// Table columns constrained by specific values.
			filter.Add("AlphanumericKeyboardID", TypeCode.Int32, (int)alphanumericKeyboardID);  // Mandatory attribute
			
			// Columns that appear in the WHERE clause (must be some other than the filter ones -- filter handles role of equality clauses).

			// No columns to order by.

			// Logger
			if (m_AccessorLoggingLevel > 0) {LogAccessor(dbResults);}

			DbAlphaNumericKeyboard obj = null;
			try {
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadOneRecordDirect("ALPHANUMERIC_KEYBOARD", filter);
				} else {
					bds = m_DbDataStore.ReadOneRecord("ALPHANUMERIC_KEYBOARD", filter);
				}
				if (bds == null) {bds = m_DbDataStore.EmptyBDS("ALPHANUMERIC_KEYBOARD");}
				if (bds.Rows > 0) {
					var rawRec = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.ALPHANUMERIC_KEYBOARD(bds, 0);
					obj = DbAlphaNumericKeyboardFactory.Create(this, rawRec.AlphanumericKeyboardID, rawRec);
				}
				if (obj == null) {
					ProcessOperationFailure(dbResults, DataStoreStatus.ObjectNotFound, null, RawFileType.ALPHANUMERIC_KEYBOARD);
				} else {
					ProcessOperationSuccess();
				}

			} catch (Exception e) {
				ProcessOperationException(dbResults, e);
			} finally {
				ProcessOperationComplete(dbResults);
			}
			return obj;
		}


		public DbAlphaNumericKeyboard ReadAlphaNumericKeyboardNum(int objectNumber) {
			if (ReadAlphaNumericKeyboardNumInterceptor != null) {
				return ReadAlphaNumericKeyboardNumInterceptor(objectNumber);
			}
			DataStoreResult dbResults = AllocateResult();
			dbResults.DbRecordType = DbRecordType.DbAlphaNumericKeyboard;
			dbResults.Function = "ReadAlphaNumericKeyboardNum";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> constraints = new List<string>();

			// Param
			dbResults.Arguments.Add("objectNumber", (long)objectNumber);

			// Table columns constrained by specific values.
			filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);  // Mandatory attribute
			
			// Columns that appear in the WHERE clause (must be some other than the filter ones -- filter handles role of equality clauses).
			long hierStrucID = m_PropertyHierStrucID;

			// Columns to order by.
			if ("ObjectNumber".Length > 0) {constraints.Add("ObjectNumber");}

			// Logger
			if (m_AccessorLoggingLevel > 0) {LogAccessor(dbResults);}

			DbAlphaNumericKeyboard obj = null;
			try {
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					// Ordering by ObjectNumber makes the first row deterministic if the filter
					// matches more than one record.
					bds = m_DbDataStore.ReadOneRecordDirect("ALPHANUMERIC_KEYBOARD", hierStrucID, filter, constraints);
				} else {
					bds = m_DbDataStore.ReadOneRecord("ALPHANUMERIC_KEYBOARD", hierStrucID, filter, constraints);
				}
				if (bds == null) {bds = m_DbDataStore.EmptyBDS("ALPHANUMERIC_KEYBOARD");}
				if (bds.Rows > 0) {
					var rawRec = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.ALPHANUMERIC_KEYBOARD(bds, 0);
					obj = DbAlphaNumericKeyboardFactory.Create(this, rawRec.AlphanumericKeyboardID, rawRec);
				}
				if (obj == null) {
					ProcessOperationFailure(dbResults, DataStoreStatus.ObjectNotFound, null, RawFileType.ALPHANUMERIC_KEYBOARD);
				} else {
					ProcessOperationSuccess();
				}

			} catch (Exception e) {
				ProcessOperationException(dbResults, e);
			} finally {
				ProcessOperationComplete(dbResults);
			}
			return obj;
		}

		///  <param name="revCtrID">
		///  During RevCtrAccessor initialization this value is RevCtrIDAccessor.BootstrapRevCtrID.
		///      Use BootstrapRevCtrID to bootstrap RevCtrAccessor so that we can figure out ...
		///      the true value of RevisionControlID.
		///  </param>
		public List<DbAlphaNumericKeyboard> ReadAllAlphaNumericKeyboards(int revCtrID) {
			if (ReadAllAlphaNumericKeyboardsInterceptor != null) {
				return ReadAllAlphaNumericKeyboardsInterceptor(revCtrID);
			}
			DataStoreResult dbResults = AllocateResult();
			dbResults.DbRecordType = DbRecordType.DbAlphaNumericKeyboard;
			dbResults.Function = "ReadAllAlphaNumericKeyboards";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> constraints = new List<string>();

			// Param
			dbResults.Arguments.Add("revCtrID", (long)revCtrID);

			// Table columns constrained by specific values.
			
			// Columns that appear in the WHERE clause (must be some other than the filter ones -- filter handles role of equality clauses).
			long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			// Columns to order by.
			if ("ObjectNumber".Length > 0) {constraints.Add("ObjectNumber");}

			// Logger
			if (m_AccessorLoggingLevel > 0) {LogAccessor(dbResults);}

			List<DbAlphaNumericKeyboard> objs = null;
			try {
				objs = new List<DbAlphaNumericKeyboard>();
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadRecordsDirect("ALPHANUMERIC_KEYBOARD", hierStrucID, filter, constraints);
				} else {
					bds = m_DbDataStore.ReadRecords("ALPHANUMERIC_KEYBOARD", hierStrucID, filter, constraints);
				}
				if (bds == null) {bds = m_DbDataStore.EmptyBDS("ALPHANUMERIC_KEYBOARD");}
				for (int i = 0; i < bds.Rows; ++i) {
					var rawRec = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.ALPHANUMERIC_KEYBOARD(bds, i);
					objs.Add(DbAlphaNumericKeyboardFactory.Create(this, rawRec.AlphanumericKeyboardID, rawRec));
				}
				ProcessOperationSuccess();

			} catch (Exception e) {
				ProcessOperationException(dbResults, e);
			} finally {
				ProcessOperationComplete(dbResults);
			}
			return objs;
		}

		public List<DbAlphaNumericKeyboard> ReadAlphaNumericKeyboardsByLang(int revCtrID, DbKey.LangID langID) {
			if (ReadAlphaNumericKeyboardsByLangInterceptor != null) {
				return ReadAlphaNumericKeyboardsByLangInterceptor(revCtrID, langID);
			}
			DataStoreResult dbResults = AllocateResult();
			dbResults.DbRecordType = DbRecordType.DbAlphaNumericKeyboard;
			dbResults.Function = "ReadAlphaNumericKeyboardsByLang";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> constraints = new List<string>();

			// Param
			dbResults.Arguments.Add("revCtrID", (long)revCtrID);
			// Both arguments are logged, but only LangID goes into the equality filter; the
			// revision control ID only selects the hierarchy.
			dbResults.Arguments.Add("langID", (long)(int)langID);

			// Table columns constrained by specific values.
			filter.Add("LangID", TypeCode.Int32, (int)langID);  // Mandatory attribute
			
			// Columns that appear in the WHERE clause (must be some other than the filter ones -- filter handles role of equality clauses).
			long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			// Columns to order by.
			if ("ObjectNumber".Length > 0) {constraints.Add("ObjectNumber");}

			// Logger
			if (m_AccessorLoggingLevel > 0) {LogAccessor(dbResults);}

			List<DbAlphaNumericKeyboard> objs = null;
			try {
				objs = new List<DbAlphaNumericKeyboard>();
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadRecordsDirect("ALPHANUMERIC_KEYBOARD", hierStrucID, filter, constraints);
				} else {
					bds = m_DbDataStore.ReadRecords("ALPHANUMERIC_KEYBOARD", hierStrucID, filter, constraints);
				}
				if (bds == null) {bds = m_DbDataStore.EmptyBDS("ALPHANUMERIC_KEYBOARD");}
				for (int i = 0; i < bds.Rows; ++i) {
					var rawRec = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.ALPHANUMERIC_KEYBOARD(bds, i);
					objs.Add(DbAlphaNumericKeyboardFactory.Create(this, rawRec.AlphanumericKeyboardID, rawRec));
				}
				ProcessOperationSuccess();

			} catch (Exception e) {
				ProcessOperationException(dbResults, e);
			} finally {
				ProcessOperationComplete(dbResults);
			}
			return objs;
		}


		public DbPageTemplate ReadPageTemplateByID(DbKey.PageTemplateID pageTemplateID) {
			if (ReadPageTemplateByIDInterceptor != null) {
				return ReadPageTemplateByIDInterceptor(pageTemplateID);
			}
			DataStoreResult dbResults = AllocateResult();
			dbResults.DbRecordType = DbRecordType.DbPageTemplate;
			dbResults.Function = "ReadPageTemplateByID";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> constraints = new List<string>();

			// Param
			dbResults.Arguments.Add("pageTemplateID", (long)(int)pageTemplateID);

			// Table columns constrained by specific values.
			filter.Add("PageTemplateID", TypeCode.Int32, (int)pageTemplateID);  // Mandatory attribute
			
			// Columns that appear in the WHERE clause (must be some other than the filter ones -- filter handles role of equality clauses).

			// No columns to order by.

			// Logger
			if (m_AccessorLoggingLevel > 0) {LogAccessor(dbResults);}

			DbPageTemplate obj = null;
			try {
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadOneRecordDirect("PAGE_TEMPLATE", filter);
				} else {
					bds = m_DbDataStore.ReadOneRecord("PAGE_TEMPLATE", filter);
				}
				if (bds == null) {bds = m_DbDataStore.EmptyBDS("PAGE_TEMPLATE");}
				if (bds.Rows > 0) {
					var rawRec = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.PAGE_TEMPLATE(bds, 0);
					obj = DbPageTemplateFactory.Create(this, rawRec.PageTemplateID, rawRec);
				}
				if (obj == null) {
					ProcessOperationFailure(dbResults, DataStoreStatus.ObjectNotFound, null, RawFileType.PAGE_TEMPLATE);
				} else {
					ProcessOperationSuccess();
				}

			} catch (Exception e) {
				ProcessOperationException(dbResults, e);
			} finally {
				ProcessOperationComplete(dbResults);
			}
			return obj;
		}


		///  <summary>
		///  Reads a page template by its object number within the hierarchy of the given revision control.
		///  </summary>
		public DbPageTemplate ReadPageTemplateByNum(int revCtrID, int objectNumber) {
			if (ReadPageTemplateByNumInterceptor != null) {
				return ReadPageTemplateByNumInterceptor(revCtrID, objectNumber);
			}
			DataStoreResult dbResults = AllocateResult();
			dbResults.DbRecordType = DbRecordType.DbPageTemplate;
			dbResults.Function = "ReadPageTemplateByNum";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> constraints = new List<string>();

			// Param
			dbResults.Arguments.Add("revCtrID", (long)revCtrID);
			dbResults.Arguments.Add("objectNumber", (long)objectNumber);

			// Table columns constrained by specific values.
			filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);  // Mandatory attribute
			
			// Columns that appear in the WHERE clause (must be some other than the filter ones -- filter handles role of equality clauses).
			long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

			// Columns to order by.
			if ("ObjectNumber".Length > 0) {constraints.Add("ObjectNumber");}

			// Logger
			if (m_AccessorLoggingLevel > 0) {LogAccessor(dbResults);}

			DbPageTemplate obj = null;
			try {
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadOneRecordDirect("PAGE_TEMPLATE", hierStrucID, filter, constraints);
				} else {
					bds = m_DbDataStore.ReadOneRecord("PAGE_TEMPLATE", hierStrucID, filter, constraints);
				}
				if (bds == null) {bds = m_DbDataStore.EmptyBDS("PAGE_TEMPLATE");}
				// The raw record's own PageTemplateID, not the object number, is the key the
				// factory receives.
				if (bds.Rows > 0) {
					var rawRec = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.PAGE_TEMPLATE(bds, 0);
					obj = DbPageTemplateFactory.Create(this, rawRec.PageTemplateID, rawRec);
				}
				if (obj == null) {
					ProcessOperationFailure(dbResults, DataStoreStatus.ObjectNotFound, null, RawFileType.PAGE_TEMPLATE);
				} else {
					ProcessOperationSuccess();
				}

			} catch (Exception e) {
				ProcessOperationException(dbResults, e);
			} finally {
				ProcessOperationComplete(dbResults);
			}
			return obj;
		}


		/// <summary>
		/// Pages are read by ID alone, with no hierarchy scoping and no ordering.
		/// </summary>
		public DbPage ReadPageByID(DbKey.PageID pageID) {
			if (ReadPageByIDInterceptor != null) {
				return ReadPageByIDInterceptor(pageID);
			}
			DataStoreResult dbResults = AllocateResult();
			dbResults.DbRecordType = DbRecordType.DbPage;
			dbResults.Function = "ReadPageByID";

			DataStoreFilter filter = new DataStoreFilter();
			List<string> constraints = new List<string>();

			// Param
			dbResults.Arguments.Add("pageID", (long)(int)pageID);

			// Table columns constrained by specific values.
			filter.Add("PageID", TypeCode.Int32, (int)pageID);  // Mandatory attribute
			
			// Columns that appear in the WHERE clause (must be some other than the filter ones -- filter handles role of equality clauses).

			// No columns to order by.

			// Logger
			if (m_AccessorLoggingLevel > 0) {LogAccessor(dbResults);}

			DbPage obj = null;
			try {
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadOneRecordDirect("PAGE", filter);
				} else {
					bds = m_DbDataStore.ReadOneRecord("PAGE", filter);
				}
				if (bds == null) {bds = m_DbDataStore.EmptyBDS("PAGE");}
				if (bds.Rows > 0) {
					var rawRec = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.PAGE(bds, 0);
					// The factory gets this client as well as the raw record, so the DbPage it
					// creates is bound to this DataStoreClient.
					obj = DbPageFactory.Create(this, rawRec.PageID, rawRec);
				}
				if (obj == null) {
					ProcessOperationFailure(dbResults, DataStoreStatus.ObjectNotFound, null, RawFileType.PAGE);
				} else {
					ProcessOperationSuccess();
				}

			} catch (Exception e) {
				ProcessOperationException(dbResults, e);
			} finally {
				ProcessOperationComplete(dbResults);
			}
			return obj;
		}

	} // End of DataStoreClient class.
	#pragma warning restore 1591
} // End of namespace Elmetor.PosCore.Extensibility.DataStore
