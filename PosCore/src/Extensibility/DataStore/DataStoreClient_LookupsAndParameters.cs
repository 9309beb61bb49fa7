// **WARNING**
// ***********--------------*********************-----------------*********
// *
// * THIS FILE WAS MACHINE GENERATED.  ANY CHANGES WILL BE LOST, DO NOT MANUALLY EDIT.
// *
namespace Elmetor.PosCore.Extensibility.DataStore {
	using System;
	using System.Collections.Generic;
	using Elmetor;
	using Elmetor.DataStore;
	using Elmetor.EGatewayHandlerCommon;
	using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
	using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
	using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
	
	public partial class DataStoreClient {
		#region ReadKdsOrderDeviceByID
		
		///<summary>
		/// Returns a DbKdsOrderDevice object with the provided key value.
		///</summary>
		///<param name="kdsOrderDeviceParamsID">Identifies the record to be acted on.</param>
		///<returns>The result of the operation.</returns>
		public DbKdsOrderDevice ReadKdsOrderDeviceByID(KdsOrderDeviceParamsID kdsOrderDeviceParamsID) {
			// When an interceptor delegate is set, its answer is returned as is and none of the
			// steps below run: no result is allocated, nothing is logged, and no success, failure
			// or completion is reported for the call.
			if (null != this.ReadKdsOrderDeviceByIDInterceptor) {
				return this.ReadKdsOrderDeviceByIDInterceptor(kdsOrderDeviceParamsID);
			}

			// The result object carries the record type, function name and arguments through the
			// call; the failure and exception handlers and ProcessOperationComplete in the finally
			// block all receive this same instance.
			DataStoreResult result = this.AllocateResult();

			{
				result.DbRecordType = DbRecordType.DbKdsOrderDevice;
				result.Function = "ReadKdsOrderDeviceByID";
				DataStoreFilter whereClause = new DataStoreFilter();
				List<String> orderByClause = new List<String>();
				// The key type is cast to Int64 both for the logged argument and for the filter
				// value, and the filter's TypeCode.Int64 has to agree with the type of the value
				// passed beside it.
				result.Arguments.Add("kdsOrderDeviceParamsID", (Int64) kdsOrderDeviceParamsID);
				whereClause.Add("KdsOrderDeviceParamsID", TypeCode.Int64, (Int64) kdsOrderDeviceParamsID);
				// Logging happens before the read, so the function name and its arguments are
				// recorded even when the read later throws.
				if (PosCore.Extensibility.DataStore.DataStoreClient.m_AccessorLoggingLevel > 0) {
					this.LogAccessor(result);
				}
				#region ReadKdsOrderDeviceByIDBody
			DbKdsOrderDevice ret = null;
			try {
				BinaryDataSet bds = null;
				// The _LiveDatabaseReads flag picks between the Direct read and the ordinary read
				// of the same table with the same filter; this two-argument overload takes no
				// location and no ordering.
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadOneRecordDirect("KDS_ORDER_DEVICE_PARAMETERS", whereClause);
				} else {
					bds = m_DbDataStore.ReadOneRecord("KDS_ORDER_DEVICE_PARAMETERS", whereClause);				
				}
                // A null data set is swapped for an empty one of the same table, so the row count
                // test below needs no null check and a null read ends the same way as zero rows.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("KDS_ORDER_DEVICE_PARAMETERS");
                }
				// Only row 0 is turned into an object; any further rows matching the filter are
				// ignored.
				if( bds.Rows > 0) {
					KDS_ORDER_DEVICE_PARAMETERS record = new KDS_ORDER_DEVICE_PARAMETERS(bds, 0);

					// The factory receives the client itself and the key read from the record, not
					// the argument passed in.
					ret = DbKdsOrderDeviceFactory.Create(this, record.KdsOrderDeviceParamsID, record);
				}

				// A null here means no row came back or the factory gave no object; either case is
				// reported as ObjectNotFound with the raw table type, and null is returned to the
				// caller.
				if (ret == null) {
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.KDS_ORDER_DEVICE_PARAMETERS);
				} else {
					ProcessOperationSuccess();
				}
				// The finally block still runs after this return, so ProcessOperationComplete is
				// called whether the method succeeds, fails or throws.
				return ret;
			} catch (Exception x) {
				ProcessOperationException(result, x);
			} finally {
				ProcessOperationComplete(result);
			}
			// This return is reached only after an exception. ret then holds whatever it had when
			// the exception was thrown, which is null if the read or the factory call failed.
			return ret;
			#endregion ReadKdsOrderDeviceByIDBody
			}
		}

		
		#endregion
		#region ReadLinkedOrderDeviceByKdsOrderDeviceParamsID
		
		///<summary>
		/// Returns a DbLinkedOrderDevice object with the provided key value.
		///</summary>
		///<param name="revCtrID">Identify the property for the requested record.</param>
		///<param name="kdsOrderDeviceParamsID">Identifies the record to be acted on.</param>
		///<returns>The result of the operation.</returns>
		public DbLinkedOrderDevice ReadLinkedOrderDeviceByKdsOrderDeviceParamsID(Int32 revCtrID, KdsOrderDeviceParamsID kdsOrderDeviceParamsID) {
			// The interceptor receives both arguments unchanged and its answer replaces the whole
			// body.
			if (null != this.ReadLinkedOrderDeviceByKdsOrderDeviceParamsIDInterceptor) {
				return this.ReadLinkedOrderDeviceByKdsOrderDeviceParamsIDInterceptor(revCtrID, kdsOrderDeviceParamsID);
			}

			DataStoreResult result = this.AllocateResult();

			{
				result.DbRecordType = DbRecordType.DbLinkedOrderDevice;
				result.Function = "ReadLinkedOrderDeviceByKdsOrderDeviceParamsID";
				DataStoreFilter whereClause = new DataStoreFilter();
				List<String> orderByClause = new List<String>();
				// revCtrID is logged as given, while the filter only holds the device key; the
				// revenue center takes part only through the location derived from it below.
				result.Arguments.Add("revCtrID", revCtrID);
				result.Arguments.Add("kdsOrderDeviceParamsID", (Int64) kdsOrderDeviceParamsID);
				whereClause.Add("KdsOrderDeviceParamsID", TypeCode.Int64, (Int64) kdsOrderDeviceParamsID);
				// The revenue center ID is mapped to a hierarchy location, which is passed to the
				// four-argument read so that the lookup is scoped to that location.
				Int64 loc = this.RevCtrID_To_HierStrucID(revCtrID);
				if ((string.Empty).Length > 0) {
				orderByClause.Add(string.Empty);
				}
				if (PosCore.Extensibility.DataStore.DataStoreClient.m_AccessorLoggingLevel > 0) {
					this.LogAccessor(result);
				}
				#region ReadLinkedOrderDeviceByKdsOrderDeviceParamsIDBody
			DbLinkedOrderDevice ret = null;
			try {
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					// Unlike the ID-only reads in this class, this overload takes the location and
					// the ordering list as well as the filter.
					bds = m_DbDataStore.ReadOneRecordDirect("KDS_LINKED_ORDER_DEVICES", loc, whereClause, orderByClause);
				} else {
					bds = m_DbDataStore.ReadOneRecord("KDS_LINKED_ORDER_DEVICES", loc, whereClause, orderByClause);				
				}
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("KDS_LINKED_ORDER_DEVICES");
                }
				if( bds.Rows > 0) {
					// As in the other single-record reads, only the first row is used.
					KDS_LINKED_ORDER_DEVICES record = new KDS_LINKED_ORDER_DEVICES(bds, 0);

					// The object is keyed by the record's KdsLinkedOrderDeviceId, which is a
					// different column from the KdsOrderDeviceParamsID used in the filter.
					ret = DbLinkedOrderDeviceFactory.Create(this, record.KdsLinkedOrderDeviceId, record);
				}

				if (ret == null) {
					// No row for this device at the location is reported as ObjectNotFound against
					// the linked order devices table, and null is returned.
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.KDS_LINKED_ORDER_DEVICES);
				} else {
					ProcessOperationSuccess();
				}
				return ret;
			} catch (Exception x) {
				ProcessOperationException(result, x);
			} finally {
				ProcessOperationComplete(result);
			}
			return ret;
			#endregion ReadLinkedOrderDeviceByKdsOrderDeviceParamsIDBody
			}
		}

		
		#endregion
		#region ReadScreenLookups
		
		///<summary>
		/// Returns all DbScreenLookup objects of the specified type.
		///</summary>
		///<param name="hierStrucID">Identifies the database instance to be accessed.</param>
		///<param name="sluType">Identifies the record to be acted on.</param>
		///<returns>All DbScreenLookup objects of the specified type.</returns>
		public List<DbScreenLookup> ReadScreenLookups(Int64 hierStrucID, Int32 sluType) {
			// An interceptor, when present, answers instead of the store, with the same list type.
			if (null != this.ReadScreenLookupsInterceptor) {
				return this.ReadScreenLookupsInterceptor(hierStrucID, sluType);
			}

			DataStoreResult result = this.AllocateResult();

			{
				result.DbRecordType = DbRecordType.DbScreenLookup;
				result.Function = "ReadScreenLookups";
				DataStoreFilter whereClause = new DataStoreFilter();
				List<String> orderByClause = new List<String>();
				// Here the hierarchy ID is taken straight from the caller and passed to the read
				// as is; ReadAllScreenLookups instead derives it from a revenue center.
				result.Arguments.Add("hierStrucID", hierStrucID);
				result.Arguments.Add("sluType", sluType);
				whereClause.Add("SluType", TypeCode.Int32, sluType);
				// The column name is a non-empty constant, so SluIndex is always added and rows
				// come back ordered by it.
				if (("SluIndex").Length > 0) {
				orderByClause.Add("SluIndex");
				}
				if (PosCore.Extensibility.DataStore.DataStoreClient.m_AccessorLoggingLevel > 0) {
					this.LogAccessor(result);
				}
				#region ReadScreenLookupsBody
			List<DbScreenLookup> ret = null;
			try {
				// The list is created before the read, so a read with no rows yields an empty list
				// rather than null.
				ret = new List<DbScreenLookup>();
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadRecordsDirect("SCREEN_LOOKUP", hierStrucID, whereClause, orderByClause);
				} else {
					bds = m_DbDataStore.ReadRecords("SCREEN_LOOKUP", hierStrucID, whereClause, orderByClause);				
				}
                if (bds == null)
                {
                    // An empty data set makes the loop below run zero times.
                    bds = m_DbDataStore.EmptyBDS("SCREEN_LOOKUP");
                }
				// One object is built per row, in the order the store returned them; for example
				// three rows give i = 0, 1, 2 and a list of three lookups in SluIndex order.
				for (Int32 i = 0; i < bds.Rows; i += 1) {
					SCREEN_LOOKUP record = new SCREEN_LOOKUP(bds, i);

					// Each lookup is keyed by the SluID of its own row.
					ret.Add(DbScreenLookupFactory.Create(this, record.SluID, record));
				}

				// List reads raise no ObjectNotFound: zero rows still count as success and return
				// the empty list.
				ProcessOperationSuccess();
				return ret;
			} catch (Exception x) {
				// After an exception the method returns the list as it stood when the exception
				// was thrown, so it may hold some of the rows or none.
				ProcessOperationException(result, x);
			} finally {
				ProcessOperationComplete(result);
			}
			return ret;
			#endregion ReadScreenLookupsBody
			}
		}

		
		#endregion
		#region ReadAllScreenLookups
		
		///<summary>
		/// Returns all DbScreenLookup objects of the specified type.
		///</summary>
		///<param name="revCtrID">Identify the property for the requested record.</param>
		///<param name="sluType">Identifies the record to be acted on.</param>
		///<returns>All DbScreenLookup objects of the specified type.</returns>
		public List<DbScreenLookup> ReadAllScreenLookups(Int32 revCtrID, Int32 sluType) {
			if (null != this.ReadAllScreenLookupsInterceptor) {
				return this.ReadAllScreenLookupsInterceptor(revCtrID, sluType);
			}

			DataStoreResult result = this.AllocateResult();

			{
				result.DbRecordType = DbRecordType.DbScreenLookup;
				result.Function = "ReadAllScreenLookups";
				DataStoreFilter whereClause = new DataStoreFilter();
				List<String> orderByClause = new List<String>();
				result.Arguments.Add("revCtrID", revCtrID);
				result.Arguments.Add("sluType", sluType);
				whereClause.Add("SluType", TypeCode.Int32, sluType);
				// The revenue center is mapped to its hierarchy location; apart from this mapping
				// the read matches ReadScreenLookups, filtering on sluType and ordering by
				// SluIndex.
				Int64 loc = this.RevCtrID_To_HierStrucID(revCtrID);
				if (("SluIndex").Length > 0) {
				orderByClause.Add("SluIndex");
				}
				if (PosCore.Extensibility.DataStore.DataStoreClient.m_AccessorLoggingLevel > 0) {
					this.LogAccessor(result);
				}
				#region ReadAllScreenLookupsBody
			List<DbScreenLookup> ret = null;
			try {
				ret = new List<DbScreenLookup>();
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					// The location from the mapping scopes the read, and the same filter and
					// ordering go to whichever variant the flag selects.
					bds = m_DbDataStore.ReadRecordsDirect("SCREEN_LOOKUP", loc, whereClause, orderByClause);
				} else {
					bds = m_DbDataStore.ReadRecords("SCREEN_LOOKUP", loc, whereClause, orderByClause);				
				}
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("SCREEN_LOOKUP");
                }
				for (Int32 i = 0; i < bds.Rows; i += 1) {
					SCREEN_LOOKUP record = new SCREEN_LOOKUP(bds, i);

					ret.Add(DbScreenLookupFactory.Create(this, record.SluID, record));
				}

				// Success is reported even when the list is empty.
				ProcessOperationSuccess();
				return ret;
			} catch (Exception x) {
				ProcessOperationException(result, x);
			} finally {
				ProcessOperationComplete(result);
			}
			return ret;
			#endregion ReadAllScreenLookupsBody
			}
		}

		
		#endregion
		#region ReadConfirmParameter
		
		///<summary>
		/// Returns a DbRvcConfirmParameter object with the provided key value.
		///</summary>
		///<param name="revCtrID">Identify the property for the requested record.</param>
		///<returns>The result of the operation.</returns>
		public DbRvcConfirmParameter ReadConfirmParameter(Int32 revCtrID) {
			if (null != this.ReadConfirmParameterInterceptor) {
				return this.ReadConfirmParameterInterceptor(revCtrID);
			}

			DataStoreResult result = this.AllocateResult();

			{
				// The record type and function name identify this call in the log and in any
				// exception report.
				result.DbRecordType = DbRecordType.DbRvcConfirmParameter;
				result.Function = "ReadConfirmParameter";
				DataStoreFilter whereClause = new DataStoreFilter(); List<String> orderByClause = new List<String>();
				result.Arguments.Add("revCtrID", revCtrID);
				if (PosCore.Extensibility.DataStore.DataStoreClient.m_AccessorLoggingLevel > 0) {
					this.LogAccessor(result);
				}
				#region ReadConfirmParameterBody
			DbRvcConfirmParameter ret = null;
			try {

				// No table is read here: the revenue center is mapped to its location, and the
				// factory is called with that location as the key and no record.
				Int64 loc = this.RevCtrID_To_HierStrucID(revCtrID);
				ret = DbRvcConfirmParameterFactory.Create(this, loc, null);

				// Success is reported whenever the factory returns without throwing, whether or
				// not the object it returned is null, so this method never reports ObjectNotFound.
				ProcessOperationSuccess();
				return ret;
			} catch (Exception x) {
				// An exception from the mapping or the factory leaves ret null, and null is
				// returned after the exception is reported.
				ProcessOperationException(result, x);
			} finally {
				ProcessOperationComplete(result);
			}
			return ret;
			#endregion ReadConfirmParameterBody
			}
		}

		
		#endregion
		#region ReadDTOParameter
		
		///<summary>
		/// Returns a DbRvcDTOParameter object with the provided key value.
		///</summary>
		///<param name="revCtrID">Identify the property for the requested record.</param>
		///<returns>The result of the operation.</returns>
		public DbRvcDTOParameter ReadDTOParameter(Int32 revCtrID) {
			if (null != this.ReadDTOParameterInterceptor) {
				return this.ReadDTOParameterInterceptor(revCtrID);
			}

			DataStoreResult result = this.AllocateResult();

			{
				result.DbRecordType = DbRecordType.DbRvcDTOParameter;
				result.Function = "ReadDTOParameter";
				DataStoreFilter whereClause = new DataStoreFilter(); List<String> orderByClause = new List<String>();
				result.Arguments.Add("revCtrID", revCtrID);
				if (PosCore.Extensibility.DataStore.DataStoreClient.m_AccessorLoggingLevel > 0) {
					this.LogAccessor(result);
				}
				#region ReadDTOParameterBody
			DbRvcDTOParameter ret = null;
			try {

				// Same shape as ReadConfirmParameter: the location is the factory key, no record
				// is passed and no not-found status is ever reported.
				Int64 loc = this.RevCtrID_To_HierStrucID(revCtrID);
				ret = DbRvcDTOParameterFactory.Create(this, loc, null);

				ProcessOperationSuccess();
				return ret;
			} catch (Exception x) {
				ProcessOperationException(result, x);
			} finally {
				ProcessOperationComplete(result);
			}
			return ret;
			#endregion ReadDTOParameterBody
			}
		}

		
		#endregion
		#region ReadChangeSetByID
		
		///<summary>
		/// Returns a DbChangeSet object with the provided key value.
		///</summary>
		///<param name="changeSetID">The ID of the change set in Change_Set table</param>
		///<returns>The result of the operation.</returns>
		public DbChangeSet ReadChangeSetByID(Int32 changeSetID) {
			if (null != this.ReadChangeSetByIDInterceptor) {
				return this.ReadChangeSetByIDInterceptor(changeSetID);
			}

			DataStoreResult result = this.AllocateResult();

			{
				result.DbRecordType = DbRecordType.DbChangeSet;
				result.Function = "ReadChangeSetByID";
				DataStoreFilter whereClause = new DataStoreFilter();
				List<String> orderByClause = new List<String>();
				result.Arguments.Add("changeSetID", changeSetID);
				// Change sets are filtered on ChangeSetID alone and read through the two-argument
				// overload, with no location.
				whereClause.Add("ChangeSetID", TypeCode.Int32, changeSetID);
				if (PosCore.Extensibility.DataStore.DataStoreClient.m_AccessorLoggingLevel > 0) {
					this.LogAccessor(result);
				}
				#region ReadChangeSetByIDBody
			DbChangeSet ret = null;
			try {
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadOneRecordDirect("CHANGE_SET", whereClause);
				} else {
					bds = m_DbDataStore.ReadOneRecord("CHANGE_SET", whereClause);				
				}
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("CHANGE_SET");
                }
				if( bds.Rows > 0) {
					CHANGE_SET record = new CHANGE_SET(bds, 0);

					// The object is keyed by the ChangeSetID of the row that was read.
					ret = DbChangeSetFactory.Create(this, record.ChangeSetID, record);
				}

				if (ret == null) {
					// A missing change set is reported as ObjectNotFound against the change set
					// table, and null is returned.
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CHANGE_SET);
				} else {
					ProcessOperationSuccess();
				}
				return ret;
			} catch (Exception x) {
				ProcessOperationException(result, x);
			} finally {
				ProcessOperationComplete(result);
			}
			return ret;
			#endregion ReadChangeSetByIDBody
			}
		}

		
		#endregion
		#region ReadChangeSetByNum
		
		///<summary>
		/// Returns a DbChangeSet object with the provided key value.
		///</summary>
		///<param name="objectNumber">The object number of the change set in Change_Set table</param>
		///<returns>The result of the operation.</returns>
		public DbChangeSet ReadChangeSetByNum(Int32 objectNumber) {
			if (null != this.ReadChangeSetByNumInterceptor) {
				return this.ReadChangeSetByNumInterceptor(objectNumber);
			}

			DataStoreResult result = this.AllocateResult();

			{
				result.DbRecordType = DbRecordType.DbChangeSet;
				result.Function = "ReadChangeSetByNum";
				DataStoreFilter whereClause = new DataStoreFilter();
				List<String> orderByClause = new List<String>();
				result.Arguments.Add("objectNumber", objectNumber);
				// The filter is on ObjectNumber with no location, so the first matching row of the
				// whole table becomes the result.
				whereClause.Add("ObjectNumber", TypeCode.Int32, objectNumber);
				if (("ObjectNumber").Length > 0) {
				orderByClause.Add("ObjectNumber");
				}
				if (PosCore.Extensibility.DataStore.DataStoreClient.m_AccessorLoggingLevel > 0) {
					this.LogAccessor(result);
				}
				#region ReadChangeSetByNumBody
			DbChangeSet ret = null;
			try {
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadOneRecordDirect("CHANGE_SET", whereClause);
				} else {
					bds = m_DbDataStore.ReadOneRecord("CHANGE_SET", whereClause);				
				}
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("CHANGE_SET");
                }
				if( bds.Rows > 0) {
					CHANGE_SET record = new CHANGE_SET(bds, 0);

					// The object is keyed by the row's ChangeSetID, so reading the same row by
					// number or by ID gives objects with the same key.
					ret = DbChangeSetFactory.Create(this, record.ChangeSetID, record);
				}

				if (ret == null) {
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.CHANGE_SET);
				} else {
					ProcessOperationSuccess();
				}
				return ret;
			} catch (Exception x) {
				ProcessOperationException(result, x);
			} finally {
				ProcessOperationComplete(result);
			}
			return ret;
			#endregion ReadChangeSetByNumBody
			}
		}
		
		#endregion		
		#region ReadDTOQuotingRuleByID
		
		///<summary>
		/// Returns a DbDTOQuotingRule object with the provided key value.
		///</summary>
		///<param name="revCtrID">Identify the property for the requested record.</param>
		///<param name="quotingRuleID">The QuotingRuleID of the quoting rule in DTO_QUOTING_RULE table</param>
		///<returns>The result of the operation.</returns>
		public DbDTOQuotingRule ReadDTOQuotingRuleByID(Int32 revCtrID, QuotingRuleID quotingRuleID) {
			if (null != this.ReadDTOQuotingRuleByIDInterceptor) {
				return this.ReadDTOQuotingRuleByIDInterceptor(0, quotingRuleID);
			}

			DataStoreResult result = this.AllocateResult();

			{
				result.DbRecordType = DbRecordType.DbDTOQuotingRule;
				result.Function = "ReadDTOQuotingRuleByID";
				DataStoreFilter whereClause = new DataStoreFilter();
				List<String> orderByClause = new List<String>();
				result.Arguments.Add("quotingRuleID", (Int64) quotingRuleID);
				// The filter holds only the Int64 quoting rule ID, and the read uses the
				// two-argument overload with no location.
				whereClause.Add("QuotingRuleID", TypeCode.Int64, (Int64) quotingRuleID);
				if (PosCore.Extensibility.DataStore.DataStoreClient.m_AccessorLoggingLevel > 0) {
					this.LogAccessor(result);
				}
				#region ReadDTOQuotingRuleByIDBody
			DbDTOQuotingRule ret = null;
			try {
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadOneRecordDirect("DTO_QUOTING_RULE", whereClause);
				} else {
					bds = m_DbDataStore.ReadOneRecord("DTO_QUOTING_RULE", whereClause);				
				}
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("DTO_QUOTING_RULE");
                }
				if( bds.Rows > 0) {
					DTO_QUOTING_RULE record = new DTO_QUOTING_RULE(bds, 0);

					// The object is keyed by the QuotingRuleID of the row, which equals the filter
					// value when a row is found.
					ret = DbDTOQuotingRuleFactory.Create(this, record.QuotingRuleID, record);
				}

				if (ret == null) {
					// No row is reported as ObjectNotFound against the quoting rule table.
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.DTO_QUOTING_RULE);
				} else {
					ProcessOperationSuccess();
				}
				return ret;
			} catch (Exception x) {
				ProcessOperationException(result, x);
			} finally {
				ProcessOperationComplete(result);
			}
			return ret;
			#endregion ReadDTOQuotingRuleByIDBody
			}
		}

		
		#endregion
		#region ReadDTOQuotingRuleByNum
		
		///<summary>
		/// Returns a DbDTOQuotingRule object with the provided key value.
		///</summary>
		///<param name="revCtrID">Identify the property for the requested record.</param>
		///<param name="objectNumber">The object number of the quoting rule in DTO_QUOTING_RULE table</param>
		///<returns>The result of the operation.</returns>
		public DbDTOQuotingRule ReadDTOQuotingRuleByNum(Int32 revCtrID, Int32 objectNumber) {
			if (null != this.ReadDTOQuotingRuleByNumInterceptor) {
				return this.ReadDTOQuotingRuleByNumInterceptor(revCtrID, objectNumber);
			}

			DataStoreResult result = this.AllocateResult();

			{
				result.DbRecordType = DbRecordType.DbDTOQuotingRule;
				result.Function = "ReadDTOQuotingRuleByNum";
				DataStoreFilter whereClause = new DataStoreFilter();
				List<String> orderByClause = new List<String>();
				result.Arguments.Add("revCtrID", revCtrID);
				result.Arguments.Add("objectNumber", objectNumber);
				whereClause.Add("ObjectNumber", TypeCode.Int32, objectNumber);
				// The object number is matched within the location derived from the revenue
				// center, and the location and ordering list both go to the read.
				Int64 loc = this.RevCtrID_To_HierStrucID(revCtrID);
				if (("ObjectNumber").Length > 0) {
				orderByClause.Add("ObjectNumber");
				}
				if (PosCore.Extensibility.DataStore.DataStoreClient.m_AccessorLoggingLevel > 0) {
					this.LogAccessor(result);
				}
				#region ReadDTOQuotingRuleByNumBody
			DbDTOQuotingRule ret = null;
			try {
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadOneRecordDirect("DTO_QUOTING_RULE", loc, whereClause, orderByClause);
				} else {
					bds = m_DbDataStore.ReadOneRecord("DTO_QUOTING_RULE", loc, whereClause, orderByClause);				
				}
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("DTO_QUOTING_RULE");
                }
				if( bds.Rows > 0) {
					DTO_QUOTING_RULE record = new DTO_QUOTING_RULE(bds, 0);

					// Whether found by number or by ID, a quoting rule object is keyed by its
					// QuotingRuleID.
					ret = DbDTOQuotingRuleFactory.Create(this, record.QuotingRuleID, record);
				}

				if (ret == null) {
					// A number with no row at this location gives ObjectNotFound and a null
					// result.
					ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.DTO_QUOTING_RULE);
				} else {
					ProcessOperationSuccess();
				}
				return ret;
			} catch (Exception x) {
				ProcessOperationException(result, x);
			} finally {
				ProcessOperationComplete(result);
			}
			return ret;
			#endregion ReadDTOQuotingRuleByNumBody
			}
		}

		
		#endregion
		#region ReadAllDTOQuotingRules
		
		///<summary>
		/// Returns all DbDTOQuotingRule objects of the specified type.
		///</summary>
		///<param name="revCtrID">Identify the property for the requested record.</param>
		///<returns>All DbDTOQuotingRule objects of the specified type.</returns>
		public List<DbDTOQuotingRule> ReadAllDTOQuotingRules(Int32 revCtrID) {
			if (null != this.ReadAllDTOQuotingRulesInterceptor) {
				return this.ReadAllDTOQuotingRulesInterceptor(revCtrID);
			}

			DataStoreResult result = this.AllocateResult();

			{
				result.DbRecordType = DbRecordType.DbDTOQuotingRule;
				result.Function = "ReadAllDTOQuotingRules";
				// Nothing is added to this filter, so every quoting rule at the revenue center's
				// location is returned.
				DataStoreFilter whereClause = new DataStoreFilter();
				List<String> orderByClause = new List<String>();
				result.Arguments.Add("revCtrID", revCtrID);
				Int64 loc = this.RevCtrID_To_HierStrucID(revCtrID);
				// Rules come back ordered by ObjectNumber.
				if (("ObjectNumber").Length > 0) {
				orderByClause.Add("ObjectNumber");
				}
				if (PosCore.Extensibility.DataStore.DataStoreClient.m_AccessorLoggingLevel > 0) {
					this.LogAccessor(result);
				}
				#region ReadAllDTOQuotingRulesBody
			List<DbDTOQuotingRule> ret = null;
			try {
				ret = new List<DbDTOQuotingRule>();
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadRecordsDirect("DTO_QUOTING_RULE", loc, whereClause, orderByClause);
				} else {
					bds = m_DbDataStore.ReadRecords("DTO_QUOTING_RULE", loc, whereClause, orderByClause);				
				}
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("DTO_QUOTING_RULE");
                }
				// One object per row, each keyed by its own QuotingRuleID.
				for (Int32 i = 0; i < bds.Rows; i += 1) {
					DTO_QUOTING_RULE record = new DTO_QUOTING_RULE(bds, i);

					ret.Add(DbDTOQuotingRuleFactory.Create(this, record.QuotingRuleID, record));
				}

				// An empty location yields an empty list with success.
				ProcessOperationSuccess();
				return ret;
			} catch (Exception x) {
				ProcessOperationException(result, x);
			} finally {
				ProcessOperationComplete(result);
			}
			return ret;
			#endregion ReadAllDTOQuotingRulesBody
			}
		}

		
		#endregion
		#region ReadRevenueCenterParameter
		
		///<summary>
		/// Returns a DbRevenueCenterParameter object with the provided key value.
		///</summary>
		///<param name="revCtrID">Identify the property for the requested record.</param>
		///<returns>The result of the operation.</returns>
		public DbRevenueCenterParameter ReadRevenueCenterParameter(Int32 revCtrID) {
			if (null != this.ReadRevenueCenterParameterInterceptor) {
				return this.ReadRevenueCenterParameterInterceptor(revCtrID);
			}

			DataStoreResult result = this.AllocateResult();

			{
				result.DbRecordType = DbRecordType.DbRevenueCenterParameter;
				result.Function = "ReadRevenueCenterParameter";
				DataStoreFilter whereClause = new DataStoreFilter(); List<String> orderByClause = new List<String>();
				result.Arguments.Add("revCtrID", revCtrID);
				if (PosCore.Extensibility.DataStore.DataStoreClient.m_AccessorLoggingLevel > 0) {
					this.LogAccessor(result);
				}
				#region ReadRevenueCenterParameterBody
			DbRevenueCenterParameter ret = null;
			try {

				// As with the other parameter reads, the location from the mapping is the factory
				// key and no table is read here.
				Int64 loc = this.RevCtrID_To_HierStrucID(revCtrID);
				ret = DbRevenueCenterParameterFactory.Create(this, loc, null);

				// No not-found status is raised; a null from the factory is returned with success.
				ProcessOperationSuccess();
				return ret;
			} catch (Exception x) {
				ProcessOperationException(result, x);
			} finally {
				ProcessOperationComplete(result);
			}
			return ret;
			#endregion ReadRevenueCenterParameterBody
			}
		}

		
		#endregion
		#region ReadAllNumberLookups
		
		///<summary>
		/// Returns all DbNumberLookup objects of the specified type.
		///</summary>
		///<param name="revCtrID">Identify the property for the requested record.</param>
		///<returns>All DbNumberLookup objects of the specified type.</returns>
		public List<DbNumberLookup> ReadAllNumberLookups(Int32 revCtrID) {
			if (null != this.ReadAllNumberLookupsInterceptor) {
				return this.ReadAllNumberLookupsInterceptor(revCtrID);
			}

			DataStoreResult result = this.AllocateResult();

			{
				result.DbRecordType = DbRecordType.DbNumberLookup;
				result.Function = "ReadAllNumberLookups";
				// The filter stays empty, so every number lookup at the location is read.
				DataStoreFilter whereClause = new DataStoreFilter();
				List<String> orderByClause = new List<String>();
				result.Arguments.Add("revCtrID", revCtrID);
				Int64 loc = this.RevCtrID_To_HierStrucID(revCtrID);
				// The constant column name is non-empty, so number lookups always come back
				// ordered by NluIndex.
				if (("NluIndex").Length > 0) {
				orderByClause.Add("NluIndex");
				}
				if (PosCore.Extensibility.DataStore.DataStoreClient.m_AccessorLoggingLevel > 0) {
					this.LogAccessor(result);
				}
				#region ReadAllNumberLookupsBody
			List<DbNumberLookup> ret = null;
			try {
				ret = new List<DbNumberLookup>();
				BinaryDataSet bds = null;
				if (_LiveDatabaseReads) {
					bds = m_DbDataStore.ReadRecordsDirect("NUMBER_LOOKUP", loc, whereClause, orderByClause);
				} else {
					bds = m_DbDataStore.ReadRecords("NUMBER_LOOKUP", loc, whereClause, orderByClause);				
				}
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("NUMBER_LOOKUP");
                }
				for (Int32 i = 0; i < bds.Rows; i += 1) {
					NUMBER_LOOKUP record = new NUMBER_LOOKUP(bds, i);

					// Each lookup is keyed by the NluID of its row.
					ret.Add(DbNumberLookupFactory.Create(this, record.NluID, record));
				}

				// Zero rows still count as success and give an empty list.
				ProcessOperationSuccess();
				return ret;
			} catch (Exception x) {
				ProcessOperationException(result, x);
			} finally {
				ProcessOperationComplete(result);
			}
			return ret;
			#endregion ReadAllNumberLookupsBody
			}
		}
