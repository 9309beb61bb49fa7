/*
 * Reads configuration records from the data store and wraps them in Db* record objects: help
 * screens, revenue-center touchscreen links, workstations, workstation configuration, tender
 * media, period instances and discounts. Every public read first checks its own interceptor
 * delegate and, if one is set, returns that delegate's answer with no store access. Otherwise it
 * allocates a DataStoreResult, records the function name and arguments, and builds a
 * DataStoreFilter. It optionally logs the call, then reads through m_DbDataStore, using the Direct
 * variant when _LiveDatabaseReads is set. Raw rows are turned into records by the matching
 * factory, and the outcome is reported through the ProcessOperation* calls, with
 * ProcessOperationComplete always last.
 */
using Elmetor.Common;
using Elmetor.DataStore;
using Elmetor.EGatewayClient.Base;
using Elmetor.EGatewayClient.Base.Interface;
using Elmetor.EGatewayClient.Base.Security;
using Elmetor.EGatewayData.Base.Struc;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.BusinessLogic;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    public partial class DataStoreClient 
    {
        /// <summary>
        /// Returns the help screen whose ObjectNumber equals objectNumber within the property
        /// hierarchy, or null when no row matches or the read throws.
        /// </summary>
        public DbHelpScreen ReadHelpScreenByNum(int
            objectNumber)
        {
            // When an interceptor is installed it fully replaces the method. No result is
            // allocated, nothing is logged and no success or failure is reported.
            if (this.ReadHelpScreenByNumInterceptor != null)
            {
                return this.ReadHelpScreenByNumInterceptor(objectNumber);
            }

            // The result object carries the record type, function name and arguments, so logging
            // and the status calls can describe this call.
            DataStoreResult dsr = AllocateResult();
            dsr.DbRecordType = DbRecordType.DbHelpScreen;
            dsr.Function = "ReadHelpScreenByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> customAttributes = new List<string>();

            // The number is stored twice. The Arguments entry is for logging and reporting only,
            // and the filter entry is what narrows the store read. For example, objectNumber 7
            // becomes the argument "objectNumber"=7 and the Int32 filter ObjectNumber=7.
            dsr.Arguments.Add("objectNumber", objectNumber);
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            long hierarchyStructureId = m_PropertyHierStrucID;
            // The test is on a string literal of nonzero length, so "ObjectNumber" is always added
            // and always passed to the store as a custom attribute.
            if (("ObjectNumber").Length > 0)
            {
                customAttributes.Add("ObjectNumber");
            }

            // Logging happens after the arguments are added, so a logged call shows the number
            // that was searched for.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dsr);
            }

            // result starts as null so that a read which throws, or finds no row, leaves the
            // method returning null.
            DbHelpScreen result = null;
            try
            {
                BinaryDataSet bds = null;
                // _LiveDatabaseReads only chooses which of the two store methods is called. The
                // arguments and the handling of the returned set are the same in both branches.
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadOneRecordDirect("HELP_SCREEN", hierarchyStructureId, filter, customAttributes);
                else
                    bds = m_DbDataStore.ReadOneRecord("HELP_SCREEN", hierarchyStructureId, filter, customAttributes);
                // A null set is replaced by an empty one for the same table. The Rows check below
                // can then treat "nothing returned" and "zero rows" alike, with no null test.
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("HELP_SCREEN");
                }
                // Only row 0 is turned into a record. Any further rows in the set are ignored by
                // this single-record read.
                if (bds.Rows > 0)
                {
                    HELP_SCREEN rawData = (new HELP_SCREEN(bds, 0));
                    // The factory receives this client, the key taken from the raw row and the raw
                    // row itself. The record is keyed by HlpScrnID, not by the object number it
                    // was found by.
                    result = DbHelpScreenFactory.Create(this, rawData.HlpScrnID, rawData);
                }
                // A missing row is reported as ObjectNotFound, tagged with the raw file type,
                // instead of as success with a null record.
                if (result == null)
                    ProcessOperationFailure(dsr, DataStoreStatus.ObjectNotFound, null, RawFileType.HELP_SCREEN);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                // Any exception from the read, the raw-row constructor or the factory ends up
                // here. If this call returns normally, the method returns null.
                ProcessOperationException(dsr, x);
            }
            finally
            {
                // The finally block runs on success, not-found and exception alike, so every call
                // that got past the interceptor check is completed exactly once.
                ProcessOperationComplete(dsr);
            }

            return result;
        }

        /// <summary>
        /// Returns every workstation/revenue-center touchscreen row in the property hierarchy as a
        /// list. The filter is left empty, so the rows are limited only by the hierarchy id.
        /// </summary>
        public List<DbRevCtrTouchscreen> ReadAllRevCtrTouchscreens()
        {
            if (this.ReadAllRevCtrTouchscreensInterceptor != null)
            {
                return this.ReadAllRevCtrTouchscreensInterceptor();
            }

            DataStoreResult dsr = AllocateResult();
            dsr.DbRecordType = DbRecordType.DbRevCtrTouchscreen;
            dsr.Function = "ReadAllRevCtrTouchscreens";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> customAttributes = new List<string>();

            // Reads that are not keyed by ID are scoped to the property through
            // m_PropertyHierStrucID. Methods that take a hierarchy or revenue center derive the id
            // differently.
            long hierarchyStructureId = m_PropertyHierStrucID;
            if (("").Length > 0)
            {
                customAttributes.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dsr);
            }

            // The list is created inside the try block. A read that finds nothing therefore
            // returns an empty list rather than null, and ProcessOperationFailure is never called
            // for it.
            List<DbRevCtrTouchscreen> result = null;
            try
            {
                result = new List<DbRevCtrTouchscreen>();
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadRecordsDirect("WORKSTATION_REV_CTR_TOUCHSCRN", hierarchyStructureId, filter, customAttributes);
                else
                    bds = m_DbDataStore.ReadRecords("WORKSTATION_REV_CTR_TOUCHSCRN", hierarchyStructureId, filter, customAttributes);
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("WORKSTATION_REV_CTR_TOUCHSCRN");
                }
                // Rows are converted in store order, one record per row. For example, a set with 3
                // rows gives a list of 3 records at indexes 0 to 2.
                for (int i = 0; i < bds.Rows; i++)
                {
                    WORKSTATION_REV_CTR_TOUCHSCRN rawData = (new WORKSTATION_REV_CTR_TOUCHSCRN(bds, i));
                    result.Add(DbRevCtrTouchscreenFactory.Create(this, rawData.WkstaRvcTouchscrnID, rawData));
                }
                // Success is reported even for zero rows, because an empty list is a valid answer
                // for a read-all call.
                ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(dsr, x);
            }
            finally
            {
                ProcessOperationComplete(dsr);
            }

            return result;
        }

        /// <summary>
        /// Looks up one workstation by its typed key. It uses the store overload that takes only a
        /// table and a filter, with no hierarchy id and no custom attributes.
        /// </summary>
        public DbWorkstation ReadWorkstationByID(WorkstationID
            workstationID)
        {
            if (this.ReadWorkstationByIDInterceptor != null)
            {
                return this.ReadWorkstationByIDInterceptor(workstationID);
            }

            DataStoreResult dsr = AllocateResult();
            dsr.DbRecordType = DbRecordType.DbWorkstation;
            dsr.Function = "ReadWorkstationByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> customAttributes = new List<string>();

            // The typed key is cast to its BaseDbKey<int> form and then to int, so both the logged
            // argument and the filter value are plain Int32 values.
            dsr.Arguments.Add("workstationID", (int)(BaseDbKey<int>)workstationID);
            filter.Add("WorkstationID", TypeCode.Int32, (int)(BaseDbKey<int>)workstationID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dsr);
            }

            DbWorkstation result = null;
            try
            {
                BinaryDataSet bds = null;
                // These overloads take no hierarchy id, so the ID lookup is not confined to
                // m_PropertyHierStrucID the way the by-number reads are.
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadOneRecordDirect("WORKSTATION", filter);
                else
                    bds = m_DbDataStore.ReadOneRecord("WORKSTATION", filter);
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("WORKSTATION");
                }
                if (bds.Rows > 0)
                {
                    WORKSTATION rawData = (new WORKSTATION(bds, 0));
                    // The record is keyed by the WorkstationID read back from the row, and not by
                    // the argument. On a match the two should be equal.
                    result = DbWorkstationFactory.Create(this, rawData.WorkstationID, rawData);
                }
                if (result == null)
                    ProcessOperationFailure(dsr, DataStoreStatus.ObjectNotFound, null, RawFileType.WORKSTATION);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(dsr, x);
            }
            finally
            {
                ProcessOperationComplete(dsr);
            }

            return result;
        }

        /// <summary>
        /// Finds a workstation by its object number within the property hierarchy. It returns null,
        /// after reporting ObjectNotFound, when there is no match.
        /// </summary>
        public DbWorkstation ReadWorkstationByNum(int
            objectNumber)
        {
            if (this.ReadWorkstationByNumInterceptor != null)
            {
                return this.ReadWorkstationByNumInterceptor(objectNumber);
            }

            DataStoreResult dsr = AllocateResult();
            dsr.DbRecordType = DbRecordType.DbWorkstation;
            dsr.Function = "ReadWorkstationByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> customAttributes = new List<string>();

            dsr.Arguments.Add("objectNumber", objectNumber);
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // The object number is only unique within a hierarchy, as the lookup shows. That is
            // why this read passes m_PropertyHierStrucID, while ReadWorkstationByID does not.
            long hierarchyStructureId = m_PropertyHierStrucID;
            if (("ObjectNumber").Length > 0)
            {
                customAttributes.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dsr);
            }

            DbWorkstation result = null;
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadOneRecordDirect("WORKSTATION", hierarchyStructureId, filter, customAttributes);
                else
                    bds = m_DbDataStore.ReadOneRecord("WORKSTATION", hierarchyStructureId, filter, customAttributes);
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("WORKSTATION");
                }
                if (bds.Rows > 0)
                {
                    WORKSTATION rawData = (new WORKSTATION(bds, 0));
                    // Even though the search was by number, the record returned is keyed by
                    // rawData.WorkstationID, so it matches what ReadWorkstationByID would give.
                    result = DbWorkstationFactory.Create(this, rawData.WorkstationID, rawData);
                }
                if (result == null)
                    ProcessOperationFailure(dsr, DataStoreStatus.ObjectNotFound, null, RawFileType.WORKSTATION);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(dsr, x);
            }
            finally
            {
                ProcessOperationComplete(dsr);
            }

            return result;
        }

        /// <summary>
        /// Returns every workstation in the property hierarchy with no filter conditions. No rows
        /// gives an empty list and a success report.
        /// </summary>
        public List<DbWorkstation> ReadAllWorkstations()
        {
            if (this.ReadAllWorkstationsInterceptor != null)
            {
                return this.ReadAllWorkstationsInterceptor();
            }

            DataStoreResult dsr = AllocateResult();
            dsr.DbRecordType = DbRecordType.DbWorkstation;
            dsr.Function = "ReadAllWorkstations";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> customAttributes = new List<string>();

            long hierarchyStructureId = m_PropertyHierStrucID;
            // The read-all call still passes "ObjectNumber" as a custom attribute, just as the
            // by-number reads do, although no ObjectNumber filter is added.
            if (("ObjectNumber").Length > 0)
            {
                customAttributes.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dsr);
            }

            List<DbWorkstation> result = null;
            try
            {
                result = new List<DbWorkstation>();
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadRecordsDirect("WORKSTATION", hierarchyStructureId, filter, customAttributes);
                else
                    bds = m_DbDataStore.ReadRecords("WORKSTATION", hierarchyStructureId, filter, customAttributes);
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("WORKSTATION");
                }
                // A failure partway through the loop leaves the rows converted so far in result.
                // If ProcessOperationException returns normally, that partial list is what the
                // caller receives.
                for (int i = 0; i < bds.Rows; i++)
                {
                    WORKSTATION rawData = (new WORKSTATION(bds, i));
                    result.Add(DbWorkstationFactory.Create(this, rawData.WorkstationID, rawData));
                }
                ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(dsr, x);
            }
            finally
            {
                ProcessOperationComplete(dsr);
            }

            return result;
        }

        /// <summary>
        /// Reads one WS_HEU_ALG_CONFIG row matched on three fields. It uses the caller's
        /// hierStrucID, not m_PropertyHierStrucID, to scope the store read.
        /// </summary>
        public DbWsHeuAlgConfig ReadPropertyWSConfig(long
            hierStrucID, long
            workstationID, string
            configName)
        {
            if (this.ReadPropertyWSConfigInterceptor != null)
            {
                return this.ReadPropertyWSConfigInterceptor(hierStrucID, workstationID, configName);
            }

            DataStoreResult dsr = AllocateResult();
            dsr.DbRecordType = DbRecordType.DbWsHeuAlgConfig;
            dsr.Function = "ReadPropertyWSConfig";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> customAttributes = new List<string>();

            // All three inputs are logged as arguments, and configName goes into the filter as a
            // String condition next to the two numeric ones.
            dsr.Arguments.Add("hierStrucID", hierStrucID);
            dsr.Arguments.Add("workstationID", workstationID);
            dsr.Arguments.Add("configName", configName);
            // The three filter entries are added in order and all of them are sent to the store
            // together. A row must match HierStrucID, WorkstationID and ConfigName to be returned.
            filter.Add("HierStrucID", TypeCode.Int32, hierStrucID);
            filter.Add("WorkstationID", TypeCode.Int32, workstationID);
            filter.Add("ConfigName", TypeCode.String, configName);
            if (("").Length > 0)
            {
                customAttributes.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dsr);
            }

            DbWsHeuAlgConfig result = null;
            try
            {
                BinaryDataSet bds = null;
                // hierStrucID is passed both as a filter value and as the hierarchy argument of
                // the read, so the same value scopes the read in two ways.
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadOneRecordDirect("WS_HEU_ALG_CONFIG", hierStrucID, filter, customAttributes);
                else
                    bds = m_DbDataStore.ReadOneRecord("WS_HEU_ALG_CONFIG", hierStrucID, filter, customAttributes);
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("WS_HEU_ALG_CONFIG");
                }
                if (bds.Rows > 0)
                {
                    WS_HEU_ALG_CONFIG rawData = (new WS_HEU_ALG_CONFIG(bds, 0));
                    // The record is keyed by ConfigID from the row, which is a field none of the
                    // three inputs supply.
                    result = DbWsHeuAlgConfigFactory.Create(this, rawData.ConfigID, rawData);
                }
                if (result == null)
                    ProcessOperationFailure(dsr, DataStoreStatus.ObjectNotFound, null, RawFileType.WS_HEU_ALG_CONFIG);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(dsr, x);
            }
            finally
            {
                ProcessOperationComplete(dsr);
            }

            return result;
        }

        /// <summary>
        /// Looks up tender media by typed key with the filter-only overload. It returns null and
        /// reports ObjectNotFound with RawFileType.TENDER_MEDIA when nothing matches.
        /// </summary>
        public DbTenderMedia ReadTenderMediaByID(TendMedID
            tendMedID)
        {
            if (this.ReadTenderMediaByIDInterceptor != null)
            {
                return this.ReadTenderMediaByIDInterceptor(tendMedID);
            }

            DataStoreResult dsr = AllocateResult();
            dsr.DbRecordType = DbRecordType.DbTenderMedia;
            dsr.Function = "ReadTenderMediaByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> customAttributes = new List<string>();

            // This uses the same BaseDbKey<int>-then-int cast as the workstation and discount ID
            // reads, so the filter gets an Int32 value.
            dsr.Arguments.Add("tendMedID", (int)(BaseDbKey<int>)tendMedID);
            filter.Add("TendMedID", TypeCode.Int32, (int)(BaseDbKey<int>)tendMedID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dsr);
            }

            DbTenderMedia result = null;
            try
            {
                BinaryDataSet bds = null;
                // No hierarchy id or custom attributes are given here, in contrast to
                // ReadTenderMediaByNum just below.
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadOneRecordDirect("TENDER_MEDIA", filter);
                else
                    bds = m_DbDataStore.ReadOneRecord("TENDER_MEDIA", filter);
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("TENDER_MEDIA");
                }
                if (bds.Rows > 0)
                {
                    TENDER_MEDIA rawData = (new TENDER_MEDIA(bds, 0));
                    // The record is built from the first returned row and keyed by its TendMedID.
                    result = DbTenderMediaFactory.Create(this, rawData.TendMedID, rawData);
                }
                if (result == null)
                    ProcessOperationFailure(dsr, DataStoreStatus.ObjectNotFound, null, RawFileType.TENDER_MEDIA);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(dsr, x);
            }
            finally
            {
                ProcessOperationComplete(dsr);
            }

            return result;
        }

        /// <summary>
        /// Finds tender media by object number within m_PropertyHierStrucID. It follows the same
        /// single-row path as ReadWorkstationByNum, but against TENDER_MEDIA.
        /// </summary>
        public DbTenderMedia ReadTenderMediaByNum(int
            objectNumber)
        {
            if (this.ReadTenderMediaByNumInterceptor != null)
            {
                return this.ReadTenderMediaByNumInterceptor(objectNumber);
            }

            DataStoreResult dsr = AllocateResult();
            dsr.DbRecordType = DbRecordType.DbTenderMedia;
            dsr.Function = "ReadTenderMediaByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> customAttributes = new List<string>();

            dsr.Arguments.Add("objectNumber", objectNumber);
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // The hierarchy id comes from the client field, so callers cannot choose another
            // hierarchy for this lookup.
            long hierarchyStructureId = m_PropertyHierStrucID;
            if (("ObjectNumber").Length > 0)
            {
                customAttributes.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dsr);
            }

            DbTenderMedia result = null;
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadOneRecordDirect("TENDER_MEDIA", hierarchyStructureId, filter, customAttributes);
                else
                    bds = m_DbDataStore.ReadOneRecord("TENDER_MEDIA", hierarchyStructureId, filter, customAttributes);
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("TENDER_MEDIA");
                }
                if (bds.Rows > 0)
                {
                    TENDER_MEDIA rawData = (new TENDER_MEDIA(bds, 0));
                    result = DbTenderMediaFactory.Create(this, rawData.TendMedID, rawData);
                }
                // A null record after the read means zero rows, because an exception would have
                // skipped straight to the catch block.
                if (result == null)
                    ProcessOperationFailure(dsr, DataStoreStatus.ObjectNotFound, null, RawFileType.TENDER_MEDIA);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(dsr, x);
            }
            finally
            {
                ProcessOperationComplete(dsr);
            }

            return result;
        }

        /// <summary>
        /// Returns every tender media row in the property hierarchy whose Nlu equals nlu. It
        /// returns a list, and reports success with an empty list when none match.
        /// </summary>
        public List<DbTenderMedia> ReadTenderMediaByNlu(int
            nlu)
        {
            if (this.ReadTenderMediaByNluInterceptor != null)
            {
                return this.ReadTenderMediaByNluInterceptor(nlu);
            }

            DataStoreResult dsr = AllocateResult();
            dsr.DbRecordType = DbRecordType.DbTenderMedia;
            dsr.Function = "ReadTenderMediaByNlu";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> customAttributes = new List<string>();

            dsr.Arguments.Add("nlu", nlu);
            // The filter field is Nlu, but the custom attribute below is still "ObjectNumber", as
            // in the other property-scoped tender media reads.
            filter.Add("Nlu", TypeCode.Int32, nlu);
            long hierarchyStructureId = m_PropertyHierStrucID;
            if (("ObjectNumber").Length > 0)
            {
                customAttributes.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dsr);
            }

            List<DbTenderMedia> result = null;
            try
            {
                // The list is created before the store call, so an exception thrown by the read
                // itself leaves an empty, non-null list as the result.
                result = new List<DbTenderMedia>();
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadRecordsDirect("TENDER_MEDIA", hierarchyStructureId, filter, customAttributes);
                else
                    bds = m_DbDataStore.ReadRecords("TENDER_MEDIA", hierarchyStructureId, filter, customAttributes);
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("TENDER_MEDIA");
                }
                // Each matching row becomes one DbTenderMedia keyed by its TendMedID. For example,
                // 2 rows with Nlu 5 give a list of 2 records.
                for (int i = 0; i < bds.Rows; i++)
                {
                    TENDER_MEDIA rawData = (new TENDER_MEDIA(bds, i));
                    result.Add(DbTenderMediaFactory.Create(this, rawData.TendMedID, rawData));
                }
                ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(dsr, x);
            }
            finally
            {
                ProcessOperationComplete(dsr);
            }

            return result;
        }

        /// <summary>
        /// Returns all tender media in the property hierarchy. It matches ReadTenderMediaByNlu
        /// except that the filter is left empty.
        /// </summary>
        public List<DbTenderMedia> ReadAllTenderMedia()
        {
            if (this.ReadAllTenderMediaInterceptor != null)
            {
                return this.ReadAllTenderMediaInterceptor();
            }

            DataStoreResult dsr = AllocateResult();
            dsr.DbRecordType = DbRecordType.DbTenderMedia;
            dsr.Function = "ReadAllTenderMedia";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> customAttributes = new List<string>();

            // With an empty filter, m_PropertyHierStrucID and the "ObjectNumber" attribute are the
            // only inputs that shape this read.
            long hierarchyStructureId = m_PropertyHierStrucID;
            if (("ObjectNumber").Length > 0)
            {
                customAttributes.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dsr);
            }

            List<DbTenderMedia> result = null;
            try
            {
                result = new List<DbTenderMedia>();
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadRecordsDirect("TENDER_MEDIA", hierarchyStructureId, filter, customAttributes);
                else
                    bds = m_DbDataStore.ReadRecords("TENDER_MEDIA", hierarchyStructureId, filter, customAttributes);
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("TENDER_MEDIA");
                }
                // Records come out in the order the store returns the rows. This method does no
                // sorting.
                for (int i = 0; i < bds.Rows; i++)
                {
                    TENDER_MEDIA rawData = (new TENDER_MEDIA(bds, i));
                    result.Add(DbTenderMediaFactory.Create(this, rawData.TendMedID, rawData));
                }
                ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(dsr, x);
            }
            finally
            {
                ProcessOperationComplete(dsr);
            }

            return result;
        }

        /// <summary>
        /// Returns the PERIOD_INSTANCE rows for the hierarchy that the revenue center maps to.
        /// revCtrID is logged but is not added to the filter.
        /// </summary>
        public List<DbPeriodInstance> ReadAllPeriodInstances(int
            revCtrID)
        {
            if (this.ReadAllPeriodInstancesInterceptor != null)
            {
                return this.ReadAllPeriodInstancesInterceptor(revCtrID);
            }

            DataStoreResult dsr = AllocateResult();
            dsr.DbRecordType = DbRecordType.DbPeriodInstance;
            dsr.Function = "ReadAllPeriodInstances";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> customAttributes = new List<string>();

            // revCtrID appears in the arguments for logging, while its effect on the read comes
            // only through the hierarchy conversion on the next line.
            dsr.Arguments.Add("revCtrID", revCtrID);
            // The revenue center is turned into a hierarchy id by RevCtrID_To_HierStrucID. This
            // makes it the only read here whose hierarchy depends on its argument in that way.
            long hierarchyStructureId = RevCtrID_To_HierStrucID(revCtrID);
            if (("").Length > 0)
            {
                customAttributes.Add("");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dsr);
            }

            List<DbPeriodInstance> result = null;
            try
            {
                result = new List<DbPeriodInstance>();
                BinaryDataSet bds = null;
                // The filter is empty, so every period instance under the derived hierarchy id is
                // returned.
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadRecordsDirect("PERIOD_INSTANCE", hierarchyStructureId, filter, customAttributes);
                else
                    bds = m_DbDataStore.ReadRecords("PERIOD_INSTANCE", hierarchyStructureId, filter, customAttributes);
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("PERIOD_INSTANCE");
                }
                for (int i = 0; i < bds.Rows; i++)
                {
                    PERIOD_INSTANCE rawData = (new PERIOD_INSTANCE(bds, i));
                    // Each row becomes one DbPeriodInstance keyed by its PeriodInstID.
                    result.Add(DbPeriodInstanceFactory.Create(this, rawData.PeriodInstID, rawData));
                }
                ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(dsr, x);
            }
            finally
            {
                ProcessOperationComplete(dsr);
            }

            return result;
        }

        /// <summary>
        /// Looks up a discount by typed key using the filter-only overload. It returns null and
        /// reports ObjectNotFound with RawFileType.DISCOUNT when there is no row.
        /// </summary>
        public DbDiscount ReadDiscountByID(DscntID
            dscntID)
        {
            if (this.ReadDiscountByIDInterceptor != null)
            {
                return this.ReadDiscountByIDInterceptor(dscntID);
            }

            DataStoreResult dsr = AllocateResult();
            dsr.DbRecordType = DbRecordType.DbDiscount;
            dsr.Function = "ReadDiscountByID";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> customAttributes = new List<string>();

            // The key goes through the same two casts as the other ID reads. For example, a key
            // holding 15 yields the Int32 filter DscntID=15.
            dsr.Arguments.Add("dscntID", (int)(BaseDbKey<int>)dscntID);
            filter.Add("DscntID", TypeCode.Int32, (int)(BaseDbKey<int>)dscntID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dsr);
            }

            DbDiscount result = null;
            try
            {
                BinaryDataSet bds = null;
                // As in the other ID reads, no hierarchy id limits this lookup.
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadOneRecordDirect("DISCOUNT", filter);
                else
                    bds = m_DbDataStore.ReadOneRecord("DISCOUNT", filter);
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("DISCOUNT");
                }
                if (bds.Rows > 0)
                {
                    DISCOUNT rawData = (new DISCOUNT(bds, 0));
                    result = DbDiscountFactory.Create(this, rawData.DscntID, rawData);
                }
                // Exactly one of ProcessOperationFailure or ProcessOperationSuccess runs on the
                // non-exception path, and it runs before ProcessOperationComplete in the finally
                // block.
                if (result == null)
                    ProcessOperationFailure(dsr, DataStoreStatus.ObjectNotFound, null, RawFileType.DISCOUNT);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(dsr, x);
            }
            finally
            {
                ProcessOperationComplete(dsr);
            }

            return result;
        }

        /// <summary>
        /// Finds a discount by object number within m_PropertyHierStrucID. The result is keyed by
        /// the DscntID of the matching row.
        /// </summary>
        public DbDiscount ReadDiscountByNum(int
            objectNumber)
        {
            if (this.ReadDiscountByNumInterceptor != null)
            {
                return this.ReadDiscountByNumInterceptor(objectNumber);
            }

            DataStoreResult dsr = AllocateResult();
            dsr.DbRecordType = DbRecordType.DbDiscount;
            dsr.Function = "ReadDiscountByNum";
            DataStoreFilter filter = new DataStoreFilter();
            List<string> customAttributes = new List<string>();

            dsr.Arguments.Add("objectNumber", objectNumber);
            filter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // The by-number reads in this class all scope to the property hierarchy in the same
            // way, so changing this field moves every one of them together.
            long hierarchyStructureId = m_PropertyHierStrucID;
            if (("ObjectNumber").Length > 0)
            {
                customAttributes.Add("ObjectNumber");
            }

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(dsr);
            }

            DbDiscount result = null;
            try
            {
                BinaryDataSet bds = null;
                if (_LiveDatabaseReads)
                    bds = m_DbDataStore.ReadOneRecordDirect("DISCOUNT", hierarchyStructureId, filter, customAttributes);
                else
                    bds = m_DbDataStore.ReadOneRecord("DISCOUNT", hierarchyStructureId, filter, customAttributes);
                if (bds == null)
                {
                    bds = m_DbDataStore.EmptyBDS("DISCOUNT");
                }
                // Zero rows skips record creation, which leaves result null. That triggers the
                // not-found report below.
                if (bds.Rows > 0)
                {
                    DISCOUNT rawData = (new DISCOUNT(bds, 0));
                    result = DbDiscountFactory.Create(this, rawData.DscntID, rawData);
                }
                // Tracing a miss: ReadDiscountByNum(3) returns 0 rows, result stays null, and
                // ObjectNotFound is reported with RawFileType.DISCOUNT. The finally block then
                // completes the call and null is returned.
                if (result == null)
                    ProcessOperationFailure(dsr, DataStoreStatus.ObjectNotFound, null, RawFileType.DISCOUNT);
                else
                    ProcessOperationSuccess();
            }
            catch (Exception x)
            {
                ProcessOperationException(dsr, x);
            }
            finally
            {
                ProcessOperationComplete(dsr);
            }

            // The caller gets either the discount record or null. To tell not-found from an
            // exception, it must look at what the ProcessOperation* calls recorded.
            return result;
        }

    } 
} 
