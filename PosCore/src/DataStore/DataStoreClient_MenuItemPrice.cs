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
        /// When set, this delegate replaces the whole ReadMenuItemPricesByDef lookup, including the
        /// cache and the DataStore query.
        /// </summary>
        public ReadMenuItemPricesByDefInterceptor ReadMenuItemPricesByDefInterceptor;
        /// <summary>
        /// When set, this delegate replaces ReadMenuItemPriceByID entirely; the caller's revCtrID
        /// is not forwarded to it.
        /// </summary>
        public ReadMenuItemPriceByIDInterceptor ReadMenuItemPriceByIDInterceptor;
        /// <summary>
        /// When set, this delegate replaces ReadAllMenuItemPrices entirely, so SetCacheComplete is
        /// never called on that path.
        /// </summary>
        public ReadAllMenuItemPricesInterceptor ReadAllMenuItemPricesInterceptor;

        //---------------------------------------------------------------------
        //!
        //! \brief Reads all MenuItemPrice records whose MenuItemDefID matches
        //! the specified value
        //!
        //! \fn ReadMenuItemPricesByDef
        //!
        //! \param revCtrID
        //! \param menuItemDefID
        //!
        //! \return List<DbMenuItemPrice> The collection of results.  List will
        //! be empty if there are no matching records.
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

        public List<DbMenuItemPrice> ReadMenuItemPricesByDef(
            Int32 revCtrID,
            DbKey.MenuItemDefID menuItemDefID)
        {
            // The interceptor's answer is returned as is, with no caching, no result record and no
            // logging.
            if (this.ReadMenuItemPricesByDefInterceptor != null)
            {
                // Both arguments are passed through unchanged.
                return this.ReadMenuItemPricesByDefInterceptor(revCtrID,
                    menuItemDefID);
            }

            // Cache wide code - what used to be the API call code
            // goes into the following practically unchanged (only
            // difference is that result objects are loaded from the
            // cache whenever possible).  The subsequent section
            // that constructs the list of DB records and populates
            // it with bypass logic is copied from the API call code
            // and cached lookup logic has been removed.

            var result_expression = new Func<DbMenuItemPrice, bool>(
                x => (long)x.MenuItemDefID == (long)menuItemDefID
                );
            // A non-null result means the cache already holds every price record for this revenue
            // center, so the filter can be run in memory and no DataStore query is needed.
            var results = this.ReadAllRecords
                (typeof(DbMenuItemPrice), revCtrID);
            // A null result means the type is not fully cached for this revenue center, so the
            // method falls through to the DataStore query below.
            if (results != null)
            {
                // The cached path returns a new list, so callers can change it without touching
                // the cache's own collection.
                var cached_answer = new List<DbMenuItemPrice>();
                foreach (var a_record in results)
                {
                    // Entries that are not DbMenuItemPrice are skipped, not thrown on.
                    var obj = a_record as DbMenuItemPrice;
                    // Both sides are compared as long, so a record with MenuItemDefID 42 matches
                    // an argument of 42 whatever the key's underlying type is.
                    if (obj != null && result_expression.Invoke(obj))
                    {
                        cached_answer.Add(obj);
                    }
                }
                // An empty list here means no price refers to this definition; it is not a failure
                // and is not logged through ProcessOperation*.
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

            result.DbRecordType = DbRecordType.DbMenuItemPrice;
            // The Function name identifies the operation in the logged result and the failure
            // handling, so it must match the method name.
            result.Function = "ReadMenuItemPricesByDef";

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
            // The typed key is stored as long so the logged arguments hold a plain number.
            result.Arguments["menuItemDefID"] = (long)menuItemDefID;

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Add entry to the filter for the first term in the IDL's
            // where clause.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            filter.Add("MenuItemDefID", TypeCode.Int64, (long)menuItemDefID);

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Compute the chain (hierarchical structure identifier) to
            // which to constrain the query.  If this function is dealing
            // in Descriptors, we will not find a chain.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            var hierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Construct the list of columns we will receive from the server.
            // DataStore will always return the specified order column as
            // the first column in the returned dataset.  Also, the
            // ppropriate foreign id will always be returned.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            if ("MenuItemPriceID".Length > 0)
                attributes.Add("MenuItemPriceID");
            // This condition is always false, so the attribute list holds only "MenuItemPriceID".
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

            var answer = new List<DbMenuItemPrice>();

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
                // With _LiveDatabaseReads the Direct variant is used; otherwise the normal
                // ReadRecords path is used. Both take the same arguments.
                if (_LiveDatabaseReads)
                {
                    // The query is limited to the hierarchy that RevCtrID_To_HierStrucID returned
                    // for this revenue center.
                    bds = m_DbDataStore.ReadRecordsDirect(
                        "MENU_ITEM_PRICE", hierStrucID, filter, attributes);
                }
                else
                {
                    bds = m_DbDataStore.ReadRecords(
                        "MENU_ITEM_PRICE", hierStrucID, filter, attributes);
                }
                // A null dataset is replaced with an empty one, so the row loop below runs zero
                // times and the method returns an empty list.
                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("MENU_ITEM_PRICE");

                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // Iterate over the rows in the DataStore and convert each
                // row to a DbMenuItemPrice record (maintain the iteration
                // to the per-row where restriction logic, if any).  On
                // row, construct the raw record, latch a reference to the
                // id attribute of interest, construct the appropriate
                // foreign key, then convert to a typed foreign key.
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                var idColumn =  bds.GetColIndexByName("MenuItemPriceID");
                // The loop adds one entry per returned row, so the list keeps the row order of the
                // dataset.
                for (int row = 0; row < bds.Rows; ++row)
                {
                    // The id is read before the full row is built, so cached rows skip record
                    // construction.
                    var id = bds.GetInt64(row, idColumn);

                    // Try to get cached result first

                    DbMenuItemPrice result_record = FindCachedObjectById(
                        typeof(DbMenuItemPrice), revCtrID, id)
                        as DbMenuItemPrice;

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
                        new MENU_ITEM_PRICE(bds, row);
                    // The new record is created with the id taken from the raw record, which is
                    // the same column read into id above.
                    result_record = DbMenuItemPrice.Create(
                        this, raw_object.MenuItemPriceID, raw_object);
                    // The new record is added to the answer before it is cached, so it is returned
                    // even if caching later misbehaves.
                    answer.Add(result_record);
                    // The record is cached under the id read from the row, so a later
                    // ReadMenuItemPriceByID for that id and revenue center finds it without a
                    // query.
                    AddCachedObjectById(typeof(DbMenuItemPrice),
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
                // ProcessOperationComplete runs on success and on failure alike, so each live
                // lookup closes its result record exactly once.
                ProcessOperationComplete(result);
            }

            // This is the same list that was filled in the loop, including a partial list after an
            // exception.
            return answer;
        }


        //---------------------------------------------------------------------
        //!
        //! \brief Retrieves MenuItemPrice record identified by specified ID
        //!
        //! \fn ReadMenuItemPriceByID
        //!
        //! \param revCtrID
        //! \param menuItemPriceID
        //!
        //! \return DbMenuItemPrice Contains DbMenuItemPrice if found,
        //! null otherwise.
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

        public DbMenuItemPrice ReadMenuItemPriceByID(
            int revCtrID,
            DbKey.MenuItemPriceID menuItemPriceID)
        {
            // The interceptor check runs first, before the cache is consulted.
            if (this.ReadMenuItemPriceByIDInterceptor != null)
            {
                // The interceptor is always given 0 as the revenue center, whatever revCtrID the
                // caller passed.
                return this.ReadMenuItemPriceByIDInterceptor(0,
                    menuItemPriceID);
            }

            // The cache is checked first under this revenue center and id. A hit returns at once,
            // without a result record or logging.
            DbMenuItemPrice result_record = FindCachedObjectById(
                typeof(DbMenuItemPrice), revCtrID, (long)menuItemPriceID)
                as DbMenuItemPrice;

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

            result.DbRecordType = DbRecordType.DbMenuItemPrice;
            // The Function name identifies the operation in the logged result and the failure
            // handling, so it must match the method name.
            result.Function = "ReadMenuItemPriceByID";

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

            result.Arguments["menuItemPriceID"] = (long)menuItemPriceID;

            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
            // Add entry to the filter for the first term in the IDL's
            // where clause.
            //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

            filter.Add("MenuItemPriceID", TypeCode.Int64, (long)menuItemPriceID);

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
                // by MenuItemPriceID.
                if (_LiveDatabaseReads)
                {
                    // The Direct variant is used only when _LiveDatabaseReads is set.
                    bds = m_DbDataStore.ReadOneRecordDirect(
                        "MENU_ITEM_PRICE", filter);
                }
                else
                {
                    bds = m_DbDataStore.ReadOneRecord(
                        "MENU_ITEM_PRICE", filter);
                }
                // A null dataset is replaced with an empty one, so a missing record follows the
                // not-found path below instead of throwing.
                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("MENU_ITEM_PRICE");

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
                    var raw_object = new MENU_ITEM_PRICE(bds, 0);
                    // The record is created with the id read from the row, which matches the
                    // requested id because the filter selects on it.
                    result_record = DbMenuItemPrice.Create(this,
                        raw_object.MenuItemPriceID, raw_object);

                    // The record is cached under this revCtrID, so the next call with the same
                    // revenue center and id is served from the cache.
                    AddCachedObjectById(typeof(DbMenuItemPrice), revCtrID,
                        raw_object.MenuItemPriceID, result_record);
                }

                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // If still no answer, record not found.
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                if (result_record == null)
                {
                    // A missing record is passed to ProcessOperationFailure as ObjectNotFound; the
                    // method still returns null afterwards.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound,
                        null, RawFileType.MENU_ITEM_PRICE);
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
        //! \brief Read all records of MenuItemPrice
        //!
        //! \fn ReadAllMenuItemPrices
        //!
        //! \param revCtrID
        //!
        //! \return List<DbMenuItemPrice> The collection of results.  List will
        //! be empty if there are no matching records.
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

        public List<DbMenuItemPrice> ReadAllMenuItemPrices(
            int revCtrID)
        {
            // The interceptor's list is returned directly, and the cache is not marked complete
            // for this revenue center.
            if (this.ReadAllMenuItemPricesInterceptor != null)
            {
                return this.ReadAllMenuItemPricesInterceptor(revCtrID);
            }

            // Cache wide code - what used to be the API call code
            // goes into the following practically unchanged (only
            // difference is that result objects are loaded from the
            // cache whenever possible).  The subsequent section
            // that constructs the list of DB records and populates
            // it with bypass logic is copied from the API call code
            // and cached lookup logic has been removed.

            var results = this.ReadAllRecords
                (typeof(DbMenuItemPrice), revCtrID);
            // A non-null result means the cache was already marked complete for this type and
            // revenue center.
            if (results != null)
            {
                // The list is sized to the cached count and copied, so the caller never holds the
                // cache's own collection.
                var cached_answer = new List<DbMenuItemPrice>(results.Count);
                // The foreach casts each entry to DbMenuItemPrice, so an entry of any other type
                // would throw an InvalidCastException here.
                foreach (DbMenuItemPrice a_record in results)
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

            result.DbRecordType = DbRecordType.DbMenuItemPrice;
            // The Function name identifies the operation in the logged result and the failure
            // handling, so it must match the method name.
            result.Function = "ReadAllMenuItemPrices";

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

            if ("MenuItemPriceID".Length > 0)
                attributes.Add("MenuItemPriceID");
            // This condition is always false, so the attribute list holds only "MenuItemPriceID".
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

            var answer = new List<DbMenuItemPrice>();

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
                // The filter is empty, so every price record in the revenue center's hierarchy is
                // returned.
                if (_LiveDatabaseReads)
                {
                    // The Direct variant is used only when _LiveDatabaseReads is set.
                    bds = m_DbDataStore.ReadRecordsDirect(
                        "MENU_ITEM_PRICE", hierStrucID, filter, attributes);
                }
                else
                {
                    // Otherwise the normal ReadRecords path is used, with the same hierarchy,
                    // filter and column list.
                    bds = m_DbDataStore.ReadRecords(
                        "MENU_ITEM_PRICE", hierStrucID, filter, attributes);
                }
                // A null dataset is replaced with an empty one, so the loop below runs zero times.
                if (bds == null)
                    bds = m_DbDataStore.EmptyBDS("MENU_ITEM_PRICE");

                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -
                // Iterate over the rows in the DataStore and convert each
                // row to a DbMenuItemPrice record (maintain the iteration
                // to the per-row where restriction logic, if any).  On
                // row, construct the raw record, latch a reference to the
                // id attribute of interest, construct the appropriate
                // foreign key, then convert to a typed foreign key.
                //- - - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                var idColumn =  bds.GetColIndexByName("MenuItemPriceID");
                // The loop adds one entry per returned row, so the list keeps the row order of the
                // dataset.
                for (int row = 0; row < bds.Rows; ++row)
                {
                    // The id is read before the full row is built, so cached rows skip record
                    // construction.
                    var id = bds.GetInt64(row, idColumn);

                    // Try to get cached result first

                    DbMenuItemPrice result_record = FindCachedObjectById(
                        typeof(DbMenuItemPrice), revCtrID, id)
                        as DbMenuItemPrice;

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
                        new MENU_ITEM_PRICE(bds, row);

                    // The new record is created with the id taken from the raw record, which is
                    // the same column read into id above.
                    result_record = DbMenuItemPrice.Create(this,
                        raw_object.MenuItemPriceID, raw_object);
                    // The new record is added to the answer before it is cached.
                    answer.Add(result_record);
                    // The record is cached under the id read from the row, so a later by-ID read
                    // for that revenue center finds it without a query.
                    AddCachedObjectById(typeof(DbMenuItemPrice),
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
            // that, ReadAllRecords returns the cached set, and the by-def and read-all methods
            // stop querying for this revenue center.
            SetCacheComplete(typeof(DbMenuItemPrice), revCtrID);
            // This is the same list that was filled in the loop, including a partial list after an
            // exception.
            return answer;
        }


    }
}