#endregion
		#region ReadRevenueCenterDescriptors
		
		///<summary>
		/// Returns a DbRevenueCenterDescriptor object with the provided key value.
		///</summary>
		///<param name="revCtrID">Identify the property for the requested record.</param>
		///<returns>The result of the operation.</returns>
		public DbRevenueCenterDescriptor ReadRevenueCenterDescriptors(Int32 revCtrID) {
			if (null != this.ReadRevenueCenterDescriptorsInterceptor) {
				return this.ReadRevenueCenterDescriptorsInterceptor(revCtrID);
			}

			DataStoreResult result = this.AllocateResult();

			{
				result.DbRecordType = DbRecordType.DbRevenueCenterDescriptor;
				result.Function = "ReadRevenueCenterDescriptors";
				DataStoreFilter whereClause = new DataStoreFilter(); List<String> orderByClause = new List<String>();
				result.Arguments.Add("revCtrID", revCtrID);
				if (PosCore.Extensibility.DataStore.DataStoreClient.m_AccessorLoggingLevel > 0) {
					this.LogAccessor(result);
				}
				#region ReadRevenueCenterDescriptorsBody
			DbRevenueCenterDescriptor ret = null;
			try {

				// Despite the plural name, this returns a single object, built by the factory from
				// the revenue center's location with no record passed.
				Int64 loc = this.RevCtrID_To_HierStrucID(revCtrID);
				ret = DbRevenueCenterDescriptorFactory.Create(this, loc, null);

				// Success is reported whenever the factory returns without throwing, whatever
				// object it gives back.
				ProcessOperationSuccess();
				return ret;
			} catch (Exception x) {
				// After an exception, null is returned once the exception has been reported and
				// completion has run.
				ProcessOperationException(result, x);
			} finally {
				ProcessOperationComplete(result);
			}
			return ret;
			#endregion ReadRevenueCenterDescriptorsBody
			}
		}

		
		#endregion
	}
}
// **WARNING**
// ***********--------------*********************-----------------*********
// *
// * THIS FILE WAS MACHINE GENERATED.  ANY CHANGES WILL BE LOST, DO NOT MANUALLY EDIT.
// *
