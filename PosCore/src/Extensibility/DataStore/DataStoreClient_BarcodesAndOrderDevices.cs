/*
 * Reads barcode, stored value card, revenue center configuration, order type parameter, order
 * device and KDS order device records from the shared data store, and wraps each row in a typed
 * object made by that type's factory. Every public read first hands off to an optional interceptor
 * delegate. When no interceptor is set, it follows one fixed sequence: allocate a result, record
 * the function name and arguments, build a field filter, optionally log, read, then report the
 * outcome. The _LiveDatabaseReads flag chooses between the Direct and the plain read call, and
 * reads scoped to a revenue center first map its ID to a hierarchy ID. Single-record reads report
 * ObjectNotFound when nothing comes back, list reads report success even for an empty list, and
 * ProcessOperationComplete runs in a finally block after every read that is not intercepted.
 */
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// A client proxy for DataStore that's templated, using our standard templates.  Do not change these templated functions
    /// unless you really know what you're doing!
    /// </summary>
    public partial class DataStoreClient
    {
        #region DbBarcode-related functions

        /// <summary>
        /// Returns the barcode whose Code column equals code within the hierarchy mapped from
        /// revCtrID. It returns null when no row matches or the read throws. Only the first
        /// returned row is used; ReadBarcodesByCode returns every match for the same code.
        /// </summary>
        public DbBarcode ReadBarcodeByCode(
            int revCtrID
            , long code)
        {
            // A set interceptor replaces the whole read. No result is allocated, nothing is logged
            // and none of the ProcessOperation calls run, so the delegate alone decides the return
            // value.
            if (ReadBarcodeByCodeInterceptor != null)
            {
                return ReadBarcodeByCodeInterceptor(revCtrID
                    , code);
            }

            // The result object carries the record type, function name and arguments into
            // LogAccessor and the ProcessOperation calls, so these fields are filled in before
            // logging and before the read.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbBarcode;
            result.Function = "ReadBarcodeByCode";
            DataStoreFilter whereFields = new DataStoreFilter();
            List<string> FieldsToQuote = new List<string>();
            var revCtrIDKey = revCtrID;
            var codeKey = code;
            // Arguments are keyed by the parameter names and hold the values used in the filter,
            // so a logged or failed call shows exactly what was asked for.
            result.Arguments.Add("revCtrID", revCtrIDKey);
            result.Arguments.Add("code", codeKey);
            // The code is filtered as a 64-bit value under the column name Code. revCtrID is not a
            // filter column; it only selects the hierarchy passed to the read.
            whereFields.Add("Code", TypeCode.Int64, codeKey);
            // Maps the revenue center to the hierarchy ID that the hierarchy-aware read overload
            // takes.
            var hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
            // The condition tests a non-empty literal, so ObjectNumber is always added to the
            // quoted field list handed to the read.
            if ("ObjectNumber".Length > 0)
            {
                FieldsToQuote.Add("ObjectNumber");
            }
            // Logging happens before the read, so a call that later throws still appears in the
            // accessor log when the level is above zero.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            // retVal starts as null and is set only by the factory call, so every path that skips
            // the factory returns null.
            DbBarcode retVal = null;
            try
            {
                BinaryDataSet bdsData = null;
                // When _LiveDatabaseReads is set the Direct variant is called, otherwise the plain
                // one. Both receive the same table, hierarchy, filter and quoted fields, so
                // switching the flag does not change the query arguments.
                if (_LiveDatabaseReads)
                {
                    bdsData = m_DbDataStore.ReadOneRecordDirect("BARCODE", hierStrucId, whereFields, FieldsToQuote);

                } 
                else
                {
                    bdsData = m_DbDataStore.ReadOneRecord("BARCODE", hierStrucId, whereFields, FieldsToQuote);
                } 

                // A null data set is replaced with an empty BARCODE set. This lets the row check
                // below treat no data and zero rows the same way instead of dereferencing null.
                if (bdsData == null)
                {
                    bdsData = m_DbDataStore.EmptyBDS("BARCODE");
                }
                // With several matching rows only row 0 becomes the result; for example, three
                // rows for one code still yield a single barcode.
                if (bdsData.Rows > 0)
                {
                    BARCODE rawRecord = new BARCODE(bdsData, 0);
                    // The factory receives this client, the BarcodeID read back from the row (not
                    // the search argument) and the raw record.
                    retVal = DbBarcodeFactory.Create(this, rawRecord.BarcodeID, rawRecord);
                }

                // A null here covers both zero rows and a factory that returned null. Either case
                // is reported as ObjectNotFound for the BARCODE file type rather than thrown.
                if (retVal == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.BARCODE);
                }
                else
                {
                    ProcessOperationSuccess();
                }

            }
            catch (Exception exc)
            {
                // Any exception from the read, the raw record or the factory is passed to
                // ProcessOperationException and not rethrown here. The method then returns
                // whatever retVal held at that moment, which is null if the read itself failed.
                ProcessOperationException(result, exc);
            }
            finally
            {
                // Runs after success, failure and exception alike, so every call that is not
                // intercepted closes its result.
                ProcessOperationComplete(result);
            }
            return retVal;
        }
        /// <summary>
        /// Returns every barcode whose Code equals code in the hierarchy mapped from revCtrID, in
        /// the order the data set holds the rows.
        /// </summary>
        public List<DbBarcode> ReadBarcodesByCode(
            int revCtrID
            , long code)
        {
            // As in the single-record read, a set interceptor bypasses logging, result handling
            // and the data store entirely.
            if (ReadBarcodesByCodeInterceptor != null)
            {
                return ReadBarcodesByCodeInterceptor(revCtrID
                    , code);
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbBarcode;
            result.Function = "ReadBarcodesByCode";
            DataStoreFilter whereFields = new DataStoreFilter();
            List<string> FieldsToQuote = new List<string>();
            var revCtrIDKey = revCtrID;
            var codeKey = code;
            result.Arguments.Add("revCtrID", revCtrIDKey);
            result.Arguments.Add("code", codeKey);
            whereFields.Add("Code", TypeCode.Int64, codeKey);
            var hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
            {
                FieldsToQuote.Add("ObjectNumber");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            // Declared outside the try so that the return after the finally block can reach it.
            List<DbBarcode> retList = null;
            try
            {
                // The list is created first inside the try, so once the read starts the method
                // returns a list, not null. An exception partway through the loop leaves the rows
                // converted so far in that list.
                retList = new List<DbBarcode>();
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads)
                {
                    bdsData = m_DbDataStore.ReadRecordsDirect("BARCODE", hierStrucId, whereFields, FieldsToQuote);

                } 
                else
                {
                    bdsData = m_DbDataStore.ReadRecords("BARCODE", hierStrucId, whereFields, FieldsToQuote);
                } 

                // Null becomes an empty set so the loop below runs zero times.
                if (bdsData == null)
                {
                    bdsData = m_DbDataStore.EmptyBDS("BARCODE");
                }
                // Each row index from 0 to Rows minus 1 becomes one DbBarcode; with Rows equal to
                // 2, the loop builds rows 0 and 1 and stops.
                for (int i = 0; i < bdsData.Rows; i++)
                {
                    BARCODE rawRecord = new BARCODE(bdsData, i);
                    retList.Add(DbBarcodeFactory.Create(this, rawRecord.BarcodeID, rawRecord));
                }
                // Success is reported even when no rows matched. An empty list is a normal result
                // here, unlike the single-record reads, which report ObjectNotFound.
                ProcessOperationSuccess();

            }
            catch (Exception exc)
            {
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Callers with no matches get an empty list rather than null.
            return retList;
        }

        /// <summary>
        /// Looks up one barcode by its BarcodeID key within the hierarchy mapped from revCtrID. It
        /// returns null and reports ObjectNotFound when no row matches.
        /// </summary>
        public DbBarcode ReadBarcodeByBarcodeId(
            int revCtrID
            , DbKey.BarcodeID BarcodeID)
        {
            if (ReadBarcodeByBarcodeIdInterceptor != null)
            {
                return ReadBarcodeByBarcodeIdInterceptor(revCtrID
                    , BarcodeID);
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbBarcode;
            result.Function = "ReadBarcodeByBarcodeId";
            DataStoreFilter whereFields = new DataStoreFilter();
            List<string> FieldsToQuote = new List<string>();
            var revCtrIDKey = revCtrID;
            // The typed key is cast to long so it fits the 64-bit BarcodeID filter, and the same
            // cast value is recorded in Arguments.
            var BarcodeIDKey = (long)BarcodeID;
            result.Arguments.Add("revCtrID", revCtrIDKey);
            result.Arguments.Add("BarcodeID", BarcodeIDKey);
            whereFields.Add("BarcodeID", TypeCode.Int64, BarcodeIDKey);
            var hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
            {
                FieldsToQuote.Add("ObjectNumber");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbBarcode retVal = null;
            try
            {
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads)
                {
                    bdsData = m_DbDataStore.ReadOneRecordDirect("BARCODE", hierStrucId, whereFields, FieldsToQuote);

                } 
                else
                {
                    bdsData = m_DbDataStore.ReadOneRecord("BARCODE", hierStrucId, whereFields, FieldsToQuote);
                } 

                if (bdsData == null)
                {
                    bdsData = m_DbDataStore.EmptyBDS("BARCODE");
                }
                // As with the lookup by code, only the first row is turned into a barcode.
                if (bdsData.Rows > 0)
                {
                    BARCODE rawRecord = new BARCODE(bdsData, 0);
                    retVal = DbBarcodeFactory.Create(this, rawRecord.BarcodeID, rawRecord);
                }

                if (retVal == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.BARCODE);
                }
                else
                {
                    ProcessOperationSuccess();
                }

            }
            catch (Exception exc)
            {
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return retVal;
        }
        #endregion DbBarcode-related functions

        #region DbStoredValueCard-related functions

        /// <summary>
        /// Read DbStoredValueCard by ID
        /// </summary>
        public DbStoredValueCard ReadStoredValueCardByID(
            DbKey.StoredValueCardID storedValueCardID)
        {
            // Reads one stored value card by StoredValueCardID. No revenue center is involved, so
            // the read below uses the overload that takes only table and filter, with no hierarchy
            // or quoted fields. A set interceptor answers instead of the data store.
            if (ReadStoredValueCardByIDInterceptor != null)
            {
                return ReadStoredValueCardByIDInterceptor(storedValueCardID);
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbStoredValueCard;
            result.Function = "ReadStoredValueCardByID";
            DataStoreFilter whereFields = new DataStoreFilter();
            // The ID is cast to int and filtered as a 32-bit value under StoredValueCardID.
            var storedValueCardIDKey = (int)storedValueCardID;
            result.Arguments.Add("storedValueCardID", storedValueCardIDKey);
            whereFields.Add("StoredValueCardID", TypeCode.Int32, storedValueCardIDKey);
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbStoredValueCard retVal = null;
            try
            {
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads)
                {
                    bdsData = m_DbDataStore.ReadOneRecordDirect("STORED_VALUE_CARD", whereFields);

                } 
                else
                {
                    bdsData = m_DbDataStore.ReadOneRecord("STORED_VALUE_CARD", whereFields);
                } 

                // An empty STORED_VALUE_CARD set stands in for null, so a missing card takes the
                // ObjectNotFound path.
                if (bdsData == null)
                {
                    bdsData = m_DbDataStore.EmptyBDS("STORED_VALUE_CARD");
                }
                if (bdsData.Rows > 0)
                {
                    STORED_VALUE_CARD rawRecord = new STORED_VALUE_CARD(bdsData, 0);
                    // The factory is keyed by the StoredValueCardID read back from the row, not by
                    // the argument.
                    retVal = DbStoredValueCardFactory.Create(this, rawRecord.StoredValueCardID, rawRecord);
                }

                if (retVal == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.STORED_VALUE_CARD);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception exc)
            {
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return retVal;
        }

        /// <summary>
        /// Read DbStoredValueCard by Num
        /// </summary>
        public DbStoredValueCard ReadStoredValueCardByNum(
            int revCtrID
            , int objectNumber)
        {
            // Finds a stored value card by object number within the revenue center's hierarchy. A
            // set interceptor short-circuits everything else.
            if (ReadStoredValueCardByNumInterceptor != null)
            {
                return ReadStoredValueCardByNumInterceptor(revCtrID
                    , objectNumber);
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbStoredValueCard;
            result.Function = "ReadStoredValueCardByNum";
            DataStoreFilter whereFields = new DataStoreFilter();
            List<string> FieldsToQuote = new List<string>();
            var revCtrIDKey = revCtrID;
            var objectNumberKey = objectNumber;
            result.Arguments.Add("revCtrID", revCtrIDKey);
            result.Arguments.Add("objectNumber", objectNumberKey);
            // Unlike the ID lookup, the filter column here is ObjectNumber as a 32-bit value, and
            // the read is scoped by the hierarchy derived from revCtrID.
            whereFields.Add("ObjectNumber", TypeCode.Int32, objectNumberKey);
            var hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
            {
                FieldsToQuote.Add("ObjectNumber");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbStoredValueCard retVal = null;
            try
            {
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads)
                {
                    bdsData = m_DbDataStore.ReadOneRecordDirect("STORED_VALUE_CARD", hierStrucId, whereFields, FieldsToQuote);

                } 
                else
                {
                    bdsData = m_DbDataStore.ReadOneRecord("STORED_VALUE_CARD", hierStrucId, whereFields, FieldsToQuote);
                } 

                if (bdsData == null)
                {
                    bdsData = m_DbDataStore.EmptyBDS("STORED_VALUE_CARD");
                }
                // Only row 0 is used; if the hierarchy scope returns more than one card with this
                // object number, the rest are ignored.
                if (bdsData.Rows > 0)
                {
                    STORED_VALUE_CARD rawRecord = new STORED_VALUE_CARD(bdsData, 0);
                    retVal = DbStoredValueCardFactory.Create(this, rawRecord.StoredValueCardID, rawRecord);
                }

                if (retVal == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.STORED_VALUE_CARD);
                }
                else
                {
                    ProcessOperationSuccess();
                }

            }
            catch (Exception exc)
            {
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return retVal;
        }
        #endregion DbStoredValueCard-related functions

        /// <summary>
        /// Returns the REVENUE_CENTER record for one revenue center ID, wrapped as a
        /// DbRvcConfiguration, or null when it is absent.
        /// </summary>
        public DbRvcConfiguration ReadRvcConfigurationByID(
            DbKey.RevCtrID revCtrID)
        {
            if (ReadRvcConfigurationByIDInterceptor != null)
            {
                return ReadRvcConfigurationByIDInterceptor(revCtrID);
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbRvcConfiguration;
            result.Function = "ReadRvcConfigurationByID";
            DataStoreFilter whereFields = new DataStoreFilter();
            // The typed ID is cast to int and filtered as RevCtrID. No hierarchy mapping is done
            // here; the row is found by its own key through the table-and-filter overload.
            var revCtrIDKey = (int)revCtrID;
            result.Arguments.Add("revCtrID", revCtrIDKey);
            whereFields.Add("RevCtrID", TypeCode.Int32, revCtrIDKey);
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbRvcConfiguration retVal = null;
            try
            {
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads)
                {
                    bdsData = m_DbDataStore.ReadOneRecordDirect("REVENUE_CENTER", whereFields);

                } 
                else
                {
                    bdsData = m_DbDataStore.ReadOneRecord("REVENUE_CENTER", whereFields);
                } 

                if (bdsData == null)
                {
                    bdsData = m_DbDataStore.EmptyBDS("REVENUE_CENTER");
                }
                // A single row is expected; any extra rows are ignored.
                if (bdsData.Rows > 0)
                {
                    REVENUE_CENTER rawRecord = new REVENUE_CENTER(bdsData, 0);
                    retVal = DbRvcConfigurationFactory.Create(this, rawRecord.RevCtrID, rawRecord);
                }

                if (retVal == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.REVENUE_CENTER);
                }
                else
                {
                    ProcessOperationSuccess();
                }

            }
            catch (Exception exc)
            {
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return retVal;
        }
        /// <summary>
        /// Returns every revenue center configuration that the data store yields for
        /// REVENUE_CENTER, using an empty filter and no hierarchy scope.
        /// </summary>
        public List<DbRvcConfiguration> ReadRvcConfigurations()
        {
            if (ReadRvcConfigurationsInterceptor != null)
            {
                return ReadRvcConfigurationsInterceptor();
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbRvcConfiguration;
            result.Function = "ReadRvcConfigurations";
            // The filter stays empty, so no column restricts the rows read.
            DataStoreFilter whereFields = new DataStoreFilter();
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbRvcConfiguration> retList = null;
            try
            {
                // Allocated before the read, so an empty or failed read still returns a list
                // object.
                retList = new List<DbRvcConfiguration>();
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads)
                {
                    bdsData = m_DbDataStore.ReadRecordsDirect("REVENUE_CENTER", whereFields);

                } 
                else
                {
                    bdsData = m_DbDataStore.ReadRecords("REVENUE_CENTER", whereFields);
                } 

                if (bdsData == null)
                {
                    bdsData = m_DbDataStore.EmptyBDS("REVENUE_CENTER");
                }
                // One DbRvcConfiguration is built per row, keyed by that row's RevCtrID. Zero rows
                // give an empty list and still count as success.
                for (int i = 0; i < bdsData.Rows; i++)
                {
                    REVENUE_CENTER rawRecord = new REVENUE_CENTER(bdsData, i);
                    retList.Add(DbRvcConfigurationFactory.Create(this, rawRecord.RevCtrID, rawRecord));
                }
                ProcessOperationSuccess();

            }
            catch (Exception exc)
            {
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return retList;
        }
        #region Order Type Parameter

        /// <summary>
        /// Read a single Order Type Parameter based on the hierarchical position 
        /// (usually, at the owner revenue center level)
        /// </summary>
        /// <returns>Order Type Parameter</returns>
        public DbOrderTypeParameter ReadOrderTypeParameterByHierAndIndex(
            DbKey.HierStrucID hierStrucId
            , int ordTypeIndex)
        {
            // Reads the order type parameter for ordTypeIndex at a hierarchy position supplied by
            // the caller, rather than one derived from a revenue center. A set interceptor answers
            // instead.
            if (ReadOrderTypeParameterByHierAndIndexInterceptor != null)
            {
                return ReadOrderTypeParameterByHierAndIndexInterceptor(hierStrucId
                    , ordTypeIndex);
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbOrderTypeParameter;
            result.Function = "ReadOrderTypeParameterByHierAndIndex";
            DataStoreFilter whereFields = new DataStoreFilter();
            // The hierarchy ID becomes an ordinary 64-bit HierStrucID filter column alongside the
            // 32-bit OrdTypeIndex. The read therefore uses the table-and-filter overload rather
            // than the hierarchy-scoped one.
            var hierStrucIdKey = (long)hierStrucId;
            var ordTypeIndexKey = ordTypeIndex;
            result.Arguments.Add("hierStrucId", hierStrucIdKey);
            result.Arguments.Add("ordTypeIndex", ordTypeIndexKey);
            whereFields.Add("HierStrucID", TypeCode.Int64, hierStrucIdKey);
            whereFields.Add("OrdTypeIndex", TypeCode.Int32, ordTypeIndexKey);
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbOrderTypeParameter retVal = null;
            try
            {
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads)
                {
                    bdsData = m_DbDataStore.ReadOneRecordDirect("ORDER_TYPE_PARAMETER", whereFields);

                } 
                else
                {
                    bdsData = m_DbDataStore.ReadOneRecord("ORDER_TYPE_PARAMETER", whereFields);
                } 

                if (bdsData == null)
                {
                    bdsData = m_DbDataStore.EmptyBDS("ORDER_TYPE_PARAMETER");
                }
                if (bdsData.Rows > 0)
                {
                    ORDER_TYPE_PARAMETER rawRecord = new ORDER_TYPE_PARAMETER(bdsData, 0);
                    // The factory is keyed by OrdTypParamID from the row, not by either search
                    // argument.
                    retVal = DbOrderTypeParameterFactory.Create(this, rawRecord.OrdTypParamID, rawRecord);
                }

                if (retVal == null)
                {
                    // No row for this hierarchy and index pair is reported as ObjectNotFound for
                    // ORDER_TYPE_PARAMETER.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.ORDER_TYPE_PARAMETER);
                }
                else
                {
                    ProcessOperationSuccess();
                }

            }
            catch (Exception exc)
            {
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return retVal;
        }
        /// <summary>
        /// Returns every order type parameter within the hierarchy mapped from revCtrID, with no
        /// column filter.
        /// </summary>
        public List<DbOrderTypeParameter> ReadAllOrderTypeParameters(
            int revCtrID)
        {
            if (ReadAllOrderTypeParametersInterceptor != null)
            {
                return ReadAllOrderTypeParametersInterceptor(revCtrID);
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbOrderTypeParameter;
            result.Function = "ReadAllOrderTypeParameters";
            DataStoreFilter whereFields = new DataStoreFilter();
            List<string> FieldsToQuote = new List<string>();
            var revCtrIDKey = revCtrID;
            result.Arguments.Add("revCtrID", revCtrIDKey);
            // revCtrID is used only to derive the hierarchy scope. It is recorded in Arguments but
            // is not a filter column.
            var hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
            // OrdTypeIndex is the quoted field for this table, whereas the barcode and card reads
            // list ObjectNumber.
            if ("OrdTypeIndex".Length > 0)
            {
                FieldsToQuote.Add("OrdTypeIndex");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbOrderTypeParameter> retList = null;
            try
            {
                retList = new List<DbOrderTypeParameter>();
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads)
                {
                    bdsData = m_DbDataStore.ReadRecordsDirect("ORDER_TYPE_PARAMETER", hierStrucId, whereFields, FieldsToQuote);

                } 
                else
                {
                    bdsData = m_DbDataStore.ReadRecords("ORDER_TYPE_PARAMETER", hierStrucId, whereFields, FieldsToQuote);
                } 

                if (bdsData == null)
                {
                    bdsData = m_DbDataStore.EmptyBDS("ORDER_TYPE_PARAMETER");
                }
                // Each row becomes one DbOrderTypeParameter keyed by its own OrdTypParamID.
                for (int i = 0; i < bdsData.Rows; i++)
                {
                    ORDER_TYPE_PARAMETER rawRecord = new ORDER_TYPE_PARAMETER(bdsData, i);
                    retList.Add(DbOrderTypeParameterFactory.Create(this, rawRecord.OrdTypParamID, rawRecord));
                }
                // An empty hierarchy still counts as success and returns an empty list.
                ProcessOperationSuccess();

            }
            catch (Exception exc)
            {
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return retList;
        }
        #endregion Order Type Parameter

        #region Order Device
        /// <summary>
        /// Lists every order device within the hierarchy mapped from revCtrID.
        /// </summary>
        public List<DbOrderDevice> ReadOrderDeviceList(
            int revCtrID)
        {
            if (ReadOrderDeviceListInterceptor != null)
            {
                return ReadOrderDeviceListInterceptor(revCtrID);
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbOrderDevice;
            result.Function = "ReadOrderDeviceList";
            DataStoreFilter whereFields = new DataStoreFilter();
            // Both the filter and the quoted field list stay empty, so the hierarchy scope alone
            // limits the rows.
            List<string> FieldsToQuote = new List<string>();
            var revCtrIDKey = revCtrID;
            result.Arguments.Add("revCtrID", revCtrIDKey);
            var hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbOrderDevice> retList = null;
            try
            {
                retList = new List<DbOrderDevice>();
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads)
                {
                    bdsData = m_DbDataStore.ReadRecordsDirect("ORDER_DEVICE", hierStrucId, whereFields, FieldsToQuote);

                } 
                else
                {
                    bdsData = m_DbDataStore.ReadRecords("ORDER_DEVICE", hierStrucId, whereFields, FieldsToQuote);
                } 

                if (bdsData == null)
                {
                    bdsData = m_DbDataStore.EmptyBDS("ORDER_DEVICE");
                }
                // Each row becomes a DbOrderDevice keyed by its OrderDeviceID.
                for (int i = 0; i < bdsData.Rows; i++)
                {
                    ORDER_DEVICE rawRecord = new ORDER_DEVICE(bdsData, i);
                    retList.Add(DbOrderDeviceFactory.Create(this, rawRecord.OrderDeviceID, rawRecord));
                }
                ProcessOperationSuccess();

            }
            catch (Exception exc)
            {
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return retList;
        }

        /// <summary>
        /// Reads one order device by OrderDeviceID with no hierarchy scope. It returns null and
        /// reports ObjectNotFound when the device is absent.
        /// </summary>
        public DbOrderDevice ReadOrderDeviceByID(
            DbKey.OrderDeviceID orderDeviceID)
        {
            if (ReadOrderDeviceByIDInterceptor != null)
            {
                return ReadOrderDeviceByIDInterceptor(orderDeviceID);
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbOrderDevice;
            result.Function = "ReadOrderDeviceByID";
            DataStoreFilter whereFields = new DataStoreFilter();
            // The typed ID is cast to int and filtered as a 32-bit OrderDeviceID.
            var orderDeviceIDKey = (int)orderDeviceID;
            result.Arguments.Add("orderDeviceID", orderDeviceIDKey);
            whereFields.Add("OrderDeviceID", TypeCode.Int32, orderDeviceIDKey);
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbOrderDevice retVal = null;
            try
            {
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads)
                {
                    bdsData = m_DbDataStore.ReadOneRecordDirect("ORDER_DEVICE", whereFields);

                } 
                else
                {
                    bdsData = m_DbDataStore.ReadOneRecord("ORDER_DEVICE", whereFields);
                } 

                if (bdsData == null)
                {
                    bdsData = m_DbDataStore.EmptyBDS("ORDER_DEVICE");
                }
                // Only the first returned row becomes the device.
                if (bdsData.Rows > 0)
                {
                    ORDER_DEVICE rawRecord = new ORDER_DEVICE(bdsData, 0);
                    retVal = DbOrderDeviceFactory.Create(this, rawRecord.OrderDeviceID, rawRecord);
                }

                if (retVal == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.ORDER_DEVICE);
                }
                else
                {
                    ProcessOperationSuccess();
                }

            }
            catch (Exception exc)
            {
                ProcessOperationException(result, exc);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return retVal;
        }
        #endregion Order Device

        #region Kds Order Device
        /// <summary>
        /// Lists the KDS order device parameter rows within the hierarchy mapped from revCtrID,
        /// each wrapped as a DbKdsOrderDevice.
        /// </summary>
        public List<DbKdsOrderDevice> ReadKdsOrderDeviceList(
            int revCtrID)
        {
            if (ReadKdsOrderDeviceListInterceptor != null)
            {
                return ReadKdsOrderDeviceListInterceptor(revCtrID);
            }

            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbKdsOrderDevice;
            result.Function = "ReadKdsOrderDeviceList";
            DataStoreFilter whereFields = new DataStoreFilter();
            // As in ReadOrderDeviceList, the filter and quoted fields are empty, so the hierarchy
            // alone selects the rows.
            List<string> FieldsToQuote = new List<string>();
            var revCtrIDKey = revCtrID;
            result.Arguments.Add("revCtrID", revCtrIDKey);
            var hierStrucId = RevCtrID_To_HierStrucID(revCtrID);
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbKdsOrderDevice> retList = null;
            try
            {
                retList = new List<DbKdsOrderDevice>();
                BinaryDataSet bdsData = null;
                if (_LiveDatabaseReads)
                {
                    // The table read is KDS_ORDER_DEVICE_PARAMETERS, not ORDER_DEVICE, so these
                    // objects come from a different table than the plain order device list.
                    bdsData = m_DbDataStore.ReadRecordsDirect("KDS_ORDER_DEVICE_PARAMETERS", hierStrucId, whereFields, FieldsToQuote);

                } 
                else
                {
                    bdsData = m_DbDataStore.ReadRecords("KDS_ORDER_DEVICE_PARAMETERS", hierStrucId, whereFields, FieldsToQuote);
                } 

                if (bdsData == null)
                {
                    bdsData = m_DbDataStore.EmptyBDS("KDS_ORDER_DEVICE_PARAMETERS");
                }
                for (int i = 0; i < bdsData.Rows; i++)
                {
                    KDS_ORDER_DEVICE_PARAMETERS rawRecord = new KDS_ORDER_DEVICE_PARAMETERS(bdsData, i);
                    // Objects are keyed by KdsOrderDeviceParamsID, the key of the parameters row,
                    // not by an order device ID.
                    retList.Add(DbKdsOrderDeviceFactory.Create(this, rawRecord.KdsOrderDeviceParamsID, rawRecord));
                }
                ProcessOperationSuccess();

            }
            catch (Exception exc)
            {
                // An exception is passed to ProcessOperationException, and the partly filled list
                // is still returned.
                ProcessOperationException(result, exc);
            }
            finally
            {
                // Closes the result after the list is built or the exception is handled.
                ProcessOperationComplete(result);
            }
            return retList;
        }
        #endregion Kds Order Device
    }
}
