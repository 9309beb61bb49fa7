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
        /// When set, this delegate replaces ReadBarcodeByCode entirely, including the query and the
        /// caching of its result.
        /// </summary>
        public ReadBarcodeByCodeInterceptor ReadBarcodeByCodeInterceptor;
        /// <summary>
        /// When set, this delegate replaces ReadBarcodesByCode entirely, bypassing both the cached
        /// filter and the live query.
        /// </summary>
        public ReadBarcodesByCodeInterceptor ReadBarcodesByCodeInterceptor;
        /// <summary>
        /// When set, this delegate replaces ReadBarcodeByID entirely; it is always given 0 instead
        /// of the caller's revCtrID.
        /// </summary>
        public ReadBarcodeByIDInterceptor ReadBarcodeByIDInterceptor;
        /// <summary>
        /// When set, this delegate replaces ReadBarcodeByNum entirely.
        /// </summary>
        public ReadBarcodeByNumInterceptor ReadBarcodeByNumInterceptor;
        /// <summary>
        /// When set, this delegate replaces ReadAllBarcodes entirely, so SetCacheComplete is never
        /// called on that path.
        /// </summary>
        public ReadAllBarcodesInterceptor ReadAllBarcodesInterceptor;

        //---------------------------------------------------------------------
        //!
        //! \brief Reads the bar code record specified by the code
        //!
        //! \fn ReadBarcodeByCode
        //!
        //! \param revCtrID
        //! \param code
        //!
        //! \return DbBarcode null when no match found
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

        public DbBarcode ReadBarcodeByCode(
            Int32 revCtrID,
            Int64 code)
        {
            // ReadBarcodeByCode does not look in the cache before querying. Every call that is not
            // intercepted goes to the DataStore and logs a result.
            if (this.ReadBarcodeByCodeInterceptor != null)
            {
                // Both arguments are passed through unchanged.
                return this.ReadBarcodeByCodeInterceptor(revCtrID,
                    code);
            }

            //.................................................................
            // Start of Live lookup code.  Outside hook wrapper.
            //.................................................................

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

            result.DbRecordType = DbRecordType.DbBarcode;
            // The Function name identifies the operation in the logged result and the failure
            // handling, so it must match the method name.
            result.Function = "ReadBarcodeByCode";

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
            // The code is stored as the Int64 passed in.
            result.Arguments["code"] = code;

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Add entry to the filter for the first term in the IDL's
            // where clause.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            filter.Add("Code", TypeCode.Int64, code);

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

            DbBarcode result_record = null;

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
                        "BARCODE", hierStrucID, filter, attributes);
                }
                else
                {
                    // Otherwise the normal single-record read is used, with the same hierarchy,
                    // filter and column list.
                    bds = m_DbDataStore.ReadOneRecord(
                        "BARCODE", hierStrucID, filter, attributes);
                }
                // A null dataset is replaced with an empty one, so no match follows the not-found
                // path below.
                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("BARCODE");

                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // If at least one row is returned, extract the first row,
                // convert each result into a raw record on row, construct
                // the raw record, latch a reference to the id attribute
                // of interest, construct the foreign key, then convert
                // to a typed foreign key.
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                if (bds.Rows > 0)
                {
                    // If several barcodes share the code, only the first row is used;
                    // ReadBarcodesByCode returns all of them.
                    var raw_object = new BARCODE(bds, 0);
                    // The record is created with the BarcodeID read from the row.
                    result_record = DbBarcode.Create(this,
                        raw_object.BarcodeID, raw_object);

                    // The result is cached by BarcodeID and not by code, so it speeds up later
                    // ReadBarcodeByID calls but not repeat code lookups.
                    AddCachedObjectById(typeof(DbBarcode), revCtrID,
                        raw_object.BarcodeID, result_record);
                }

                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // If still no answer, record not found.
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                if (result_record == null)
                {
                    // No match is reported to ProcessOperationFailure as ObjectNotFound, and null
                    // is returned afterwards.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,
                        null, RawFileType.BARCODE);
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


        //---------------------------------------------------------------------
        //!
        //! \brief Returns a list of barcodes that have the specified code
        //!
        //! \fn ReadBarcodesByCode
        //!
        //! \param revCtrID
        //! \param code
        //!
        //! \return List<DbBarcode> List of all Barcodes with the specified code;
        //!                         may be an empty list.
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

        public List<DbBarcode> ReadBarcodesByCode(
            Int32 revCtrID,
            Int64 code)
        {
            // The interceptor's answer is returned as is, with no caching, no result record and no
            // logging.
            if (this.ReadBarcodesByCodeInterceptor != null)
            {
                // Both arguments are passed through unchanged.
                return this.ReadBarcodesByCodeInterceptor(revCtrID,
                    code);
            }

            // Cache wide code - what used to be the API call code
            // goes into the following practically unchanged (only
            // difference is that result objects are loaded from the
            // cache whenever possible).  The subsequent section
            // that constructs the list of DB records and populates
            // it with bypass logic is copied from the API call code
            // and cached lookup logic has been removed.

            var result_expression = new Func<DbBarcode, bool>(
                x => x.Code == code
                );
            // A non-null result means every barcode for this revenue center is cached, so the code
            // filter runs in memory.
            var results = this.ReadAllRecords
                (typeof(DbBarcode), revCtrID);
            // A null result means the type is not fully cached for this revenue center, so the
            // method falls through to the DataStore query below.
            if (results != null)
            {
                // The cached path returns a new list, so callers can change it without touching
                // the cache's own collection.
                var cached_answer = new List<DbBarcode>();
                foreach (var a_record in results)
                {
                    // Entries that are not DbBarcode are skipped, not thrown on.
                    var obj = a_record as DbBarcode;
                    // Every barcode with an equal Code is kept, so duplicates across records all
                    // appear.
                    if (obj != null && result_expression.Invoke(obj))
                    {
                        // Matches keep the cache's enumeration order.
                        cached_answer.Add(obj);
                    }
                }
                // An empty list means no barcode has this code; it is not reported as a failure.
                return cached_answer;
            }

            //.................................................................
            // Start of Live lookup code.  Outside hook wrapper.
            //.................................................................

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

            result.DbRecordType = DbRecordType.DbBarcode;
            // The Function name identifies the operation in the logged result and the failure
            // handling, so it must match the method name.
            result.Function = "ReadBarcodesByCode";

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
            // The code is stored as the Int64 passed in.
            result.Arguments["code"] = code;

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Add entry to the filter for the first term in the IDL's
            // where clause.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            filter.Add("Code", TypeCode.Int64, code);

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
            // Construct a list that will hold our results and put it in
            // place as "the answer".
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            var answer = new List<DbBarcode>();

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
                // The Direct variant is used only when _LiveDatabaseReads is set.
                if (_LiveDatabaseReads)
                {
                    // The multi-row read returns every matching barcode in the hierarchy, not just
                    // the first.
                    bds = m_DbDataStore.ReadRecordsDirect(
                        "BARCODE", hierStrucID, filter, attributes);
                }
                else
                {
                    // Otherwise the normal ReadRecords path is used, with the same hierarchy,
                    // filter and column list.
                    bds = m_DbDataStore.ReadRecords(
                        "BARCODE", hierStrucID, filter, attributes);
                }
                // A null dataset is replaced with an empty one, so the method returns an empty
                // list.
                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("BARCODE");

                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // Iterate over the rows in the DataStore and convert each
                // row to a DbBarcode record (maintain the iteration
                // to the per-row where restriction logic, if any).  On
                // row, construct the raw record, latch a reference to the
                // id attribute of interest, construct the appropriate
                // foreign key, then convert to a typed foreign key.
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                var idColumn =  bds.GetColIndexByName("BarcodeID");
                // The loop adds one entry per returned row, so the list keeps the row order of the
                // dataset.
                for (int row = 0; row < bds.Rows; ++row)
                {
                    // The BarcodeID column is read by name, even though only "ObjectNumber" was
                    // requested as an attribute.
                    var id = bds.GetInt64(row, idColumn);

                    // Try to get cached result first

                    DbBarcode result_record = FindCachedObjectById(
                        typeof(DbBarcode), revCtrID, id)
                        as DbBarcode;

                    // An object already in the cache is reused, so every caller gets the same
                    // instance for a given id and revenue center.
                    if (result_record != null)
                    {
                        // A cached hit is added to the answer directly and is not re-added to the
                        // cache.
                        answer.Add(result_record);
                        continue;
                    }

                    // The raw record is built only for rows that missed the cache.
                    var raw_object =
                        new BARCODE(bds, row);
                    // The new record is created with the BarcodeID taken from the raw record.
                    result_record = DbBarcode.Create(
                        this, raw_object.BarcodeID, raw_object);
                    // The new record is added to the answer before it is cached.
                    answer.Add(result_record);
                    // The record is cached by BarcodeID, so later by-ID reads for that revenue
                    // center find it without a query.
                    AddCachedObjectById(typeof(DbBarcode),
                        revCtrID, id, result_record);
                }

                // This is reached only if every row converted without throwing.
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // Any exception from the query or the row conversion is handed to
                // ProcessOperationException. Rows added to answer before the failure are still
                // returned.
                ProcessOperationException(result, ex);
            }
            finally
            {
                // ProcessOperationComplete runs on success and on failure alike.
                ProcessOperationComplete(result);
            }

            // This is the same list that was filled in the loop, including a partial list after an
            // exception.
            return answer;
        }


        //---------------------------------------------------------------------
        //!
        //! \brief Retrieves Barcode record identified by specified ID
        //!
        //! \fn ReadBarcodeByID
        //!
        //! \param revCtrID
        //! \param barcodeID
        //!
        //! \return DbBarcode Contains DbBarcode if found, null otherwise.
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

        public DbBarcode ReadBarcodeByID(
            int revCtrID,
            DbKey.BarcodeID barcodeID)
        {
            // The interceptor check runs first, before the cache is consulted.
            if (this.ReadBarcodeByIDInterceptor != null)
            {
                // The interceptor is always given 0 as the revenue center, whatever revCtrID the
                // caller passed.
                return this.ReadBarcodeByIDInterceptor(0,
                    barcodeID);
            }

            // The cache is checked first under this revenue center and id. A hit returns at once,
            // without a result record or logging.
            DbBarcode result_record = FindCachedObjectById(
                typeof(DbBarcode), revCtrID, (long)barcodeID)
                as DbBarcode;

            // A cache hit returns here and never reaches the DataStore.
            if (result_record != null)
                return result_record;

            //.................................................................
            // Start of Live lookup code.  Outside hook wrapper.
            //.................................................................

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

            result.DbRecordType = DbRecordType.DbBarcode;
            // The Function name identifies the operation in the logged result and the failure
            // handling, so it must match the method name.
            result.Function = "ReadBarcodeByID";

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

            result.Arguments["barcodeID"] = (long)barcodeID;

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Add entry to the filter for the first term in the IDL's
            // where clause.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            filter.Add("BarcodeID", TypeCode.Int64, (long)barcodeID);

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
                // by BarcodeID.
                if (_LiveDatabaseReads)
                {
                    // The Direct variant is used only when _LiveDatabaseReads is set.
                    bds = m_DbDataStore.ReadOneRecordDirect(
                        "BARCODE", filter);
                }
                else
                {
                    // Otherwise the normal single-record read is used with the same filter.
                    bds = m_DbDataStore.ReadOneRecord(
                        "BARCODE", filter);
                }
                // A null dataset is replaced with an empty one, so a missing record follows the
                // not-found path below instead of throwing.
                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("BARCODE");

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
                    var raw_object = new BARCODE(bds, 0);
                    // The record is created with the BarcodeID read from the row.
                    result_record = DbBarcode.Create(this,
                        raw_object.BarcodeID, raw_object);

                    // The record is cached under this revCtrID, so the next call with the same
                    // revenue center and id is served from the cache.
                    AddCachedObjectById(typeof(DbBarcode), revCtrID,
                        raw_object.BarcodeID, result_record);
                }

                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // If still no answer, record not found.
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                if (result_record == null)
                {
                    // A missing record is passed to ProcessOperationFailure as ObjectNotFound; the
                    // method still returns null afterwards.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,
                        null, RawFileType.BARCODE);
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
        //! \brief Reads the bar code record specified by the ObjectNumber
        //!
        //! \fn ReadBarcodeByNum
        //!
        //! \param revCtrID
        //! \param ObjectNumber
        //!
        //! \return DbBarcode null if no matching record is found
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

        public DbBarcode ReadBarcodeByNum(
            Int32 revCtrID,
            Int32 ObjectNumber)
        {
            // ReadBarcodeByNum does not look in the cache before querying; every call that is not
            // intercepted goes to the DataStore.
            if (this.ReadBarcodeByNumInterceptor != null)
            {
                // Both arguments are passed through unchanged.
                return this.ReadBarcodeByNumInterceptor(revCtrID,
                    ObjectNumber);
            }

            //.................................................................
            // Start of Live lookup code.  Outside hook wrapper.
            //.................................................................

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

            result.DbRecordType = DbRecordType.DbBarcode;
            // The Function name identifies the operation in the logged result and the failure
            // handling, so it must match the method name.
            result.Function = "ReadBarcodeByNum";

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
            result.Arguments["ObjectNumber"] = ObjectNumber;

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Add entry to the filter for the first term in the IDL's
            // where clause.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            filter.Add("ObjectNumber", TypeCode.Int32, ObjectNumber);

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

            DbBarcode result_record = null;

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
                        "BARCODE", hierStrucID, filter, attributes);
                }
                else
                {
                    // Otherwise the normal single-record read is used, with the same hierarchy,
                    // filter and column list.
                    bds = m_DbDataStore.ReadOneRecord(
                        "BARCODE", hierStrucID, filter, attributes);
                }
                // A null dataset is replaced with an empty one, so no match follows the not-found
                // path below.
                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("BARCODE");

                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // If at least one row is returned, extract the first row,
                // convert each result into a raw record on row, construct
                // the raw record, latch a reference to the id attribute
                // of interest, construct the foreign key, then convert
                // to a typed foreign key.
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                if (bds.Rows > 0)
                {
                    // Only row 0 is used when several records share the object number.
                    var raw_object = new BARCODE(bds, 0);
                    // The record is created with the BarcodeID read from the row.
                    result_record = DbBarcode.Create(this,
                        raw_object.BarcodeID, raw_object);

                    // The result is cached by BarcodeID, not by object number, so repeat lookups
                    // by number still query the DataStore.
                    AddCachedObjectById(typeof(DbBarcode), revCtrID,
                        raw_object.BarcodeID, result_record);
                }

                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // If still no answer, record not found.
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                if (result_record == null)
                {
                    // No match is reported to ProcessOperationFailure as ObjectNotFound, and null
                    // is returned afterwards.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,
                        null, RawFileType.BARCODE);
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


        //---------------------------------------------------------------------
        //!
        //! \brief Read all records of Barcode
        //!
        //! \fn ReadAllBarcodes
        //!
        //! \param revCtrID
        //!
        //! \return List<DbBarcode> The collection of results.  List will be
        //! empty if there are no matching records.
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

        public List<DbBarcode> ReadAllBarcodes(
            int revCtrID)
        {
            // The interceptor's list is returned directly, and the cache is not marked complete
            // for this revenue center.
            if (this.ReadAllBarcodesInterceptor != null)
            {
                // Only revCtrID is passed to the interceptor.
                return this.ReadAllBarcodesInterceptor(revCtrID);
            }

            // Cache wide code - what used to be the API call code
            // goes into the following practically unchanged (only
            // difference is that result objects are loaded from the
            // cache whenever possible).  The subsequent section
            // that constructs the list of DB records and populates
            // it with bypass logic is copied from the API call code
            // and cached lookup logic has been removed.

            var results = this.ReadAllRecords
                (typeof(DbBarcode), revCtrID);
            // A non-null result means the cache was already marked complete for barcodes in this
            // revenue center.
            if (results != null)
            {
                // The list is sized to the cached count and copied, so the caller never holds the
                // cache's own collection.
                var cached_answer = new List<DbBarcode>(results.Count);
                // The foreach casts each entry to DbBarcode, so an entry of any other type would
                // throw an InvalidCastException here.
                foreach (DbBarcode a_record in results)
                {
                    // The copy keeps the cache's enumeration order.
                    cached_answer.Add(a_record);
                }
                // An empty cached list is returned as is; it is not treated as a reason to query
                // again.
                return cached_answer;
            }

            //.................................................................
            // Start of Live lookup code.  Outside hook wrapper.
            //.................................................................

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

            result.DbRecordType = DbRecordType.DbBarcode;
            // The Function name identifies the operation in the logged result and the failure
            // handling, so it must match the method name.
            result.Function = "ReadAllBarcodes";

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
            // Construct a list that will hold our results and put it in
            // place as "the answer".
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            var answer = new List<DbBarcode>();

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
                // The filter is empty, so every barcode in the revenue center's hierarchy is
                // returned.
                if (_LiveDatabaseReads)
                {
                    // The Direct variant is used only when _LiveDatabaseReads is set.
                    bds = m_DbDataStore.ReadRecordsDirect(
                        "BARCODE", hierStrucID, filter, attributes);
                }
                else
                {
                    // Otherwise the normal ReadRecords path is used, with the same hierarchy,
                    // filter and column list.
                    bds = m_DbDataStore.ReadRecords(
                        "BARCODE", hierStrucID, filter, attributes);
                }
                // A null dataset is replaced with an empty one, so the loop below runs zero times.
                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("BARCODE");

                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // Iterate over the rows in the DataStore and convert each
                // row to a DbBarcode record (maintain the iteration
                // to the per-row where restriction logic, if any).  On
                // row, construct the raw record, latch a reference to the
                // id attribute of interest, construct the appropriate
                // foreign key, then convert to a typed foreign key.
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                var idColumn =  bds.GetColIndexByName("BarcodeID");
                // The loop adds one entry per returned row, so the list keeps the row order of the
                // dataset.
                for (int row = 0; row < bds.Rows; ++row)
                {
                    // The BarcodeID column is read by name, even though only "ObjectNumber" was
                    // requested as an attribute.
                    var id = bds.GetInt64(row, idColumn);

                    // Try to get cached result first

                    DbBarcode result_record = FindCachedObjectById(
                        typeof(DbBarcode), revCtrID, id)
                        as DbBarcode;

                    // An object already in the cache is reused, so every caller gets the same
                    // instance for a given id and revenue center.
                    if (result_record != null)
                    {
                        // A cached hit is added to the answer directly and is not re-added to the
                        // cache.
                        answer.Add(result_record);
                        continue;
                    }

                    // The raw record is built only for rows that missed the cache.
                    var raw_object =
                        new BARCODE(bds, row);

                    // The new record is created with the BarcodeID taken from the raw record.
                    result_record = DbBarcode.Create(this,
                        raw_object.BarcodeID, raw_object);
                    // The new record is added to the answer before it is cached.
                    answer.Add(result_record);
                    // The record is cached by BarcodeID, so later by-ID reads for that revenue
                    // center find it without a query.
                    AddCachedObjectById(typeof(DbBarcode),
                        revCtrID, id, result_record);
                }

                // This is reached only if every row converted without throwing.
                ProcessOperationSuccess();
            }
            catch (Exception ex)
            {
                // Any exception from the query or the row conversion is handed to
                // ProcessOperationException. Rows added to answer before the failure are still
                // returned.
                ProcessOperationException(result, ex);
                return answer;
            }
            finally
            {
                // ProcessOperationComplete runs on success and on failure alike.
                ProcessOperationComplete(result);
            }

            // SetCacheComplete runs after the try block only when no exception was handled. After
            // that, ReadBarcodesByCode and ReadAllBarcodes are served from the cache for this
            // revenue center.
            SetCacheComplete(typeof(DbBarcode), revCtrID);
            // This is the same list that was filled in the loop, including a partial list after an
            // exception.
            return answer;
        }


    }
}
