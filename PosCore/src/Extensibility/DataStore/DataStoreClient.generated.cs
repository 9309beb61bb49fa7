namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient
    {

        /// <summary>
        /// <para>The ReadAllMajorGroups function is used to read all Major Groups that are defined for your system.
        /// All retrieved Major Group objects will be returned as a C# List of type DbMajorGroup.</para>
        /// <para>This function does not take or return any parameters, and is intended to be used into a iteration
        /// structure such as a for or a "foreach" in C#.</para>
        /// </summary>
        /// <example language="cs">
        /// <code>
        /// List&lt;DbMajorGroup&gt; majorGroups = DataStoreClient.ReadAllMajorGroups();
        /// foreach(DbMajorGroup majorgroup in majorGroups)
        /// {
        ///     //Iterate through each major group and perform whatever action need be performed
        /// }
        /// </code>
        /// </example>
        /// <returns>A collection of Major Group records</returns>
        public System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMajorGroup> ReadAllMajorGroups()
        {
            // A hook, when set, replaces the whole read: no result is allocated, nothing is
            // logged, and none of the ProcessOperation calls run. The hook's return value goes to
            // the caller as it is.
            if (ReadAllMajorGroupsInterceptor != null) return ReadAllMajorGroupsInterceptor();
            // The result object collects the record type, function name and arguments. The same
            // instance is passed to the logging, failure, exception and completion calls, so set
            // these fields before any of them run.
            DataStoreResult dsResults = AllocateResult();
            dsResults.DbRecordType = DbRecordType.DbMajorGroup;
            dsResults.Function = "ReadAllMajorGroups";

            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            System.Collections.Generic.List<string> includedChildrenFacetNames = new System.Collections.Generic.List<string>();
            // The property hierarchy structure ID is captured once here. Both the live and the
            // cached branch then read under the same scope.
            long hierStrucID = m_PropertyHierStrucID;

            // The literal is never empty, so the ObjectNumber facet is always requested for each
            // record.
            if ("ObjectNumber".Length > 0)
                includedChildrenFacetNames.Add("ObjectNumber");

            // Logging happens before the try block, so only the store read below is covered by the
            // exception and completion handling.
            if (m_AccessorLoggingLevel > 0) LogAccessor(dsResults);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMajorGroup> responseObj = null;
            try
            {
                // The list is created inside the try. If a row or factory call throws partway
                // through, the caller gets the records added up to that point rather than null.
                // With no rows, the caller gets an empty list, never null.
                responseObj = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMajorGroup>();

                Elmetor.EGatewayHandlerCommon.BinaryDataSet binData = null;

                // When live reads are on, the Direct overload is used and the cached store is
                // bypassed. Otherwise the cached store answers.
                if (_LiveDatabaseReads == true)
                {
                    binData = m_DbDataStore.ReadRecordsDirect(
                        "MAJOR_GROUP",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                else
                {
                    binData = m_DbDataStore.ReadRecords(
                        "MAJOR_GROUP",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                // A null data set is replaced by an empty one of the same type. The Rows loop
                // below then runs zero times instead of dereferencing null.
                if (binData == null) binData = m_DbDataStore.EmptyBDS("MAJOR_GROUP");

                for (int iRow = 0; iRow < binData.Rows; iRow++)
                {
                    // Each raw record wraps one row index of the shared binary data set.
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.MAJOR_GROUP rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.MAJOR_GROUP(binData, iRow);
                    // The factory gets the key read from the row itself, not any value supplied by
                    // the caller.
                    responseObj.Add(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbMajorGroupFactory.Create(this, rawRecord.MajGrpID, rawRecord));
                }

                // A read-all counts as a success even when no rows come back. Only an exception
                // marks it as failed.
                ProcessOperationSuccess();
            }
            catch (System.Exception ex)
            {
                ProcessOperationException(dsResults, ex);
            }
            finally
            {
                // Completion runs on every path after the try: success, exception, or, in the
                // single-record reads, not-found.
                ProcessOperationComplete(dsResults);
            }
            return responseObj;
        }


        /// <summary>
        /// The ReadFamilyGroupByID function is used to read a specific Family Group
        /// using the internal record ID, which looks something like "100000123".  (If you are looking for a record by
        /// a number that you see on the UI screens, you should use "ReadXXXXXXByNum" instead.)
        /// This requires a DbFamilyGroup.Id record id to be specified.  If properly retrieved, the object will be returned as a C#
        /// class of type DbFamilyGroup.
        /// </summary>
        /// <example language="cs">
        /// <code>
        /// DbFamilyGroup familyGroup =
        ///        DataStoreClient.ReadFamilyGroupByID(familyGroupID);
        /// </code>
        /// </example>
        /// <param name="famGrpID">ID of the specific Family Group object you wish to retrieve.</param>
        /// <returns>The Family Group record corresponding to specified parameter famGrpID.</returns>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbFamilyGroup ReadFamilyGroupByID(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.FamGrpID famGrpID)
        {
            // A hook, when set, takes the typed ID and returns its result directly. The store is
            // not read and nothing is logged or recorded.
            if (ReadFamilyGroupByIDInterceptor != null) return ReadFamilyGroupByIDInterceptor(famGrpID);
            DataStoreResult dsResults = AllocateResult();
            dsResults.DbRecordType = DbRecordType.DbFamilyGroup;
            dsResults.Function = "ReadFamilyGroupByID";

            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            System.Collections.Generic.List<string> includedChildrenFacetNames = new System.Collections.Generic.List<string>();

            // The ID is logged widened to long but filtered as a 32-bit integer. The store
            // therefore compares against the Int32 value of the key.
            dsResults.Arguments.Add("famGrpID", (long)famGrpID);
            filter.Add("FamGrpID", System.TypeCode.Int32, (int)famGrpID);

            if (m_AccessorLoggingLevel > 0) LogAccessor(dsResults);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbFamilyGroup responseObj = null;
            try
            {
                // This read by ID passes neither the hierarchy structure ID nor any child facet
                // names, unlike the read by number. The lookup is by the filter alone.
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binData = null;

                if (_LiveDatabaseReads == true)
                {
                    binData = m_DbDataStore.ReadOneRecordDirect(
                        "FAMILY_GROUP",
                        filter);
                }
                else
                {
                    binData = m_DbDataStore.ReadOneRecord(
                        "FAMILY_GROUP",
                        filter);
                }
                // A null data set is replaced by an empty one, so a missing record takes the
                // not-found path below instead of throwing.
                if (binData == null) binData = m_DbDataStore.EmptyBDS("FAMILY_GROUP");
                // Only the first row is used. If the filter matched more than one row, the rest
                // are ignored.
                if (binData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.FAMILY_GROUP rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.FAMILY_GROUP(binData, 0);
                    // The record is built with the ID read back from the row, not the argument
                    // passed in.
                    responseObj = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbFamilyGroupFactory.Create(this, rawRecord.FamGrpID, rawRecord);
                }
                // When no row matched, the method returns null and records ObjectNotFound. Callers
                // must check for null rather than catch an exception.
                if (responseObj == null)
                {
                    ProcessOperationFailure(dsResults, DataStoreStatus.ObjectNotFound, null, RawFileType.FAMILY_GROUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (System.Exception ex)
            {
                // After an exception, responseObj is still null unless the factory had already
                // returned. The exception is recorded and not rethrown.
                ProcessOperationException(dsResults, ex);
            }
            finally
            {
                ProcessOperationComplete(dsResults);
            }
            return responseObj;
        }


        /// <summary>
        /// The ReadFamilyGroupByNum function is used to read a specific Family Group
        /// using the number that you see on UI screens when you are performing configuration.
        /// This requires a DbFamilyGroup.ObjectNumber number to be specified.  If properly retrieved, the object will be returned as a C#
        /// class of type DbFamilyGroup.
        /// </summary>
        /// <example language="cs">
        /// <code>
        /// DbFamilyGroup familyGroup =
        ///        DataStoreClient.ReadFamilyGroupByNum(familyGroupNumber);
        /// </code>
        /// </example>
        /// <param name="objectNumber">Number of the specific Family Group object you wish to retrieve.</param>
        /// <returns>The Family Group record corresponding to specified parameter objectNumber.</returns>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbFamilyGroup ReadFamilyGroupByNum(System.Int32 objectNumber)
        {
            // A hook, when set, takes the configured number and returns its result directly. The
            // store is not read and nothing is logged or recorded.
            if (ReadFamilyGroupByNumInterceptor != null) return ReadFamilyGroupByNumInterceptor(objectNumber);
            DataStoreResult dsResults = AllocateResult();
            dsResults.DbRecordType = DbRecordType.DbFamilyGroup;
            dsResults.Function = "ReadFamilyGroupByNum";

            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            System.Collections.Generic.List<string> includedChildrenFacetNames = new System.Collections.Generic.List<string>();
            // The number is logged as given, an Int32, without widening.
            dsResults.Arguments.Add("objectNumber", objectNumber);

            // Matches on the configured object number shown in configuration screens, not the
            // internal record ID.
            filter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
            // Unlike the read by ID, this lookup is scoped by the property hierarchy structure ID.
            // The same number can then resolve to different records under different scopes.
            long hierStrucID = m_PropertyHierStrucID;

            // The literal is never empty, so the ObjectNumber facet is always requested with the
            // record.
            if ("ObjectNumber".Length > 0)
                includedChildrenFacetNames.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0) LogAccessor(dsResults);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbFamilyGroup responseObj = null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binData = null;

                if (_LiveDatabaseReads == true)
                {
                    binData = m_DbDataStore.ReadOneRecordDirect(
                        "FAMILY_GROUP",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                else
                {
                    binData = m_DbDataStore.ReadOneRecord(
                        "FAMILY_GROUP",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                // A null data set becomes an empty one, so no match leads to the not-found path
                // and a null return.
                if (binData == null) binData = m_DbDataStore.EmptyBDS("FAMILY_GROUP");
                // Only row 0 is read. Any further rows that share the number in this scope are
                // ignored.
                if (binData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.FAMILY_GROUP rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.FAMILY_GROUP(binData, 0);
                    responseObj = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbFamilyGroupFactory.Create(this, rawRecord.FamGrpID, rawRecord);
                }
                // Not-found is recorded as ObjectNotFound and the caller receives null.
                if (responseObj == null)
                {
                    ProcessOperationFailure(dsResults, DataStoreStatus.ObjectNotFound, null, RawFileType.FAMILY_GROUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (System.Exception ex)
            {
                ProcessOperationException(dsResults, ex);
            }
            finally
            {
                ProcessOperationComplete(dsResults);
            }
            return responseObj;
        }


        /// <summary>
        /// <para>The ReadAllFamilyGroups function is used to read all Family Groups that are defined for your system.
        /// All retrieved Family Group objects will be returned as a C# List of type DbFamilyGroup.</para>
        /// <para>This function does not take or return any parameters, and is intended to be used into a iteration
        /// structure such as a for or a "foreach" in C#.</para>
        /// </summary>
        /// <example language="cs">
        /// <code>
        /// List&lt;DbFamilyGroup&gt; familyGroups = DataStoreClient.ReadAllFamilyGroups();
        /// foreach(DbFamilyGroup familygroup in familyGroups)
        /// {
        ///     //Iterate through each family group and perform whatever action need be performed
        /// }
        /// </code>
        /// </example>
        /// <returns>A collection of Family Group records</returns>
        public System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbFamilyGroup> ReadAllFamilyGroups()
        {
            // A hook, when set, returns its list directly, and nothing below runs.
            if (ReadAllFamilyGroupsInterceptor != null) return ReadAllFamilyGroupsInterceptor();
            DataStoreResult dsResults = AllocateResult();
            dsResults.DbRecordType = DbRecordType.DbFamilyGroup;
            dsResults.Function = "ReadAllFamilyGroups";

            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            System.Collections.Generic.List<string> includedChildrenFacetNames = new System.Collections.Generic.List<string>();
            // Every family group is read under this hierarchy structure ID. The empty filter adds
            // no further restriction.
            long hierStrucID = m_PropertyHierStrucID;

            if ("ObjectNumber".Length > 0)
                includedChildrenFacetNames.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0) LogAccessor(dsResults);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbFamilyGroup> responseObj = null;
            try
            {
                // The list is created inside the try. An exception mid-loop leaves the rows read
                // so far in it, and that list is what is returned.
                responseObj = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbFamilyGroup>();

                Elmetor.EGatewayHandlerCommon.BinaryDataSet binData = null;

                if (_LiveDatabaseReads == true)
                {
                    binData = m_DbDataStore.ReadRecordsDirect(
                        "FAMILY_GROUP",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                else
                {
                    binData = m_DbDataStore.ReadRecords(
                        "FAMILY_GROUP",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                // A null data set becomes an empty one, giving an empty list rather than null.
                if (binData == null) binData = m_DbDataStore.EmptyBDS("FAMILY_GROUP");
                for (int iRow = 0; iRow < binData.Rows; iRow++)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.FAMILY_GROUP rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.FAMILY_GROUP(binData, iRow);
                    responseObj.Add(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbFamilyGroupFactory.Create(this, rawRecord.FamGrpID, rawRecord));
                }
                // Success is recorded even for zero rows.
                ProcessOperationSuccess();
            }
            catch (System.Exception ex)
            {
                ProcessOperationException(dsResults, ex);
            }
            finally
            {
                ProcessOperationComplete(dsResults);
            }
            return responseObj;
        }


        /// <summary>
        /// <para>Reads All Netvupoint Config records</para>
        /// </summary>
        /// <returns>All Netvupoint Config Records</returns>
        public System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbNetvupointConfig> ReadAllNetvupointConfig()
        {
            // A hook, when set, returns its list directly, and nothing below runs.
            if (ReadAllNetvupointConfigInterceptor != null) return ReadAllNetvupointConfigInterceptor();
            DataStoreResult dsResults = AllocateResult();
            dsResults.DbRecordType = DbRecordType.DbNetvupointConfig;
            dsResults.Function = "ReadAllNetvupointConfig";

            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            System.Collections.Generic.List<string> includedChildrenFacetNames = new System.Collections.Generic.List<string>();
            long hierStrucID = m_PropertyHierStrucID;

            // The literal here is empty, so no child facet names are added. The read passes an
            // empty facet list.
            if ("".Length > 0)
                includedChildrenFacetNames.Add("");

            if (m_AccessorLoggingLevel > 0) LogAccessor(dsResults);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbNetvupointConfig> responseObj = null;
            try
            {
                // The list is created inside the try. A failure partway through returns the
                // records added so far, and no rows gives an empty list.
                responseObj = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbNetvupointConfig>();

                Elmetor.EGatewayHandlerCommon.BinaryDataSet binData = null;

                if (_LiveDatabaseReads == true)
                {
                    binData = m_DbDataStore.ReadRecordsDirect(
                        "NETVUPOINT_CONFIG",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                else
                {
                    binData = m_DbDataStore.ReadRecords(
                        "NETVUPOINT_CONFIG",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                // A null data set becomes an empty one, so the loop runs zero times.
                if (binData == null) binData = m_DbDataStore.EmptyBDS("NETVUPOINT_CONFIG");
                for (int iRow = 0; iRow < binData.Rows; iRow++)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.NETVUPOINT_CONFIG rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.NETVUPOINT_CONFIG(binData, iRow);
                    // The factory receives the config ID read from each row.
                    responseObj.Add(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbNetvupointConfigFactory.Create(this, rawRecord.NetvupointConfigId, rawRecord));
                }
                ProcessOperationSuccess();
            }
            catch (System.Exception ex)
            {
                ProcessOperationException(dsResults, ex);
            }
            finally
            {
                ProcessOperationComplete(dsResults);
            }
            return responseObj;
        }


        /// <summary>
        /// The ReadReportGroupByID function is used to read a specific Report Group
        /// using the internal record ID, which looks something like "100000123".  (If you are looking for a record by
        /// a number that you see on the UI screens, you should use "ReadXXXXXXByNum" instead.)
        /// This requires a DbReportGroup.Id record id to be specified.  If properly retrieved, the object will be returned as a C#
        /// class of type DbReportGroup.
        /// </summary>
        /// <example language="cs">
        /// <code>
        /// DbReportGroup reportGroup =
        ///        DataStoreClient.ReadReportGroupByID(reportGroupID);
        /// </code>
        /// </example>
        /// <param name="rptGrpID">ID of the specific Report Group object you wish to retrieve.</param>
        /// <returns>The Report Group record corresponding to specified parameter rptGrpID.</returns>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbReportGroup ReadReportGroupByID(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.RptGrpID rptGrpID)
        {
            // A hook, when set, takes the typed ID and returns its result directly. The store is
            // not read and nothing is logged or recorded.
            if (ReadReportGroupByIDInterceptor != null) return ReadReportGroupByIDInterceptor(rptGrpID);
            DataStoreResult dsResults = AllocateResult();
            dsResults.DbRecordType = DbRecordType.DbReportGroup;
            dsResults.Function = "ReadReportGroupByID";

            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            System.Collections.Generic.List<string> includedChildrenFacetNames = new System.Collections.Generic.List<string>();

            // The ID is logged as long but compared in the filter as Int32.
            dsResults.Arguments.Add("rptGrpID", (long)rptGrpID);
            filter.Add("RptGrpID", System.TypeCode.Int32, (int)rptGrpID);

            if (m_AccessorLoggingLevel > 0) LogAccessor(dsResults);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbReportGroup responseObj = null;
            try
            {
                // This read by ID passes no hierarchy structure ID or facet names. Only the filter
                // narrows the read.
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binData = null;

                if (_LiveDatabaseReads == true)
                {
                    binData = m_DbDataStore.ReadOneRecordDirect(
                        "REPORT_GROUP",
                        filter);
                }
                else
                {
                    binData = m_DbDataStore.ReadOneRecord(
                        "REPORT_GROUP",
                        filter);
                }
                // A null data set becomes an empty one, so a missing record reaches the not-found
                // path.
                if (binData == null) binData = m_DbDataStore.EmptyBDS("REPORT_GROUP");
                // Only the first matching row is turned into a record.
                if (binData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.REPORT_GROUP rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.REPORT_GROUP(binData, 0);
                    responseObj = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbReportGroupFactory.Create(this, rawRecord.RptGrpID, rawRecord);
                }
                // No match returns null and records ObjectNotFound.
                if (responseObj == null)
                {
                    ProcessOperationFailure(dsResults, DataStoreStatus.ObjectNotFound, null, RawFileType.REPORT_GROUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (System.Exception ex)
            {
                ProcessOperationException(dsResults, ex);
            }
            finally
            {
                ProcessOperationComplete(dsResults);
            }
            return responseObj;
        }


        /// <summary>
        /// The ReadReportGroupByNum function is used to read a specific Report Group
        /// using the number that you see on UI screens when you are performing configuration.
        /// This requires a DbReportGroup.ObjectNumber number to be specified.  If properly retrieved, the object will be returned as a C#
        /// class of type DbReportGroup.
        /// </summary>
        /// <example language="cs">
        /// <code>
        /// DbReportGroup reportGroup =
        ///        DataStoreClient.ReadReportGroupByNum(reportGroupNumber);
        /// </code>
        /// </example>
        /// <param name="objectNumber">Number of the specific Report Group object you wish to retrieve.</param>
        /// <returns>The Report Group record corresponding to specified parameter objectNumber.</returns>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbReportGroup ReadReportGroupByNum(System.Int32 objectNumber)
        {
            // A hook, when set, takes the number and returns its result directly. The store is not
            // read and nothing is logged or recorded.
            if (ReadReportGroupByNumInterceptor != null) return ReadReportGroupByNumInterceptor(objectNumber);
            DataStoreResult dsResults = AllocateResult();
            dsResults.DbRecordType = DbRecordType.DbReportGroup;
            dsResults.Function = "ReadReportGroupByNum";

            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            System.Collections.Generic.List<string> includedChildrenFacetNames = new System.Collections.Generic.List<string>();
            dsResults.Arguments.Add("objectNumber", objectNumber);

            // Matches on the configured object number, not the internal record ID.
            filter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
            // The lookup is scoped by the property hierarchy structure ID, as in the other reads
            // by number.
            long hierStrucID = m_PropertyHierStrucID;

            if ("ObjectNumber".Length > 0)
                includedChildrenFacetNames.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0) LogAccessor(dsResults);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbReportGroup responseObj = null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binData = null;

                if (_LiveDatabaseReads == true)
                {
                    binData = m_DbDataStore.ReadOneRecordDirect(
                        "REPORT_GROUP",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                else
                {
                    binData = m_DbDataStore.ReadOneRecord(
                        "REPORT_GROUP",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                // A null data set becomes an empty one, giving the not-found path below.
                if (binData == null) binData = m_DbDataStore.EmptyBDS("REPORT_GROUP");
                // Only row 0 is used. Other rows with the same number in this scope are ignored.
                if (binData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.REPORT_GROUP rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.REPORT_GROUP(binData, 0);
                    responseObj = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbReportGroupFactory.Create(this, rawRecord.RptGrpID, rawRecord);
                }
                // No match returns null and records ObjectNotFound.
                if (responseObj == null)
                {
                    ProcessOperationFailure(dsResults, DataStoreStatus.ObjectNotFound, null, RawFileType.REPORT_GROUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (System.Exception ex)
            {
                ProcessOperationException(dsResults, ex);
            }
            finally
            {
                ProcessOperationComplete(dsResults);
            }
            return responseObj;
        }


        /// <summary>
        /// The ReadRevenueCenterGroupByID function is used to read a specific Revenue Center Group
        /// using the internal record ID, which looks something like "100000123".  (If you are looking for a record by
        /// a number that you see on the UI screens, you should use "ReadXXXXXXByNum" instead.)
        /// This requires a DbRevenueCenterGroup.Id record id to be specified.  If properly retrieved, the object will be returned as a C#
        /// class of type DbRevenueCenterGroup.
        /// </summary>
        /// <example language="cs">
        /// <code>
        /// DbRevenueCenterGroup revenueCenterGroup =
        ///        DataStoreClient.ReadRevenueCenterGroupByID(revenueCenterGroupID);
        /// </code>
        /// </example>
        /// <param name="rvcGroupID">ID of the specific Revenue Center Group object you wish to retrieve.</param>
        /// <returns>The Revenue Center Group record corresponding to specified parameter rvcGroupID.</returns>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbRevenueCenterGroup ReadRevenueCenterGroupByID(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.RvcGroupID rvcGroupID)
        {
            // A hook, when set, takes the typed ID and returns its result directly. The store is
            // not read and nothing is logged or recorded.
            if (ReadRevenueCenterGroupByIDInterceptor != null) return ReadRevenueCenterGroupByIDInterceptor(rvcGroupID);
            DataStoreResult dsResults = AllocateResult();
            dsResults.DbRecordType = DbRecordType.DbRevenueCenterGroup;
            dsResults.Function = "ReadRevenueCenterGroupByID";

            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            System.Collections.Generic.List<string> includedChildrenFacetNames = new System.Collections.Generic.List<string>();

            // The ID is logged as long and compared in the filter as Int32.
            dsResults.Arguments.Add("rvcGroupID", (long)rvcGroupID);
            filter.Add("RvcGroupID", System.TypeCode.Int32, (int)rvcGroupID);

            if (m_AccessorLoggingLevel > 0) LogAccessor(dsResults);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbRevenueCenterGroup responseObj = null;
            try
            {
                // This read by ID passes no hierarchy structure ID or facet names.
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binData = null;

                if (_LiveDatabaseReads == true)
                {
                    binData = m_DbDataStore.ReadOneRecordDirect(
                        "REVENUE_CENTER_GROUP",
                        filter);
                }
                else
                {
                    binData = m_DbDataStore.ReadOneRecord(
                        "REVENUE_CENTER_GROUP",
                        filter);
                }
                // A null data set becomes an empty one, so a missing group leads to the not-found
                // path.
                if (binData == null) binData = m_DbDataStore.EmptyBDS("REVENUE_CENTER_GROUP");
                // Only the first matching row is used.
                if (binData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.REVENUE_CENTER_GROUP rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.REVENUE_CENTER_GROUP(binData, 0);
                    responseObj = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbRevenueCenterGroupFactory.Create(this, rawRecord.RvcGroupID, rawRecord);
                }
                // No match returns null and records ObjectNotFound.
                if (responseObj == null)
                {
                    ProcessOperationFailure(dsResults, DataStoreStatus.ObjectNotFound, null, RawFileType.REVENUE_CENTER_GROUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (System.Exception ex)
            {
                ProcessOperationException(dsResults, ex);
            }
            finally
            {
                ProcessOperationComplete(dsResults);
            }
            return responseObj;
        }


        /// <summary>
        /// The ReadRevenueCenterGroupByNum function is used to read a specific Revenue Center Group
        /// using the number that you see on UI screens when you are performing configuration.
        /// This requires a DbRevenueCenterGroup.ObjectNumber number to be specified.  If properly retrieved, the object will be returned as a C#
        /// class of type DbRevenueCenterGroup.
        /// </summary>
        /// <example language="cs">
        /// <code>
        /// DbRevenueCenterGroup revenueCenterGroup =
        ///        DataStoreClient.ReadRevenueCenterGroupByNum(revenueCenterGroupNumber);
        /// </code>
        /// </example>
        /// <param name="objectNumber">Number of the specific Revenue Center Group object you wish to retrieve.</param>
        /// <returns>The Revenue Center Group record corresponding to specified parameter objectNumber.</returns>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbRevenueCenterGroup ReadRevenueCenterGroupByNum(System.Int32 objectNumber)
        {
            // A hook, when set, takes the number and returns its result directly. The store is not
            // read and nothing is logged or recorded.
            if (ReadRevenueCenterGroupByNumInterceptor != null) return ReadRevenueCenterGroupByNumInterceptor(objectNumber);
            DataStoreResult dsResults = AllocateResult();
            dsResults.DbRecordType = DbRecordType.DbRevenueCenterGroup;
            dsResults.Function = "ReadRevenueCenterGroupByNum";

            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            System.Collections.Generic.List<string> includedChildrenFacetNames = new System.Collections.Generic.List<string>();
            dsResults.Arguments.Add("objectNumber", objectNumber);

            // Matches on the configured object number, not the internal record ID.
            filter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
            // The lookup is scoped by the property hierarchy structure ID.
            long hierStrucID = m_PropertyHierStrucID;

            if ("ObjectNumber".Length > 0)
                includedChildrenFacetNames.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0) LogAccessor(dsResults);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbRevenueCenterGroup responseObj = null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binData = null;

                if (_LiveDatabaseReads == true)
                {
                    binData = m_DbDataStore.ReadOneRecordDirect(
                        "REVENUE_CENTER_GROUP",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                else
                {
                    binData = m_DbDataStore.ReadOneRecord(
                        "REVENUE_CENTER_GROUP",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                // A null data set becomes an empty one, giving the not-found path below.
                if (binData == null) binData = m_DbDataStore.EmptyBDS("REVENUE_CENTER_GROUP");
                // Only row 0 is used. Further rows with the same number are ignored.
                if (binData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.REVENUE_CENTER_GROUP rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.REVENUE_CENTER_GROUP(binData, 0);
                    responseObj = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbRevenueCenterGroupFactory.Create(this, rawRecord.RvcGroupID, rawRecord);
                }
                // No match returns null and records ObjectNotFound.
                if (responseObj == null)
                {
                    ProcessOperationFailure(dsResults, DataStoreStatus.ObjectNotFound, null, RawFileType.REVENUE_CENTER_GROUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (System.Exception ex)
            {
                ProcessOperationException(dsResults, ex);
            }
            finally
            {
                ProcessOperationComplete(dsResults);
            }
            return responseObj;
        }


        /// <summary>
        /// The ReadJobCodeByID function is used to read a specific Job Code
        /// using the internal record ID, which looks something like "100000123".  (If you are looking for a record by
        /// a number that you see on the UI screens, you should use "ReadXXXXXXByNum" instead.)
        /// This requires a DbJobCode.Id record id to be specified.  If properly retrieved, the object will be returned as a C#
        /// class of type DbJobCode.
        /// </summary>
        /// <example language="cs">
        /// <code>
        /// DbJobCode jobCode =
        ///        DataStoreClient.ReadJobCodeByID(jobCodeID);
        /// </code>
        /// </example>
        /// <param name="jobCodeID">ID of the specific Job Code object you wish to retrieve.</param>
        /// <returns>The Job Code record corresponding to specified parameter jobCodeID.</returns>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbJobCode ReadJobCodeByID(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.JobCodeID jobCodeID)
        {
            // A hook, when set, takes the typed ID and returns its result directly. The store is
            // not read and nothing is logged or recorded.
            if (ReadJobCodeByIDInterceptor != null) return ReadJobCodeByIDInterceptor(jobCodeID);
            DataStoreResult dsResults = AllocateResult();
            dsResults.DbRecordType = DbRecordType.DbJobCode;
            dsResults.Function = "ReadJobCodeByID";

            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            System.Collections.Generic.List<string> includedChildrenFacetNames = new System.Collections.Generic.List<string>();

            // The ID is logged as long and compared in the filter as Int32.
            dsResults.Arguments.Add("jobCodeID", (long)jobCodeID);
            filter.Add("JobCodeID", System.TypeCode.Int32, (int)jobCodeID);

            if (m_AccessorLoggingLevel > 0) LogAccessor(dsResults);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbJobCode responseObj = null;
            try
            {
                // This read by ID passes no hierarchy structure ID or facet names.
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binData = null;

                if (_LiveDatabaseReads == true)
                {
                    binData = m_DbDataStore.ReadOneRecordDirect(
                        "JOB_CODE",
                        filter);
                }
                else
                {
                    binData = m_DbDataStore.ReadOneRecord(
                        "JOB_CODE",
                        filter);
                }
                // A null data set becomes an empty one, so a missing job code reaches the
                // not-found path.
                if (binData == null) binData = m_DbDataStore.EmptyBDS("JOB_CODE");
                // Only the first matching row is used.
                if (binData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.JOB_CODE rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.JOB_CODE(binData, 0);
                    responseObj = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbJobCodeFactory.Create(this, rawRecord.JobCodeID, rawRecord);
                }
                // No match returns null and records ObjectNotFound.
                if (responseObj == null)
                {
                    ProcessOperationFailure(dsResults, DataStoreStatus.ObjectNotFound, null, RawFileType.JOB_CODE);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (System.Exception ex)
            {
                ProcessOperationException(dsResults, ex);
            }
            finally
            {
                ProcessOperationComplete(dsResults);
            }
            return responseObj;
        }


        /// <summary>
        /// The ReadJobCodeByNum function is used to read a specific Job Code
        /// using the number that you see on UI screens when you are performing configuration.
        /// This requires a DbJobCode.ObjectNumber number to be specified.  If properly retrieved, the object will be returned as a C#
        /// class of type DbJobCode.
        /// </summary>
        /// <example language="cs">
        /// <code>
        /// DbJobCode jobCode =
        ///        DataStoreClient.ReadJobCodeByNum(jobCodeNumber);
        /// </code>
        /// </example>
        /// <param name="objectNumber">Number of the specific Job Code object you wish to retrieve.</param>
        /// <returns>The Job Code record corresponding to specified parameter objectNumber.</returns>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbJobCode ReadJobCodeByNum(System.Int32 objectNumber)
        {
            // A hook, when set, takes the number and returns its result directly. The store is not
            // read and nothing is logged or recorded.
            if (ReadJobCodeByNumInterceptor != null) return ReadJobCodeByNumInterceptor(objectNumber);
            DataStoreResult dsResults = AllocateResult();
            dsResults.DbRecordType = DbRecordType.DbJobCode;
            dsResults.Function = "ReadJobCodeByNum";

            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            System.Collections.Generic.List<string> includedChildrenFacetNames = new System.Collections.Generic.List<string>();
            dsResults.Arguments.Add("objectNumber", objectNumber);

            // Matches on the configured object number, not the internal record ID.
            filter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);
            // The lookup is scoped by the property hierarchy structure ID.
            long hierStrucID = m_PropertyHierStrucID;

            if ("ObjectNumber".Length > 0)
                includedChildrenFacetNames.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0) LogAccessor(dsResults);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbJobCode responseObj = null;
            try
            {
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binData = null;

                if (_LiveDatabaseReads == true)
                {
                    binData = m_DbDataStore.ReadOneRecordDirect(
                        "JOB_CODE",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                else
                {
                    binData = m_DbDataStore.ReadOneRecord(
                        "JOB_CODE",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                // A null data set becomes an empty one, giving the not-found path below.
                if (binData == null) binData = m_DbDataStore.EmptyBDS("JOB_CODE");
                // Only row 0 is used. Further rows with the same number are ignored.
                if (binData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.JOB_CODE rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.JOB_CODE(binData, 0);
                    responseObj = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbJobCodeFactory.Create(this, rawRecord.JobCodeID, rawRecord);
                }
                // No match returns null and records ObjectNotFound.
                if (responseObj == null)
                {
                    ProcessOperationFailure(dsResults, DataStoreStatus.ObjectNotFound, null, RawFileType.JOB_CODE);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (System.Exception ex)
            {
                ProcessOperationException(dsResults, ex);
            }
            finally
            {
                ProcessOperationComplete(dsResults);
            }
            return responseObj;
        }


        /// <summary>
        /// <para>The ReadAllJobCodes function is used to read all Job Codes that are defined for your system.
        /// All retrieved Job Code objects will be returned as a C# List of type DbJobCode.</para>
        /// <para>This function does not take or return any parameters, and is intended to be used into a iteration
        /// structure such as a for or a "foreach" in C#.</para>
        /// </summary>
        /// <example language="cs">
        /// <code>
        /// List&lt;DbJobCode&gt; jobCodes = DataStoreClient.ReadAllJobCodes();
        /// foreach(DbJobCode jobcode in jobCodes)
        /// {
        ///     //Iterate through each job code and perform whatever action need be performed
        /// }
        /// </code>
        /// </example>
        /// <returns>A collection of Job Code records</returns>
        public System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbJobCode> ReadAllJobCodes()
        {
            // A hook, when set, returns its list directly, and nothing below runs.
            if (ReadAllJobCodesInterceptor != null) return ReadAllJobCodesInterceptor();
            DataStoreResult dsResults = AllocateResult();
            dsResults.DbRecordType = DbRecordType.DbJobCode;
            dsResults.Function = "ReadAllJobCodes";

            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            System.Collections.Generic.List<string> includedChildrenFacetNames = new System.Collections.Generic.List<string>();
            // Every job code is read under this hierarchy structure ID. The filter is empty.
            long hierStrucID = m_PropertyHierStrucID;

            if ("ObjectNumber".Length > 0)
                includedChildrenFacetNames.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0) LogAccessor(dsResults);
            System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbJobCode> responseObj = null;
            try
            {
                // The list is created inside the try. A failure mid-loop returns the job codes
                // added so far, and no rows gives an empty list.
                responseObj = new System.Collections.Generic.List<Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbJobCode>();

                Elmetor.EGatewayHandlerCommon.BinaryDataSet binData = null;

                if (_LiveDatabaseReads == true)
                {
                    binData = m_DbDataStore.ReadRecordsDirect(
                        "JOB_CODE",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                else
                {
                    binData = m_DbDataStore.ReadRecords(
                        "JOB_CODE",
                        hierStrucID,
                        filter,
                        includedChildrenFacetNames);
                }
                // A null data set becomes an empty one, so the loop runs zero times.
                if (binData == null) binData = m_DbDataStore.EmptyBDS("JOB_CODE");
                for (int iRow = 0; iRow < binData.Rows; iRow++)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.JOB_CODE rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.JOB_CODE(binData, iRow);
                    responseObj.Add(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbJobCodeFactory.Create(this, rawRecord.JobCodeID, rawRecord));
                }
                // Success is recorded even when no job codes are found.
                ProcessOperationSuccess();
            }
            catch (System.Exception ex)
            {
                ProcessOperationException(dsResults, ex);
            }
            finally
            {
                ProcessOperationComplete(dsResults);
            }
            return responseObj;
        }


        /// <summary>
        /// The ReadHelpScreenByID function is used to read a specific Help Screen
        /// using the internal record ID, which looks something like "100000123".  (If you are looking for a record by
        /// a number that you see on the UI screens, you should use "ReadXXXXXXByNum" instead.)
        /// This requires a DbHelpScreen.Id record id to be specified.  If properly retrieved, the object will be returned as a C#
        /// class of type DbHelpScreen.
        /// </summary>
        /// <example language="cs">
        /// <code>
        /// DbHelpScreen helpScreen =
        ///        DataStoreClient.ReadHelpScreenByID(helpScreenID);
        /// </code>
        /// </example>
        /// <param name="hlpScrnID">ID of the specific Help Screen object you wish to retrieve.</param>
        /// <returns>The Help Screen record corresponding to specified parameter hlpScrnID.</returns>
        public Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbHelpScreen ReadHelpScreenByID(Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey.HlpScrnID hlpScrnID)
        {
            // A hook, when set, takes the typed ID and returns its result directly. The store is
            // not read and nothing is logged or recorded.
            if (ReadHelpScreenByIDInterceptor != null) return ReadHelpScreenByIDInterceptor(hlpScrnID);
            DataStoreResult dsResults = AllocateResult();
            dsResults.DbRecordType = DbRecordType.DbHelpScreen;
            dsResults.Function = "ReadHelpScreenByID";

            Elmetor.DataStore.DataStoreFilter filter = new Elmetor.DataStore.DataStoreFilter();
            System.Collections.Generic.List<string> includedChildrenFacetNames = new System.Collections.Generic.List<string>();

            // The ID is logged as long and compared in the filter as Int32.
            dsResults.Arguments.Add("hlpScrnID", (long)hlpScrnID);
            filter.Add("HlpScrnID", System.TypeCode.Int32, (int)hlpScrnID);

            if (m_AccessorLoggingLevel > 0) LogAccessor(dsResults);
            Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbHelpScreen responseObj = null;
            try
            {
                // This read by ID passes no hierarchy structure ID or facet names.
                Elmetor.EGatewayHandlerCommon.BinaryDataSet binData = null;

                if (_LiveDatabaseReads == true)
                {
                    binData = m_DbDataStore.ReadOneRecordDirect(
                        "HELP_SCREEN",
                        filter);
                }
                else
                {
                    binData = m_DbDataStore.ReadOneRecord(
                        "HELP_SCREEN",
                        filter);
                }
                // A null data set becomes an empty one, so a missing help screen reaches the
                // not-found path.
                if (binData == null) binData = m_DbDataStore.EmptyBDS("HELP_SCREEN");
                // Only the first matching row is used.
                if (binData.Rows > 0)
                {
                    Elmetor.PosCore.Extensibility.DataStore.RawRecords.HELP_SCREEN rawRecord = new Elmetor.PosCore.Extensibility.DataStore.RawRecords.HELP_SCREEN(binData, 0);
                    responseObj = Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbHelpScreenFactory.Create(this, rawRecord.HlpScrnID, rawRecord);
                }
                // No match returns null and records ObjectNotFound.
                if (responseObj == null)
                {
                    ProcessOperationFailure(dsResults, DataStoreStatus.ObjectNotFound, null, RawFileType.HELP_SCREEN);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (System.Exception ex)
            {
                // The exception is recorded and not rethrown, so the caller sees null.
                ProcessOperationException(dsResults, ex);
            }
            finally
            {
                ProcessOperationComplete(dsResults);
            }
            return responseObj;
        }

    }
}
