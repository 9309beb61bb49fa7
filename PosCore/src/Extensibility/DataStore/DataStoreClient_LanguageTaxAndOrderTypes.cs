/*
 * Reads language, tax, order type, order method, tax class and major group configuration from
 * m_DbDataStore and wraps each raw row in a Db object built by the matching factory. Every method
 * follows the same sequence. If an interceptor delegate is set, it returns that delegate's value
 * and does nothing else. Otherwise it allocates a DataStoreResult, tags it with the record type,
 * function name and arguments, and logs it when m_AccessorLoggingLevel is above zero. It then
 * reads through the Direct or plain store call depending on _LiveDatabaseReads, builds objects
 * from the rows, and reports success, not-found or exception before ProcessOperationComplete runs
 * in a finally block.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
    using System;
    using System.Collections.Generic;
    using Elmetor.PosCore.Extensibility;
    using Elmetor.DataStore;
    using Elmetor.EGatewayHandlerCommon;

    public partial class DataStoreClient
    {
        /// <summary>
        /// Returns the single language record whose LangID equals langID, or null when no row
        /// matches or the read throws.
        /// </summary>
        public DbLanguageInformation ReadLanguageInformationByID(DbKey.LangID langID)
        {
            // When the interceptor is set, its value is returned at once. No result is allocated,
            // nothing is logged, and ProcessOperationComplete is never reached for this call.
            if (this.ReadLanguageInformationByIDInterceptor != null)
            {
                return this.ReadLanguageInformationByIDInterceptor(langID);
            }
            // The result object carries the record type, function name and arguments into the
            // logging, failure, exception and completion calls below, so it is filled in before
            // any of them run.
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbLanguageInformation;
            result.Function = "ReadLanguageInformationByID";
            DataStoreFilter filter = new DataStoreFilter();
            new List<string>();
            // The key is recorded on the result as a long but filtered as Int32. For langID 7,
            // Arguments gets "langID" = 7L and the filter gets LangID = 7.
            result.Arguments.Add("langID", (long)(int)langID);
            filter.Add("LangID", TypeCode.Int32, (int)langID);
            // Logging happens before the read, so the logged result already holds its Function and
            // Arguments but no outcome yet.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbLanguageInformation information = null;
            try
            {
                BinaryDataSet set = null;
                // _LiveDatabaseReads picks the Direct variant of the store read. Both variants
                // take the same table name and filter, and the rest of the method treats their
                // results alike.
                if (_LiveDatabaseReads)
                {
                    set = this.m_DbDataStore.ReadOneRecordDirect("LANGUAGE_INFORMATION", filter);
                }
                else
                {
                    set = this.m_DbDataStore.ReadOneRecord("LANGUAGE_INFORMATION", filter);
                }
                // A null data set is replaced with an empty one for the same table. The Rows test
                // below then sees zero rows and takes the not-found path, instead of throwing a
                // NullReferenceException that would end up in ProcessOperationException.
                if (set == null)
                {
                    set = this.m_DbDataStore.EmptyBDS("LANGUAGE_INFORMATION");
                }
                // Only row 0 is used. If the store returns more than one row for the filter, the
                // extra rows are ignored.
                if (set.Rows > 0)
                {
                    LANGUAGE_INFORMATION record = new LANGUAGE_INFORMATION(set, 0);
                    // The factory is keyed by the LangID read back from the row, not by the langID
                    // argument.
                    information = DbLanguageInformationFactory.Create(this, record.LangID, record);
                }
                // A missing row counts as a failure with DataStoreStatus.ObjectNotFound and
                // RawFileType.LANGUAGE_INFORMATION. In that case the caller still receives null
                // rather than an exception.
                if (information == null)
                {
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.LANGUAGE_INFORMATION);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                // Exceptions from the read, the row wrapper or the factory are passed to
                // ProcessOperationException and not rethrown, so the caller gets whatever was
                // assigned before the throw, here null.
                ProcessOperationException(result, exception);
            }
            finally
            {
                // Runs on the success, not-found and exception paths alike, but never on the
                // interceptor path.
                ProcessOperationComplete(result);
            }
            return information;
        }

        /// <summary>
        /// Reads every LANGUAGE_PROPERTY row under m_PropertyHierStrucID and returns one
        /// DbLanguageProperty per row, in the order the store returns them.
        /// </summary>
        public List<DbLanguageProperty> ReadLanguageProperty()
        {
            if (this.ReadLanguagePropertyInterceptor != null)
            {
                return this.ReadLanguagePropertyInterceptor();
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbLanguageProperty;
            result.Function = "ReadLanguageProperty";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> strings = new List<string>();
            // The hierarchy id is taken from the m_PropertyHierStrucID field and not from the
            // Property_HierStrucID() call that ReadTaxParameter uses.
            long hierStrucID = this.m_PropertyHierStrucID;
            if (("").Length > 0)
            {
                strings.Add("");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbLanguageProperty> list = null;
            try
            {
                // The list is created inside the try. An exception thrown partway through the loop
                // therefore returns the rows added so far. An exception before this line leaves
                // the return value null.
                list = new List<DbLanguageProperty>();
                BinaryDataSet set = null;
                if (_LiveDatabaseReads)
                {
                    set = this.m_DbDataStore.ReadRecordsDirect("LANGUAGE_PROPERTY", hierStrucID, filter, strings);
                }
                else
                {
                    set = this.m_DbDataStore.ReadRecords("LANGUAGE_PROPERTY", hierStrucID, filter, strings);
                }
                if (set == null)
                {
                    set = this.m_DbDataStore.EmptyBDS("LANGUAGE_PROPERTY");
                }
                // One factory call per row index. With three rows, indexes 0, 1 and 2 each become
                // a LANGUAGE_PROPERTY wrapper and then a DbLanguageProperty keyed by its
                // LangPropertyID.
                for (int i = 0; i < set.Rows; i++)
                {
                    LANGUAGE_PROPERTY record = new LANGUAGE_PROPERTY(set, i);
                    list.Add(DbLanguagePropertyFactory.Create(this, record.LangPropertyID, record));
                }
                // Success is reported even when no rows came back. List reads never raise
                // ObjectNotFound, so an empty list is a normal result.
                ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                ProcessOperationException(result, exception);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Null only when the interceptor returns null or the list was never created. An empty
            // read still gives an empty list.
            return list;
        }

        /// <summary>
        /// Returns every TAX row under the property hierarchy as DbTax objects keyed by TaxID,
        /// using the same read, wrap and report sequence as ReadLanguageProperty.
        /// </summary>
        public List<DbTax> ReadTaxRecords()
        {
            if (this.ReadTaxRecordsInterceptor != null)
            {
                return this.ReadTaxRecordsInterceptor();
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTax;
            result.Function = "ReadTaxRecords";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> strings = new List<string>();
            long hierStrucID = this.m_PropertyHierStrucID;
            // "TaxIndex" is the only entry placed in the string list that goes to the store
            // together with the hierarchy id and the empty filter.
            if ("TaxIndex".Length > 0)
            {
                strings.Add("TaxIndex");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbTax> list = null;
            try
            {
                // As in the other list reads, the list exists before the store call, so a failure
                // during the loop returns a partly filled list.
                list = new List<DbTax>();
                BinaryDataSet set = null;
                if (_LiveDatabaseReads)
                {
                    set = this.m_DbDataStore.ReadRecordsDirect("TAX", hierStrucID, filter, strings);
                }
                else
                {
                    set = this.m_DbDataStore.ReadRecords("TAX", hierStrucID, filter, strings);
                }
                if (set == null)
                {
                    set = this.m_DbDataStore.EmptyBDS("TAX");
                }
                for (int i = 0; i < set.Rows; i++)
                {
                    // Each TAX wrapper reads row i of the shared data set, and the factory
                    // receives the record together with this client.
                    TAX record = new TAX(set, i);
                    list.Add(DbTaxFactory.Create(this, record.TaxID, record));
                }
                ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                ProcessOperationException(result, exception);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Not-found is never reported here. Zero tax rows give an empty list and a success
            // outcome.
            return list;
        }

        /// <summary>
        /// Returns all breakpoint rows for one tax. The only filter is TaxID; no hierarchy id or
        /// string list is passed to the store.
        /// </summary>
        public List<DbTaxBreakpoint> ReadTaxBreakpoints(DbKey.TaxID taxID)
        {
            if (this.ReadTaxBreakpointsInterceptor != null)
            {
                return this.ReadTaxBreakpointsInterceptor(taxID);
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTaxBreakpoint;
            result.Function = "ReadTaxBreakpoints";
            DataStoreFilter filter = new DataStoreFilter();
            new List<string>();
            // The taxID is logged as a long and filtered as an Int32 through the same double cast
            // used by the other key-based reads.
            result.Arguments.Add("taxID", (long)(int)taxID);
            filter.Add("TaxID", TypeCode.Int32, (int)taxID);
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbTaxBreakpoint> list = null;
            try
            {
                list = new List<DbTaxBreakpoint>();
                BinaryDataSet set = null;
                if (_LiveDatabaseReads)
                {
                    // This is the two-argument store overload, table name plus filter, unlike the
                    // property-scoped list reads that also pass a hierarchy id and a string list.
                    set = this.m_DbDataStore.ReadRecordsDirect("TAX_BREAKPOINT", filter);
                }
                else
                {
                    set = this.m_DbDataStore.ReadRecords("TAX_BREAKPOINT", filter);
                }
                if (set == null)
                {
                    set = this.m_DbDataStore.EmptyBDS("TAX_BREAKPOINT");
                }
                // A tax with no breakpoint rows yields an empty list and still reports success.
                for (int i = 0; i < set.Rows; i++)
                {
                    TAX_BREAKPOINT record = new TAX_BREAKPOINT(set, i);
                    // Each object is keyed by its own TaxBrkPtID, so breakpoints of the same tax
                    // stay distinct.
                    list.Add(DbTaxBreakpointFactory.Create(this, record.TaxBrkPtID, record));
                }
                ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                ProcessOperationException(result, exception);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return list;
        }

        /// <summary>
        /// Builds the tax parameters object directly from the property hierarchy id. No table is
        /// read in this method, and the factory receives a null record.
        /// </summary>
        public DbTaxParameters ReadTaxParameter()
        {
            if (this.ReadTaxParameterInterceptor != null)
            {
                return this.ReadTaxParameterInterceptor();
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTaxParameters;
            result.Function = "ReadTaxParameter";
            // The filter and string list here are created and dropped. No store read follows, so
            // they do not affect the result.
            new DataStoreFilter();
            new List<string>();
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbTaxParameters parameters = null;
            try
            {
                // Property_HierStrucID() is called inside the try, so an exception it throws is
                // routed to ProcessOperationException and the method returns null.
                long hierStrucID = Property_HierStrucID();
                // The factory is given this client and the hierarchy id as its key, with null in
                // the record position. Any loading of parameter values therefore happens outside
                // the code shown here.
                parameters = DbTaxParametersFactory.Create(this, hierStrucID, null);
                // There is no not-found branch. Any return from the factory, including null, is
                // reported as a success.
                ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                ProcessOperationException(result, exception);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return parameters;
        }

        /// <summary>
        /// Returns every ORDER_TYPE row under m_PropertyHierStrucID with "OrdTypeIndex" in the
        /// string list. Its body matches ReadAllOrderType except for the interceptor and the
        /// Function name recorded on the result.
        /// </summary>
        public List<DbOrderType> ReadOrderTypes()
        {
            if (this.ReadOrderTypesInterceptor != null)
            {
                return this.ReadOrderTypesInterceptor();
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbOrderType;
            result.Function = "ReadOrderTypes";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> strings = new List<string>();
            long hierStrucID = this.m_PropertyHierStrucID;
            // The string list passed to the store contains only "OrdTypeIndex".
            if ("OrdTypeIndex".Length > 0)
            {
                strings.Add("OrdTypeIndex");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbOrderType> list = null;
            try
            {
                list = new List<DbOrderType>();
                BinaryDataSet set = null;
                if (_LiveDatabaseReads)
                {
                    set = this.m_DbDataStore.ReadRecordsDirect("ORDER_TYPE", hierStrucID, filter, strings);
                }
                else
                {
                    set = this.m_DbDataStore.ReadRecords("ORDER_TYPE", hierStrucID, filter, strings);
                }
                if (set == null)
                {
                    set = this.m_DbDataStore.EmptyBDS("ORDER_TYPE");
                }
                for (int i = 0; i < set.Rows; i++)
                {
                    ORDER_TYPE record = new ORDER_TYPE(set, i);
                    // Objects are keyed by the OrdTypeID of each row.
                    list.Add(DbOrderTypeFactory.Create(this, record.OrdTypeID, record));
                }
                ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                ProcessOperationException(result, exception);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return list;
        }

        /// <summary>
        /// Looks up a single order type by OrdTypeID, using the table-and-filter overload with no
        /// hierarchy id, so the match is not limited to the property hierarchy.
        /// </summary>
        public DbOrderType ReadOrderTypeByID(DbKey.OrdTypeID ordTypeID)
        {
            if (this.ReadOrderTypeByIDInterceptor != null)
            {
                return this.ReadOrderTypeByIDInterceptor(ordTypeID);
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbOrderType;
            result.Function = "ReadOrderTypeByID";
            DataStoreFilter filter = new DataStoreFilter();
            new List<string>();
            // For ordTypeID 4 the result records "ordTypeID" = 4L and the filter matches OrdTypeID
            // = 4 as Int32.
            result.Arguments.Add("ordTypeID", (long)(int)ordTypeID);
            filter.Add("OrdTypeID", TypeCode.Int32, (int)ordTypeID);
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbOrderType type = null;
            try
            {
                BinaryDataSet set = null;
                if (_LiveDatabaseReads)
                {
                    set = this.m_DbDataStore.ReadOneRecordDirect("ORDER_TYPE", filter);
                }
                else
                {
                    set = this.m_DbDataStore.ReadOneRecord("ORDER_TYPE", filter);
                }
                if (set == null)
                {
                    set = this.m_DbDataStore.EmptyBDS("ORDER_TYPE");
                }
                // Only the first returned row is wrapped. Zero rows leave type null for the
                // not-found check below.
                if (set.Rows > 0)
                {
                    ORDER_TYPE record = new ORDER_TYPE(set, 0);
                    type = DbOrderTypeFactory.Create(this, record.OrdTypeID, record);
                }
                if (type == null)
                {
                    // Not-found is tagged with RawFileType.ORDER_TYPE, the same raw file type that
                    // matches the table read above.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.ORDER_TYPE);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                ProcessOperationException(result, exception);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Null on not-found or exception, otherwise the order type built from row 0.
            return type;
        }

        /// <summary>
        /// Same read as ReadOrderTypes, including table, hierarchy id, string list and factory, but
        /// it checks ReadAllOrderTypeInterceptor and records "ReadAllOrderType" as the function
        /// name.
        /// </summary>
        public List<DbOrderType> ReadAllOrderType()
        {
            if (this.ReadAllOrderTypeInterceptor != null)
            {
                return this.ReadAllOrderTypeInterceptor();
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbOrderType;
            result.Function = "ReadAllOrderType";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> strings = new List<string>();
            long hierStrucID = this.m_PropertyHierStrucID;
            if ("OrdTypeIndex".Length > 0)
            {
                strings.Add("OrdTypeIndex");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbOrderType> list = null;
            try
            {
                list = new List<DbOrderType>();
                BinaryDataSet set = null;
                if (_LiveDatabaseReads)
                {
                    set = this.m_DbDataStore.ReadRecordsDirect("ORDER_TYPE", hierStrucID, filter, strings);
                }
                else
                {
                    set = this.m_DbDataStore.ReadRecords("ORDER_TYPE", hierStrucID, filter, strings);
                }
                if (set == null)
                {
                    set = this.m_DbDataStore.EmptyBDS("ORDER_TYPE");
                }
                for (int i = 0; i < set.Rows; i++)
                {
                    ORDER_TYPE record = new ORDER_TYPE(set, i);
                    list.Add(DbOrderTypeFactory.Create(this, record.OrdTypeID, record));
                }
                ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                ProcessOperationException(result, exception);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return list;
        }

        /// <summary>
        /// Finds the order method setting whose ObjectNumber equals OrderMethodObjNum within the
        /// hierarchy that belongs to revCtrID, and returns null when there is none.
        /// </summary>
        public DbOrderMethod ReadOrderMethodByNum(int revCtrID, int OrderMethodObjNum)
        {
            if (this.ReadOrderMethodByNumInterceptor != null)
            {
                return this.ReadOrderMethodByNumInterceptor(revCtrID, OrderMethodObjNum);
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbOrderMethod;
            result.Function = "ReadOrderMethodByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> strings = new List<string>();
            // Both int arguments are stored as they are, without the long cast used for the typed
            // keys in the ID-based reads.
            result.Arguments.Add("revCtrID", revCtrID);
            result.Arguments.Add("OrderMethodObjNum", OrderMethodObjNum);
            // Only the object number goes into the filter. revCtrID narrows the search through the
            // hierarchy id below, not through a filter column.
            filter.Add("ObjectNumber", TypeCode.Int32, OrderMethodObjNum);
            // The hierarchy id is derived from revCtrID, unlike the tax class and major group
            // lookups, which use m_PropertyHierStrucID. Two revenue-center ids that map to
            // different hierarchy ids can give different results for the same object number.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
            {
                strings.Add("ObjectNumber");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbOrderMethod method = null;
            try
            {
                BinaryDataSet set = null;
                if (_LiveDatabaseReads)
                {
                    // This is the four-argument single-record overload. It takes the hierarchy id
                    // and the string list holding "ObjectNumber" in addition to the filter.
                    set = this.m_DbDataStore.ReadOneRecordDirect("DTO_ORDER_METHOD_SETTING", hierStrucID, filter, strings);
                }
                else
                {
                    set = this.m_DbDataStore.ReadOneRecord("DTO_ORDER_METHOD_SETTING", hierStrucID, filter, strings);
                }
                if (set == null)
                {
                    set = this.m_DbDataStore.EmptyBDS("DTO_ORDER_METHOD_SETTING");
                }
                // Only row 0 is used, so if several settings share the object number within the
                // hierarchy, the first returned wins.
                if (set.Rows > 0)
                {
                    DTO_ORDER_METHOD_SETTING record = new DTO_ORDER_METHOD_SETTING(set, 0);
                    // The returned object is keyed by OrderMethodSettingID, not by the object
                    // number that was searched for.
                    method = DbOrderMethodFactory.Create(this, record.OrderMethodSettingID, record);
                }
                if (method == null)
                {
                    // A missing setting is reported with RawFileType.DTO_ORDER_METHOD_SETTING and
                    // results in null.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.DTO_ORDER_METHOD_SETTING);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                ProcessOperationException(result, exception);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return method;
        }

        /// <summary>
        /// Returns all order method settings within the hierarchy derived from revCtrID. The filter
        /// stays empty, so every row in that hierarchy is included.
        /// </summary>
        public List<DbOrderMethod> ReadAllOrderMethods(int revCtrID)
        {
            if (this.ReadAllOrderMethodsInterceptor != null)
            {
                return this.ReadAllOrderMethodsInterceptor(revCtrID);
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbOrderMethod;
            result.Function = "ReadAllOrderMethods";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> strings = new List<string>();
            result.Arguments.Add("revCtrID", revCtrID);
            // An id that maps to a hierarchy with no settings simply yields an empty list reported
            // as success.
            long hierStrucID = RevCtrID_To_HierStrucID(revCtrID);
            if ("ObjectNumber".Length > 0)
            {
                strings.Add("ObjectNumber");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            List<DbOrderMethod> list = null;
            try
            {
                list = new List<DbOrderMethod>();
                BinaryDataSet set = null;
                if (_LiveDatabaseReads)
                {
                    // Shares the table name, overload and string list with ReadOrderMethodByNum.
                    // The only difference in the read is the absence of an ObjectNumber filter.
                    set = this.m_DbDataStore.ReadRecordsDirect("DTO_ORDER_METHOD_SETTING", hierStrucID, filter, strings);
                }
                else
                {
                    set = this.m_DbDataStore.ReadRecords("DTO_ORDER_METHOD_SETTING", hierStrucID, filter, strings);
                }
                if (set == null)
                {
                    set = this.m_DbDataStore.EmptyBDS("DTO_ORDER_METHOD_SETTING");
                }
                for (int i = 0; i < set.Rows; i++)
                {
                    DTO_ORDER_METHOD_SETTING record = new DTO_ORDER_METHOD_SETTING(set, i);
                    // Each setting is keyed by its OrderMethodSettingID, as in the single-record
                    // lookup.
                    list.Add(DbOrderMethodFactory.Create(this, record.OrderMethodSettingID, record));
                }
                ProcessOperationSuccess();
            }
            catch (Exception exception)
            {
                ProcessOperationException(result, exception);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // Holds the settings added before any exception, or all of them when the loop
            // completes.
            return list;
        }

        /// <summary>
        /// Looks up a tax class by TaxClassID using the filter-only single-record read, so no
        /// hierarchy id limits the match.
        /// </summary>
        public DbTaxClass ReadTaxClassByID(DbKey.TaxClassID taxClassID)
        {
            if (this.ReadTaxClassByIDInterceptor != null)
            {
                return this.ReadTaxClassByIDInterceptor(taxClassID);
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTaxClass;
            result.Function = "ReadTaxClassByID";
            DataStoreFilter filter = new DataStoreFilter();
            new List<string>();
            // The typed key is logged as a long and filtered as an Int32. For taxClassID 12 the
            // filter matches TaxClassID = 12.
            result.Arguments.Add("taxClassID", (long)(int)taxClassID);
            filter.Add("TaxClassID", TypeCode.Int32, (int)taxClassID);
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbTaxClass taxClass = null;
            try
            {
                BinaryDataSet set = null;
                if (_LiveDatabaseReads)
                {
                    // Same Direct or plain choice as the other reads. A null return is replaced by
                    // an empty TAX_CLASS set just below.
                    set = this.m_DbDataStore.ReadOneRecordDirect("TAX_CLASS", filter);
                }
                else
                {
                    set = this.m_DbDataStore.ReadOneRecord("TAX_CLASS", filter);
                }
                if (set == null)
                {
                    set = this.m_DbDataStore.EmptyBDS("TAX_CLASS");
                }
                if (set.Rows > 0)
                {
                    TAX_CLASS record = new TAX_CLASS(set, 0);
                    // The factory key comes from the row's TaxClassID, which matches the filter
                    // value when a row is found.
                    taxClass = DbTaxClassFactory.Create(this, record.TaxClassID, record);
                }
                if (taxClass == null)
                {
                    // Not-found is reported against RawFileType.TAX_CLASS, and the method returns
                    // null.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.TAX_CLASS);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                ProcessOperationException(result, exception);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return taxClass;
        }

        /// <summary>
        /// Looks up a tax class by object number within m_PropertyHierStrucID instead of by ID. A
        /// match yields the same kind of DbTaxClass as ReadTaxClassByID.
        /// </summary>
        public DbTaxClass ReadTaxClassByNum(int objectNumber)
        {
            if (this.ReadTaxClassByNumInterceptor != null)
            {
                return this.ReadTaxClassByNumInterceptor(objectNumber);
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbTaxClass;
            result.Function = "ReadTaxClassByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> strings = new List<string>();
            result.Arguments.Add("objectNumber", objectNumber);
            // The object number is filtered as Int32 and recorded as an int argument. The
            // hierarchy id taken on the next line scopes the match.
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            long hierStrucID = this.m_PropertyHierStrucID;
            if ("ObjectNumber".Length > 0)
            {
                strings.Add("ObjectNumber");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbTaxClass taxClass = null;
            try
            {
                BinaryDataSet set = null;
                if (_LiveDatabaseReads)
                {
                    // Uses the hierarchy-aware overload with "ObjectNumber" in the string list,
                    // unlike ReadTaxClassByID, which passes only the filter.
                    set = this.m_DbDataStore.ReadOneRecordDirect("TAX_CLASS", hierStrucID, filter, strings);
                }
                else
                {
                    set = this.m_DbDataStore.ReadOneRecord("TAX_CLASS", hierStrucID, filter, strings);
                }
                if (set == null)
                {
                    set = this.m_DbDataStore.EmptyBDS("TAX_CLASS");
                }
                if (set.Rows > 0)
                {
                    TAX_CLASS record = new TAX_CLASS(set, 0);
                    // The object is still keyed by TaxClassID from the row, so both lookups key
                    // the same class identically.
                    taxClass = DbTaxClassFactory.Create(this, record.TaxClassID, record);
                }
                if (taxClass == null)
                {
                    // A missing object number reports ObjectNotFound for RawFileType.TAX_CLASS,
                    // and the caller gets null.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.TAX_CLASS);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                ProcessOperationException(result, exception);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return taxClass;
        }

        /// <summary>
        /// Looks up a major group by MajGrpID through the filter-only single-record read, following
        /// the same pattern as ReadTaxClassByID.
        /// </summary>
        public DbMajorGroup ReadMajorGroupByID(DbKey.MajGrpID majGrpID)
        {
            if (this.ReadMajorGroupByIDInterceptor != null)
            {
                return this.ReadMajorGroupByIDInterceptor(majGrpID);
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbMajorGroup;
            result.Function = "ReadMajorGroupByID";
            DataStoreFilter filter = new DataStoreFilter();
            new List<string>();
            // For majGrpID 2 the result records "majGrpID" = 2L and the filter matches MajGrpID =
            // 2 as Int32.
            result.Arguments.Add("majGrpID", (long)(int)majGrpID);
            filter.Add("MajGrpID", TypeCode.Int32, (int)majGrpID);
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbMajorGroup group = null;
            try
            {
                BinaryDataSet set = null;
                if (_LiveDatabaseReads)
                {
                    // No hierarchy id is passed, so the match is on MajGrpID alone.
                    set = this.m_DbDataStore.ReadOneRecordDirect("MAJOR_GROUP", filter);
                }
                else
                {
                    set = this.m_DbDataStore.ReadOneRecord("MAJOR_GROUP", filter);
                }
                if (set == null)
                {
                    set = this.m_DbDataStore.EmptyBDS("MAJOR_GROUP");
                }
                if (set.Rows > 0)
                {
                    MAJOR_GROUP record = new MAJOR_GROUP(set, 0);
                    group = DbMajorGroupFactory.Create(this, record.MajGrpID, record);
                }
                if (group == null)
                {
                    // Not-found is reported for RawFileType.MAJOR_GROUP and leaves group null.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.MAJOR_GROUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                ProcessOperationException(result, exception);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            return group;
        }

        /// <summary>
        /// Looks up a major group by object number within m_PropertyHierStrucID and returns null
        /// when none matches or the read throws.
        /// </summary>
        public DbMajorGroup ReadMajorGroupByNum(int objectNumber)
        {
            if (this.ReadMajorGroupByNumInterceptor != null)
            {
                return this.ReadMajorGroupByNumInterceptor(objectNumber);
            }
            DataStoreResult result = AllocateResult();
            result.DbRecordType = DbRecordType.DbMajorGroup;
            result.Function = "ReadMajorGroupByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> strings = new List<string>();
            result.Arguments.Add("objectNumber", objectNumber);
            // The object number is the only filter column. The hierarchy id set just below limits
            // which major groups are searched.
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            long hierStrucID = this.m_PropertyHierStrucID;
            if ("ObjectNumber".Length > 0)
            {
                strings.Add("ObjectNumber");
            }
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(result);
            }
            DbMajorGroup group = null;
            try
            {
                BinaryDataSet set = null;
                if (_LiveDatabaseReads)
                {
                    // Uses the hierarchy-aware single-record overload with "ObjectNumber" in the
                    // string list, as ReadTaxClassByNum does.
                    set = this.m_DbDataStore.ReadOneRecordDirect("MAJOR_GROUP", hierStrucID, filter, strings);
                }
                else
                {
                    set = this.m_DbDataStore.ReadOneRecord("MAJOR_GROUP", hierStrucID, filter, strings);
                }
                if (set == null)
                {
                    set = this.m_DbDataStore.EmptyBDS("MAJOR_GROUP");
                }
                if (set.Rows > 0)
                {
                    MAJOR_GROUP record = new MAJOR_GROUP(set, 0);
                    // Row 0 becomes the result, keyed by its MajGrpID, so it matches what
                    // ReadMajorGroupByID builds for the same group.
                    group = DbMajorGroupFactory.Create(this, record.MajGrpID, record);
                }
                if (group == null)
                {
                    // A missing object number is reported as ObjectNotFound for
                    // RawFileType.MAJOR_GROUP.
                    ProcessOperationFailure(result, DataStoreStatus.ObjectNotFound, null, RawFileType.MAJOR_GROUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception exception)
            {
                ProcessOperationException(result, exception);
            }
            finally
            {
                ProcessOperationComplete(result);
            }
            // The outcome has already been reported through the result by this point, so callers
            // only need to check the returned value for null.
            return group;
        }
    }
}
