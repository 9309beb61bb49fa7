namespace Elmetor.PosCore.DataStore
{
    using System;
    using System.Collections.Generic;
    using Elmetor.DataStore;
    using Elmetor.EGatewayHandlerCommon;
    using Elmetor.PosCore.DataStore.DbRecords;
    using Elmetor.PosCore.DataStore.RawRecords;
    using SimphonyDataStore;

    public partial class DataStoreClient
    {
        /// <summary>
        /// When set, this delegate replaces ReadStoredValueCardByID entirely; it is always given 0
        /// instead of the caller's revCtrID.
        /// </summary>
        public ReadStoredValueCardByIDInterceptor
            ReadStoredValueCardByIDInterceptor;
        /// <summary>
        /// When set, this delegate replaces ReadStoredValueCardByNum entirely, including the check
        /// for object number zero.
        /// </summary>
        public ReadStoredValueCardByNumInterceptor
            ReadStoredValueCardByNumInterceptor;

        //---------------------------------------------------------------------
        //!
        //! \brief Retrieves StoredValueCard record identified by specified ID
        //!
        //! \fn ReadStoredValueCardByID
        //!
        //! \param revCtrID
        //! \param storedValueCardID
        //!
        //! \return DbStoredValueCard Contains DbStoredValueCard if found, null
        //! otherwise.
        //!
        //! \exception DataStoreInputParameterFailureException when input
        //! parameter fails validation
        //!
        //! \exception DataStoreRecordNotFoundException when referenced record
        //! could not be found
        //!
        //! \exception DataStoreFailureException on internal DataStore failure.
        //! Result includes StoreStatus and Message fields
        //!
        //! \exception DataStoreUnavailableException when the DataStore Server
        //! is Unavailable
        //!
        //---------------------------------------------------------------------
        // Dear Developer,
        // This is a code-generated function.  Performance improvements
        // must be done through the code generator, not by modifying the
        // code in this file.  Otherwise, the changes will be lost the next
        // time the code is generated.
        //---------------------------------------------------------------------

        public DbStoredValueCard ReadStoredValueCardByID(
            int revCtrID,
            DbKey.StoredValueCardID storedValueCardID)
        {
            // The interceptor check runs first, before the cache is consulted.
            if (this.ReadStoredValueCardByIDInterceptor != null)
            {
                // The interceptor is always given 0 as the revenue center, whatever revCtrID the
                // caller passed.
                return this.ReadStoredValueCardByIDInterceptor(0,
                    storedValueCardID);
            }

            // Stored value card ids are handled as int here, unlike the long ids used for barcodes
            // and prices. The cache is checked under this revenue center before any query.
            DbStoredValueCard result_record = FindCachedObjectById(
                typeof(DbStoredValueCard), revCtrID, (int)storedValueCardID)
                as DbStoredValueCard;

            // A cache hit returns here and never reaches the DataStore.
            if (result_record != null)
                return result_record;

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Allocate a place to hold a record of what happens during
            // the operation.  Returns a DataStoreResult or a subclass
            // of that.  Fields that can be filled at this point should
            // be filled.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            var result = this.AllocateResult();

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Fill in the Function value for the result
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            result.DbRecordType = DbRecordType.DbStoredValueCard;
            // The Function name identifies the operation in the logged result and the failure
            // handling, so it must match the method name.
            result.Function = "ReadStoredValueCardByID";

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Construct a DataStore filter list and add entries for the
            // where clause outlined in the IDL.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            DataStoreFilter filter = new DataStoreFilter();
            // The attributes list stays empty, because the single-record read below is not given
            // it.
            List<string> attributes = new List<string>();

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Add arguments to the operation result for later debugging
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            result.Arguments["storedValueCardID"] = (long)(int)storedValueCardID;

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Add entry to the filter for the first term in the IDL's
            // where clause.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            filter.Add("StoredValueCardID", TypeCode.Int32, (int)storedValueCardID);

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Call accessor logging hook
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Allow only a single exception handler because neither
            // ProcessOperationSuccess() nor ProcessOperationException
            // throws an exception (cf XIII:D2).  No try/catch/finally
            // needed in autogenerated code.  Take this opportunity to
            // bracket the operation with calls to log successful exit
            // with respect to traceability inventory.  (Unfortunately,
            // it was only luck that we caught the call to signal
            // "operation completed" in the correct point in the flow
            // of control.)  Tracebility could be skipped if this code
            // were in line, maybe.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            try
            {
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // Query the database
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                BinaryDataSet bds = null;
                // This lookup passes no hierarchy and no column list, so the read is filtered only
                // by StoredValueCardID, given as Int32.
                if (_LiveDatabaseReads)
                {
                    // The Direct variant is used only when _LiveDatabaseReads is set.
                    bds = m_DbDataStore.ReadOneRecordDirect(
                        "STORED_VALUE_CARD", filter);
                }
                else
                {
                    // Otherwise the normal single-record read is used with the same filter.
                    bds = m_DbDataStore.ReadOneRecord(
                        "STORED_VALUE_CARD", filter);
                }
                // A null dataset is replaced with an empty one, so a missing record follows the
                // not-found path below instead of throwing.
                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("STORED_VALUE_CARD");

                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // If at least one row is returned, extract the first row,
                // convert each result into a raw record on row, construct
                // the raw record, latch a reference to the id attribute
                // of interest, construct the foreign key, then convert
                // to a typed foreign key.
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                if (bds.Rows > 0)
                {
                    // Only row 0 is used. Any further rows are ignored.
                    var raw_object = new STORED_VALUE_CARD(bds, 0);
                    // The record is created with the StoredValueCardID read from the row.
                    result_record = DbStoredValueCard.Create(this,
                        raw_object.StoredValueCardID, raw_object);

                    // The record is cached under this revCtrID, so the next call with the same
                    // revenue center and id is served from the cache.
                    AddCachedObjectById(typeof(DbStoredValueCard), revCtrID,
                        raw_object.StoredValueCardID, result_record);
                }

                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // If still no answer, record not found.
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                if (result_record == null)
                {
                    // A missing card is passed to ProcessOperationFailure as ObjectNotFound; the
                    // method still returns null afterwards.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,
                        null, RawFileType.STORED_VALUE_CARD);
                }
                else
                {
                    // Success is reported only when a record was actually built.
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex)
            {
                // If the query or conversion throws, the exception goes to
                // ProcessOperationException and result_record may stay null.
                ProcessOperationException(result, ex);
            }
            finally
            {
                // ProcessOperationComplete runs on every path once the live lookup has started.
                ProcessOperationComplete(result);
            }

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // If we have a result, return it
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            return result_record;
        }


        //---------------------------------------------------------------------
        //!
        //! \brief Reads the stored value card record specified by the
        //! ObjectNumber
        //!
        //! \fn ReadStoredValueCardByNum
        //!
        //! \param revCtrID
        //! \param objectNumber
        //!
        //! \return DbStoredValueCard
        //!
        //! \exception DataStoreRecordNotFoundException when referenced record
        //! could not be found
        //!
        //! \exception DataStoreFailureException on internal DataStore failure.
        //! Result includes StoreStatus and Message fields
        //!
        //! \exception DataStoreUnavailableException when the DataStore Server
        //! is Unavailable
        //!
        //---------------------------------------------------------------------
        // Dear Developer,
        // This is a code-generated function.  Performance improvements
        // must be done through the code generator, not by modifying the
        // code in this file.  Otherwise, the changes will be lost the next
        // time the code is generated.
        //---------------------------------------------------------------------

        public DbStoredValueCard ReadStoredValueCardByNum(
            Int32 revCtrID,
            Int32 objectNumber)
        {
            // The interceptor check runs before the zero check, so an interceptor also receives
            // object number 0.
            if (this.ReadStoredValueCardByNumInterceptor != null)
            {
                // Both arguments are passed through unchanged.
                return this.ReadStoredValueCardByNumInterceptor(revCtrID,
                    objectNumber);
            }

            // Don't bother searching for foreign object id zero
            if (objectNumber == 0)
            {
                // Zero returns null with no query, no result record and no logged failure.
                return null;
            }

            // search cache using foreign key

            object cached_result = FindCachedObjectByObjectNumber(
                typeof(DbStoredValueCard), revCtrID, objectNumber )
                as DbStoredValueCard;

            // A hit in the object-number cache returns at once, with no result record or logging.
            if (cached_result != null)
                return cached_result as DbStoredValueCard;

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Allocate a place to hold a record of what happens during
            // the operation.  Returns a DataStoreResult or a subclass
            // of that.  Fields that can be filled at this point should
            // be filled.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            var result = this.AllocateResult();

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Fill in the Function value for the result
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            result.DbRecordType = DbRecordType.DbStoredValueCard;
            // The Function name identifies the operation in the logged result and the failure
            // handling, so it must match the method name.
            result.Function = "ReadStoredValueCardByNum";

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Construct a DataStore filter list and add entries for the
            // where clause outlined in the IDL.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            DataStoreFilter filter = new DataStoreFilter();
            // The attributes list is filled below and is passed to the query as the columns to
            // return.
            List<string> attributes = new List<string>();

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Add arguments to the operation result for later debugging
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            result.Arguments["revCtrID"] = revCtrID;
            // The object number is stored as the Int32 passed in.
            result.Arguments["objectNumber"] = objectNumber;

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Add entry to the filter for the first term in the IDL's
            // where clause.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Compute the chain (hierarchical structure identifier) to
            // which to constrain the query.  If this function is dealing
            // in Descriptors, we will not find a chain.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Construct the list of columns we will receive from the server.
            // DataStore will always return the specified order column as
            // the first column in the returned dataset.  Also, the
            // ppropriate foreign id will always be returned.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            if ("ObjectNumber".Length > 0)
                attributes.Add("ObjectNumber");
            // This condition is always false, so the attribute list holds only "ObjectNumber".
            if ("".Length > 0)
                attributes.Add("");

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Call accessor logging hook
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            if (m_AccessorLoggingLevel > 0)
                LogAccessor(result);

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Allow only a single exception handler because neither
            // ProcessOperationSuccess() nor ProcessOperationException
            // throws an exception (cf XIII:D2).  No try/catch/finally
            // needed in autogenerated code.  Take this opportunity to
            // bracket the operation with calls to log successful exit
            // with respect to traceability inventory.  (Unfortunately,
            // it was only luck that we caught the call to signal
            // "operation completed" in the correct point in the flow
            // of control.)  Tracebility could be skipped if this code
            // were in line, maybe.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            DbStoredValueCard result_record = null;

            // result_record is declared before the try block so it can be returned after the
            // finally block has run.
            try
            {
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // Query the database
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                BinaryDataSet bds = null;
                // The Direct variant is used only when _LiveDatabaseReads is set.
                if (_LiveDatabaseReads)
                {
                    // This call limits the single-record read to the revenue center's hierarchy
                    // and the column list.
                    bds = m_DbDataStore.ReadOneRecordDirect(
                        "STORED_VALUE_CARD", hierStrucID, filter, attributes);
                }
                else
                {
                    // Otherwise the normal single-record read is used, with the same hierarchy,
                    // filter and column list.
                    bds = m_DbDataStore.ReadOneRecord(
                        "STORED_VALUE_CARD", hierStrucID, filter, attributes);
                }
                // A null dataset is replaced with an empty one, so no match follows the not-found
                // path below.
                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("STORED_VALUE_CARD");

                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // If at least one row is returned, extract the first row,
                // convert each result into a raw record on row, construct
                // the raw record, latch a reference to the id attribute
                // of interest, construct the foreign key, then convert
                // to a typed foreign key.
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                if (bds.Rows > 0)
                {
                    // Only row 0 is used when several cards share the object number.
                    var raw_object = new STORED_VALUE_CARD(bds, 0);
                    // The record is created with the StoredValueCardID read from the row.
                    result_record = DbStoredValueCard.Create(this,
                        raw_object.StoredValueCardID, raw_object);

                    // The card is cached by its id, so a later ReadStoredValueCardByID for the
                    // same revenue center can find it without a query.
                    AddCachedObjectById(typeof(DbStoredValueCard), revCtrID,
                        raw_object.StoredValueCardID, result_record);
                }

                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // If no result, not found
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                if (result_record == null)
                {
                    // No match is reported to ProcessOperationFailure as ObjectNotFound, and null
                    // is returned afterwards.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,
                        null, RawFileType.STORED_VALUE_CARD);
                }
                else
                {
                    // Success is reported only when a record was actually built.
                    ProcessOperationSuccess();
                }
            }
            catch (Exception ex)
            {
                // If the query or conversion throws, the exception goes to
                // ProcessOperationException and result_record may stay null.
                ProcessOperationException(result, ex);
            }
            finally
            {
                // ProcessOperationComplete runs on every path once the lookup has started.
                ProcessOperationComplete(result);
            }

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // If we have a result, return it
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            return result_record;
        }


    }
}
