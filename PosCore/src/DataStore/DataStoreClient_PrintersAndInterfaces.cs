/*
 * Reads services, printers, printer groups, interfaces and credit driver instances from the data
 * store and hands them out as record objects built with each type's Create method. Every public
 * reader runs the same pipeline: an optional interceptor delegate replaces the whole method, then
 * the per-type object cache is checked, then a DataStoreResult is allocated and optionally logged,
 * the table is read (direct or regular depending on _LiveDatabaseReads), rows are wrapped and
 * cached, and the outcome is reported. Success, failure or exception reporting always precedes
 * ProcessOperationComplete, which runs in a finally block. List readers mark a type's cache
 * complete only after a read that threw nothing.
 */
#pragma warning disable 1591


using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.RawRecords;
using System;
using System.Collections.Generic;



namespace Elmetor.PosCore.DataStore {
    /// <summary> This class is the public interface for the Data Store. Clients instantiate a
    /// the DataStoreClient and uses it to read or write DbRecordBase-based objects.
    /// </summary>
    public partial class DataStoreClient {

#region Public methods

        /// <summary>
        /// Reads all services from the database.
        /// </summary>
        public List<DbService> ReadAllServices() {
            // A set interceptor takes over completely: no cache lookup, logging, result allocation
            // or status reporting happens on this path.
            if (ReadAllServicesInterceptor != null) {
                return ReadAllServicesInterceptor();
            }

            // Zero is passed as the second cache key for every service lookup and insert below, so
            // all services share one cache partition.
            int objectNumber = 0;

            // When ReadAllRecords returns a list, that list is returned without touching the
            // database; only a null result falls through to the table read.
            List<DbRecordBase> allActivatedObjects = ReadAllRecords(typeof(DbService), objectNumber);    
            if (allActivatedObjects != null) {
                List<DbService> returnList = new List<DbService>(allActivatedObjects.Count);
                // The foreach casts each DbRecordBase to DbService; an element of another type
                // would throw InvalidCastException here, outside the try block below.
                foreach (DbService dbObject in allActivatedObjects) {
                    returnList.Add(dbObject);
                }
                return returnList;
            }

            // The result object carries the record type and function name so logging and the
            // ProcessOperation* calls can identify which reader produced it.
            DataStoreResult accessResult = this.AllocateResult();
            accessResult.DbRecordType = DbRecordType.DbService;
            accessResult.Function = "ReadAllServices";
            DataStoreFilter objectFilter = new DataStoreFilter();
            List<string> arrayPositions = new List<string>();

            // Logging happens before the read, so a logged call is recorded even if the read later
            // throws.
            if (m_AccessorLoggingLevel > 0)
                this.LogAccessor(accessResult);

            List<DbService> returnValue = new List<DbService>();
            try {
                BinaryDataSet temporaryData = null;
                // _LiveDatabaseReads chooses the Direct read; both branches use the same table
                // name and an empty filter, so every SERVICE row is requested.
                if (_LiveDatabaseReads) {
                temporaryData = m_DbDataStore.ReadRecordsDirect
                    ("SERVICE"
                    ,objectFilter
                    );
                } else {
                temporaryData = m_DbDataStore.ReadRecords
                    ("SERVICE"
                    ,objectFilter
                    );
                }
                // A null read result is replaced with an empty set so the column lookup and Rows
                // loop below need no null checks; with zero rows the method returns an empty list
                // and still reports success.
                if (temporaryData == null)
                    temporaryData = m_DbDataStore.EmptyBDS("SERVICE"); 

                // The ServiceID column index is looked up once, then reused for every row.
                int serviceIDCol = temporaryData.GetColIndexByName("ServiceID");
                for (int rowNum = 0; rowNum < temporaryData.Rows; rowNum++) {
                    // The ID is read straight from the column before any record object is built,
                    // so rows already in the cache cost only this one read.
                    long objectIdToRead = temporaryData.GetInt64(rowNum, serviceIDCol);
                    // Cached instances are reused, so repeated reads hand back the same object for
                    // the same ID; for rows with IDs 5 and 7 where 5 is cached, the list gets the
                    // cached 5 and a new 7, in row order.
                    DbService cachedObject = FindCachedObjectById(typeof(DbService), objectNumber, objectIdToRead) as DbService;
                    if (cachedObject != null) {
                        returnValue.Add(cachedObject);
                        continue;
                    }
                    // Only uncached rows are wrapped in a SERVICE record and turned into a
                    // DbService keyed by the record's ServiceID.
                    SERVICE recordRead = new SERVICE(temporaryData, rowNum);
                    cachedObject = DbService.Create(this, recordRead.ServiceID, recordRead);
                    returnValue.Add(cachedObject);
                    // The new object is cached under the ID read from the column, so the next row
                    // or later call with that ID finds it.
                    AddCachedObjectById(typeof(DbService), objectNumber, objectIdToRead, cachedObject);
                }
                // Success is reported only after every row was processed; an exception on any row
                // skips it.
                ProcessOperationSuccess();
            } catch (System.Exception e4) {
                // On an exception the partial list built so far is returned and SetCacheComplete
                // is skipped, while the finally block still completes the operation.
                ProcessOperationException(accessResult, e4);
                return returnValue;
            } finally { 
                // ProcessOperationComplete runs on every path through the try, including the early
                // return from the catch block.
                ProcessOperationComplete(accessResult); 
            } 
            // The cache is marked complete only after a read with no exception, which is what lets
            // a later ReadAllRecords call answer from memory.
            SetCacheComplete(typeof(DbService), objectNumber);
            return returnValue;
        }


        /// <summary>
        /// Reads printer by ID Internal from the database.
        /// </summary>
        public DbPrinter ReadPrinterByIDInternal(DbKey.PrinterID printerID) {
            // The interceptor receives the requested ID and its result is returned as is.
            if (ReadPrinterByIDInternalInterceptor != null) {
                return ReadPrinterByIDInternalInterceptor(printerID);
            }

            // Printer objects are cached with zero as the second key, the same partition
            // ReadPrinterByNumber and ReadPrinters use.
            int objectNumber = 0;

            // The ID is cast to int for the cache lookup; a cache hit returns at once without a
            // result object, logging or status reporting.
            DbPrinter cachedObject = FindCachedObjectById(typeof(DbPrinter), objectNumber, (int)printerID) as DbPrinter;
            if (cachedObject != null) {
                return cachedObject;
            }

            DataStoreResult accessResult = this.AllocateResult();
            accessResult.DbRecordType = DbRecordType.DbPrinter;
            accessResult.Function = "ReadPrinterByIDInternal";
            DataStoreFilter objectFilter = new DataStoreFilter();
            List<string> arrayPositions = new List<string>();
            // The argument is recorded as a long for logging, while the filter below matches it as
            // an Int32.
            accessResult.Arguments.Add("printerID", (long)printerID);
            // The filter restricts the read to the row whose PrinterID equals the requested value.
            objectFilter.Add("PrinterID", TypeCode.Int32, (int)printerID);

            if (m_AccessorLoggingLevel > 0)
                this.LogAccessor(accessResult);

            try {
                BinaryDataSet temporaryData = null;
                if (_LiveDatabaseReads) {
                // ReadOneRecord variants are used here, so at most the first row of the result is
                // consumed below.
                temporaryData = m_DbDataStore.ReadOneRecordDirect
                    ("PRINTER"
                    ,objectFilter
                    );
                } else {
                temporaryData = m_DbDataStore.ReadOneRecord
                    ("PRINTER"
                    ,objectFilter
                    );
                }
                // An empty set stands in for a null result so a missing printer is handled by the
                // Rows check instead of a null reference.
                if (temporaryData == null)
                    temporaryData = m_DbDataStore.EmptyBDS("PRINTER"); 

                // With no rows cachedObject stays null, which drives the ObjectNotFound branch
                // below.
                if (temporaryData.Rows > 0) {
                    PRINTER recordRead = new PRINTER(temporaryData, 0);
                    cachedObject = DbPrinter.Create(this, recordRead.PrinterID, recordRead);
                    // The cache key is the PrinterID from the row, not the requested argument.
                    AddCachedObjectById(typeof(DbPrinter), objectNumber, recordRead.PrinterID, cachedObject);
                }

                // A missing printer is reported as ObjectNotFound with the PRINTER file type, and
                // the method then returns null.
                if (cachedObject == null) {
                    ProcessOperationFailure(accessResult, DataStoreStatus.ObjectNotFound, null, RawFileType.PRINTER);
                } else {
                    ProcessOperationSuccess();
                }
            } catch (System.Exception e5) {
                // Exceptions are reported, not rethrown; the method returns whatever cachedObject
                // holds, null unless the object had already been created.
                ProcessOperationException(accessResult, e5);
            } finally { 
                ProcessOperationComplete(accessResult); 
            } 
            // Callers get null both for not found and for a failed read, and must check the
            // reported status to tell the two apart.
            return cachedObject;
        }


        /// <summary>
        /// Reads printer by number from the database.
        /// </summary>
        public DbPrinter ReadPrinterByNumber(int objectNumber) {

            // The interceptor is checked before the zero test, so an interceptor also handles
            // object number 0.
            if (ReadPrinterByNumberInterceptor != null) {
                return ReadPrinterByNumberInterceptor(objectNumber);
            }

            // Object number 0 is treated as no printer: null comes back without a read, logging or
            // failure report.
            if (objectNumber == 0) {
                return null;
            }

            // The cache is searched by object number in partition 0, a separate lookup from the
            // ID-based one.
            DbPrinter cachedObject = FindCachedObjectByObjectNumber(typeof(DbPrinter), 0, objectNumber) as DbPrinter;
            if (cachedObject != null) {
                return cachedObject;
            }

            DataStoreResult accessResult = this.AllocateResult();
            accessResult.DbRecordType = DbRecordType.DbPrinter;
            accessResult.Function = "ReadPrinterByNumber";
            DataStoreFilter objectFilter = new DataStoreFilter();
            List<string> arrayPositions = new List<string>();
            // The object number is both logged as an argument and used as an Int32 filter on the
            // ObjectNumber column.
            accessResult.Arguments.Add("objectNumber", (long)objectNumber);
            objectFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // The property hierarchy structure ID and the position list are handed to the
            // four-argument read overloads below, unlike the ID-based readers.
            long propHierStrucID = m_PropertyHierStrucID;
            {
                // The list is filled with the "ObjectNumber" position name, which is passed to the
                // read together with the filter.
                if ("ObjectNumber" .Length > 0) {
                    arrayPositions.Add("ObjectNumber"); 
                }
                if ("" .Length > 0) {
                    arrayPositions.Add(""); 
                }
            }

            if (m_AccessorLoggingLevel > 0)
                this.LogAccessor(accessResult);

            DbPrinter returnValue = null;
            try {
                BinaryDataSet temporaryData = null;
                // Both branches pass the same table, hierarchy ID, filter and positions; only
                // Direct versus regular reading differs.
                if (_LiveDatabaseReads) {
                temporaryData = m_DbDataStore.ReadOneRecordDirect
                    ("PRINTER"
                    ,propHierStrucID
                    ,objectFilter
                    ,arrayPositions
                    );
                } else {
                temporaryData = m_DbDataStore.ReadOneRecord
                    ("PRINTER"
                    ,propHierStrucID
                    ,objectFilter
                    ,arrayPositions
                    );
                }
                if (temporaryData == null)
                    temporaryData = m_DbDataStore.EmptyBDS("PRINTER"); 

                // Only the first row is used; any further rows matching the object number are
                // ignored.
                if (temporaryData.Rows > 0) {
                    PRINTER recordRead = new PRINTER(temporaryData, 0);
                    returnValue = DbPrinter.Create(this, recordRead.PrinterID, recordRead);
                    // The printer is cached by its PrinterID, the same key ReadPrinterByIDInternal
                    // and ReadPrinters look up, so those calls can reuse this instance.
                    AddCachedObjectById(typeof(DbPrinter), 0, recordRead.PrinterID, returnValue);
                }

                // No matching row leaves returnValue null and reports ObjectNotFound for the
                // PRINTER file type.
                if (returnValue == null) {
                    ProcessOperationFailure(accessResult, DataStoreStatus.ObjectNotFound, null, RawFileType.PRINTER);
                } else {
                    ProcessOperationSuccess();
                }
            } catch (System.Exception e5) {
                ProcessOperationException(accessResult, e5);
            } finally { 
                ProcessOperationComplete(accessResult); 
            } 
            // Null is returned for object number 0, for no matching row and after a reported
            // exception.
            return returnValue;
        }


        /// <summary>
        /// Reads printers from the database.
        /// </summary>
        public List<DbPrinter> ReadPrinters() {
            // The interceptor replaces the whole list read, including the cache-complete marking
            // at the end.
            if (ReadPrintersInterceptor != null) {
                return ReadPrintersInterceptor();
            }

            int objectNumber = 0;

            // A non-null list from ReadAllRecords is copied into a typed list and returned without
            // a database read.
            List<DbRecordBase> allActivatedObjects = ReadAllRecords(typeof(DbPrinter), objectNumber);    
            if (allActivatedObjects != null) {
                List<DbPrinter> returnList = new List<DbPrinter>(allActivatedObjects.Count);
                foreach (DbPrinter dbObject in allActivatedObjects) {
                    returnList.Add(dbObject);
                }
                return returnList;
            }

            DataStoreResult accessResult = this.AllocateResult();
            accessResult.DbRecordType = DbRecordType.DbPrinter;
            accessResult.Function = "ReadPrinters";
            DataStoreFilter objectFilter = new DataStoreFilter();
            List<string> arrayPositions = new List<string>();
            long propHierStrucID = m_PropertyHierStrucID;

            if (m_AccessorLoggingLevel > 0)
                this.LogAccessor(accessResult);

            // The list is created before the try so the catch block can return the rows gathered
            // before a failure.
            List<DbPrinter> returnValue = new List<DbPrinter>();
            try {
                BinaryDataSet temporaryData = null;
                if (_LiveDatabaseReads) {
                temporaryData = m_DbDataStore.ReadRecordsDirect
                    ("PRINTER"
                    ,objectFilter
                    );
                } else {
                temporaryData = m_DbDataStore.ReadRecords
                    ("PRINTER"
                    ,objectFilter
                    );
                }
                if (temporaryData == null)
                    temporaryData = m_DbDataStore.EmptyBDS("PRINTER"); 

                // Rows are keyed by the PrinterID column, which is read as a 64-bit value for each
                // row.
                int printerIDCol = temporaryData.GetColIndexByName("PrinterID");
                for (int rowNum = 0; rowNum < temporaryData.Rows; rowNum++) {
                    // The ID is taken from the column first so a cached printer skips building a
                    // PRINTER record.
                    long objectIdToRead = temporaryData.GetInt64(rowNum, printerIDCol);
                    DbPrinter cachedObject = FindCachedObjectById(typeof(DbPrinter), objectNumber, objectIdToRead) as DbPrinter;
                    if (cachedObject != null) {
                        returnValue.Add(cachedObject);
                        continue;
                    }
                    PRINTER recordRead = new PRINTER(temporaryData, rowNum);
                    cachedObject = DbPrinter.Create(this, recordRead.PrinterID, recordRead);
                    returnValue.Add(cachedObject);
                    AddCachedObjectById(typeof(DbPrinter), objectNumber, objectIdToRead, cachedObject);
                }
                // Success is reported once, after all rows, not per printer.
                ProcessOperationSuccess();
            } catch (System.Exception e4) {
                // A failed read returns the partial list, and the cache is not marked complete, so
                // the next call reads the table again.
                ProcessOperationException(accessResult, e4);
                return returnValue;
            } finally { 
                ProcessOperationComplete(accessResult); 
            } 
            // Marking the cache complete here lets ReadAllRecords serve later ReadPrinters calls
            // from memory.
            SetCacheComplete(typeof(DbPrinter), objectNumber);
            return returnValue;
        }


        /// <summary>
        /// Reads printer group by ID Internal from the database.
        /// </summary>
        public DbPrinterGroup ReadPrinterGroupByIDInternal(DbKey.PrinterGroupID printerGroupID) {
            // The interceptor gets the group ID and fully replaces the lookup.
            if (ReadPrinterGroupByIDInternalInterceptor != null) {
                return ReadPrinterGroupByIDInternalInterceptor(printerGroupID);
            }

            int objectNumber = 0;

            // Group IDs are cast to long for the cache lookup, and the filter below uses Int64,
            // unlike the printer and interface readers, which use int.
            DbPrinterGroup cachedObject = FindCachedObjectById(typeof(DbPrinterGroup), objectNumber, (long)printerGroupID) as DbPrinterGroup;
            if (cachedObject != null) {
                return cachedObject;
            }

            DataStoreResult accessResult = this.AllocateResult();
            accessResult.DbRecordType = DbRecordType.DbPrinterGroup;
            accessResult.Function = "ReadPrinterGroupByIDInternal";
            DataStoreFilter objectFilter = new DataStoreFilter();
            List<string> arrayPositions = new List<string>();
            accessResult.Arguments.Add("printerGroupID", (long)printerGroupID);
            // The filter matches PrinterGroupID as an Int64 value.
            objectFilter.Add("PrinterGroupID", TypeCode.Int64, (long)printerGroupID);

            if (m_AccessorLoggingLevel > 0)
                this.LogAccessor(accessResult);

            try {
                BinaryDataSet temporaryData = null;
                if (_LiveDatabaseReads) {
                temporaryData = m_DbDataStore.ReadOneRecordDirect
                    ("PRINTER_GROUP"
                    ,objectFilter
                    );
                } else {
                temporaryData = m_DbDataStore.ReadOneRecord
                    ("PRINTER_GROUP"
                    ,objectFilter
                    );
                }
                // An empty PRINTER_GROUP set replaces a null result so the Rows test is always
                // valid.
                if (temporaryData == null)
                    temporaryData = m_DbDataStore.EmptyBDS("PRINTER_GROUP"); 

                // Only the first returned row is turned into a DbPrinterGroup and cached under its
                // own PrinterGroupID.
                if (temporaryData.Rows > 0) {
                    PRINTER_GROUP recordRead = new PRINTER_GROUP(temporaryData, 0);
                    cachedObject = DbPrinterGroup.Create(this, recordRead.PrinterGroupID, recordRead);
                    AddCachedObjectById(typeof(DbPrinterGroup), objectNumber, recordRead.PrinterGroupID, cachedObject);
                }

                // An absent group is reported as ObjectNotFound with the PRINTER_GROUP file type.
                if (cachedObject == null) {
                    ProcessOperationFailure(accessResult, DataStoreStatus.ObjectNotFound, null, RawFileType.PRINTER_GROUP);
                } else {
                    ProcessOperationSuccess();
                }
            } catch (System.Exception e5) {
                // The exception is recorded on the result and swallowed; ProcessOperationComplete
                // still runs in finally.
                ProcessOperationException(accessResult, e5);
            } finally { 
                ProcessOperationComplete(accessResult); 
            } 
            // Null means not found or failed; the reported status distinguishes the two.
            return cachedObject;
        }


        /// <summary>
        /// Reads printer group by number from the database.
        /// </summary>
        public DbPrinterGroup ReadPrinterGroupByNumber(int objectNumber) {

            // An installed interceptor also receives object number 0.
            if (ReadPrinterGroupByNumberInterceptor != null) {
                return ReadPrinterGroupByNumberInterceptor(objectNumber);
            }

            // Zero is the no-group value and returns null without any reporting.
            if (objectNumber == 0) {
                return null;
            }

            // Object-number cache lookup in partition 0; a hit returns at once.
            DbPrinterGroup cachedObject = FindCachedObjectByObjectNumber(typeof(DbPrinterGroup), 0, objectNumber) as DbPrinterGroup;
            if (cachedObject != null) {
                return cachedObject;
            }

            DataStoreResult accessResult = this.AllocateResult();
            accessResult.DbRecordType = DbRecordType.DbPrinterGroup;
            accessResult.Function = "ReadPrinterGroupByNumber";
            DataStoreFilter objectFilter = new DataStoreFilter();
            List<string> arrayPositions = new List<string>();
            accessResult.Arguments.Add("objectNumber", (long)objectNumber);
            objectFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // The hierarchy ID and the "ObjectNumber" position name go with the filter to the
            // four-argument read.
            long propHierStrucID = m_PropertyHierStrucID;
            {
                if ("ObjectNumber" .Length > 0) {
                    arrayPositions.Add("ObjectNumber"); 
                }
                if ("" .Length > 0) {
                    arrayPositions.Add(""); 
                }
            }

            if (m_AccessorLoggingLevel > 0)
                this.LogAccessor(accessResult);

            DbPrinterGroup returnValue = null;
            try {
                BinaryDataSet temporaryData = null;
                if (_LiveDatabaseReads) {
                // The Direct or regular one-record read is chosen by _LiveDatabaseReads, with the
                // same arguments either way.
                temporaryData = m_DbDataStore.ReadOneRecordDirect
                    ("PRINTER_GROUP"
                    ,propHierStrucID
                    ,objectFilter
                    ,arrayPositions
                    );
                } else {
                temporaryData = m_DbDataStore.ReadOneRecord
                    ("PRINTER_GROUP"
                    ,propHierStrucID
                    ,objectFilter
                    ,arrayPositions
                    );
                }
                if (temporaryData == null)
                    temporaryData = m_DbDataStore.EmptyBDS("PRINTER_GROUP"); 

                if (temporaryData.Rows > 0) {
                    PRINTER_GROUP recordRead = new PRINTER_GROUP(temporaryData, 0);
                    returnValue = DbPrinterGroup.Create(this, recordRead.PrinterGroupID, recordRead);
                    // The group is cached by PrinterGroupID, the key ReadPrinterGroupByIDInternal
                    // and ReadPrinterGroups also look up.
                    AddCachedObjectById(typeof(DbPrinterGroup), 0, recordRead.PrinterGroupID, returnValue);
                }

                if (returnValue == null) {
                    ProcessOperationFailure(accessResult, DataStoreStatus.ObjectNotFound, null, RawFileType.PRINTER_GROUP);
                } else {
                    ProcessOperationSuccess();
                }
            } catch (System.Exception e5) {
                ProcessOperationException(accessResult, e5);
            } finally { 
                ProcessOperationComplete(accessResult); 
            } 
            // Returns null for number 0, a missing row or a reported exception.
            return returnValue;
        }


        /// <summary>
        /// Reads printer groups from the database.
        /// </summary>
        public List<DbPrinterGroup> ReadPrinterGroups() {
            // The interceptor replaces the whole list read and its cache-complete marking.
            if (ReadPrinterGroupsInterceptor != null) {
                return ReadPrinterGroupsInterceptor();
            }

            int objectNumber = 0;

            // A non-null list from ReadAllRecords is cast element by element to DbPrinterGroup and
            // returned without a read.
            List<DbRecordBase> allActivatedObjects = ReadAllRecords(typeof(DbPrinterGroup), objectNumber);    
            if (allActivatedObjects != null) {
                List<DbPrinterGroup> returnList = new List<DbPrinterGroup>(allActivatedObjects.Count);
                foreach (DbPrinterGroup dbObject in allActivatedObjects) {
                    returnList.Add(dbObject);
                }
                return returnList;
            }

            DataStoreResult accessResult = this.AllocateResult();
            accessResult.DbRecordType = DbRecordType.DbPrinterGroup;
            accessResult.Function = "ReadPrinterGroups";
            DataStoreFilter objectFilter = new DataStoreFilter();
            List<string> arrayPositions = new List<string>();
            long propHierStrucID = m_PropertyHierStrucID;

            if (m_AccessorLoggingLevel > 0)
                this.LogAccessor(accessResult);

            // Kept outside the try so the catch block can return the groups collected before a
            // failure.
            List<DbPrinterGroup> returnValue = new List<DbPrinterGroup>();
            try {
                BinaryDataSet temporaryData = null;
                if (_LiveDatabaseReads) {
                temporaryData = m_DbDataStore.ReadRecordsDirect
                    ("PRINTER_GROUP"
                    ,objectFilter
                    );
                } else {
                temporaryData = m_DbDataStore.ReadRecords
                    ("PRINTER_GROUP"
                    ,objectFilter
                    );
                }
                if (temporaryData == null)
                    temporaryData = m_DbDataStore.EmptyBDS("PRINTER_GROUP"); 

                // The PrinterGroupID column index is found once and used for every row.
                int printerGroupIDCol = temporaryData.GetColIndexByName("PrinterGroupID");
                for (int rowNum = 0; rowNum < temporaryData.Rows; rowNum++) {
                    // The group ID is read from the column so cached groups are reused without
                    // building a PRINTER_GROUP record.
                    long objectIdToRead = (long)temporaryData.GetInt64(rowNum, printerGroupIDCol);
                    DbPrinterGroup cachedObject = FindCachedObjectById(typeof(DbPrinterGroup), objectNumber, objectIdToRead) as DbPrinterGroup;
                    if (cachedObject != null) {
                        returnValue.Add(cachedObject);
                        continue;
                    }
                    PRINTER_GROUP recordRead = new PRINTER_GROUP(temporaryData, rowNum);
                    cachedObject = DbPrinterGroup.Create(this, recordRead.PrinterGroupID, recordRead);
                    returnValue.Add(cachedObject);
                    AddCachedObjectById(typeof(DbPrinterGroup), objectNumber, objectIdToRead, cachedObject);
                }
                ProcessOperationSuccess();
            } catch (System.Exception e4) {
                // On an exception the partial list is returned and the cache is left incomplete.
                ProcessOperationException(accessResult, e4);
                return returnValue;
            } finally { 
                ProcessOperationComplete(accessResult); 
            } 
            // Only a read with no exception marks the group cache complete.
            SetCacheComplete(typeof(DbPrinterGroup), objectNumber);
            return returnValue;
        }


        /// <summary>
        /// Reads interface by ID from the database.
        /// </summary>
        public DbInterface ReadInterfaceByID(DbKey.InterfaceID interfaceID) {
            // The interceptor gets the interface ID and replaces the lookup entirely.
            if (ReadInterfaceByIDInterceptor != null) {
                return ReadInterfaceByIDInterceptor(interfaceID);
            }

            int objectNumber = 0;

            // The ID is cast to int for the cache lookup in partition 0; a hit skips the database.
            DbInterface cachedObject = FindCachedObjectById(typeof(DbInterface), objectNumber, (int)interfaceID) as DbInterface;
            if (cachedObject != null) {
                return cachedObject;
            }

            DataStoreResult accessResult = this.AllocateResult();
            accessResult.DbRecordType = DbRecordType.DbInterface;
            accessResult.Function = "ReadInterfaceByID";
            DataStoreFilter objectFilter = new DataStoreFilter();
            List<string> arrayPositions = new List<string>();
            accessResult.Arguments.Add("interfaceID", (long)interfaceID);
            // The filter matches InterfaceID as an Int32.
            objectFilter.Add("InterfaceID", TypeCode.Int32, (int)interfaceID);

            if (m_AccessorLoggingLevel > 0)
                this.LogAccessor(accessResult);

            try {
                BinaryDataSet temporaryData = null;
                if (_LiveDatabaseReads) {
                temporaryData = m_DbDataStore.ReadOneRecordDirect
                    ("INTERFACE"
                    ,objectFilter
                    );
                } else {
                temporaryData = m_DbDataStore.ReadOneRecord
                    ("INTERFACE"
                    ,objectFilter
                    );
                }
                if (temporaryData == null)
                    temporaryData = m_DbDataStore.EmptyBDS("INTERFACE"); 

                // Only the first row of the one-record read becomes a DbInterface, cached under
                // its InterfaceID.
                if (temporaryData.Rows > 0) {
                    INTERFACE recordRead = new INTERFACE(temporaryData, 0);
                    cachedObject = DbInterface.Create(this, recordRead.InterfaceID, recordRead);
                    AddCachedObjectById(typeof(DbInterface), objectNumber, recordRead.InterfaceID, cachedObject);
                }

                // No row yields an ObjectNotFound report with the INTERFACE file type.
                if (cachedObject == null) {
                    ProcessOperationFailure(accessResult, DataStoreStatus.ObjectNotFound, null, RawFileType.INTERFACE);
                } else {
                    ProcessOperationSuccess();
                }
            } catch (System.Exception e5) {
                ProcessOperationException(accessResult, e5);
            } finally { 
                ProcessOperationComplete(accessResult); 
            } 
            // Null is returned when nothing was found or the read threw.
            return cachedObject;
        }


        /// <summary>
        /// Reads interface by num from the database.
        /// </summary>
        public DbInterface ReadInterfaceByNum(int objectNumber) {

            // An interceptor is consulted before the zero check, so it also sees object number 0.
            if (ReadInterfaceByNumInterceptor != null) {
                return ReadInterfaceByNumInterceptor(objectNumber);
            }

            // Interface number 0 returns null without a read or any status reporting.
            if (objectNumber == 0) {
                return null;
            }

            // The object-number cache is checked first; a hit returns without allocating a result.
            DbInterface cachedObject = FindCachedObjectByObjectNumber(typeof(DbInterface), 0, objectNumber) as DbInterface;
            if (cachedObject != null) {
                return cachedObject;
            }

            DataStoreResult accessResult = this.AllocateResult();
            accessResult.DbRecordType = DbRecordType.DbInterface;
            accessResult.Function = "ReadInterfaceByNum";
            DataStoreFilter objectFilter = new DataStoreFilter();
            List<string> arrayPositions = new List<string>();
            accessResult.Arguments.Add("objectNumber", (long)objectNumber);
            objectFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
            // The hierarchy ID and the "ObjectNumber" position name are passed to the
            // four-argument one-record read.
            long propHierStrucID = m_PropertyHierStrucID;
            {
                if ("ObjectNumber" .Length > 0) {
                    arrayPositions.Add("ObjectNumber"); 
                }
                if ("" .Length > 0) {
                    arrayPositions.Add(""); 
                }
            }

            if (m_AccessorLoggingLevel > 0)
                this.LogAccessor(accessResult);

            DbInterface returnValue = null;
            try {
                BinaryDataSet temporaryData = null;
                if (_LiveDatabaseReads) {
                // Same arguments for the Direct and regular reads; _LiveDatabaseReads picks
                // between them.
                temporaryData = m_DbDataStore.ReadOneRecordDirect
                    ("INTERFACE"
                    ,propHierStrucID
                    ,objectFilter
                    ,arrayPositions
                    );
                } else {
                temporaryData = m_DbDataStore.ReadOneRecord
                    ("INTERFACE"
                    ,propHierStrucID
                    ,objectFilter
                    ,arrayPositions
                    );
                }
                if (temporaryData == null)
                    temporaryData = m_DbDataStore.EmptyBDS("INTERFACE"); 

                if (temporaryData.Rows > 0) {
                    INTERFACE recordRead = new INTERFACE(temporaryData, 0);
                    returnValue = DbInterface.Create(this, recordRead.InterfaceID, recordRead);
                    // Caching by InterfaceID lets ReadInterfaceByID and ReadAllInterfaces reuse
                    // this instance.
                    AddCachedObjectById(typeof(DbInterface), 0, recordRead.InterfaceID, returnValue);
                }

                if (returnValue == null) {
                    ProcessOperationFailure(accessResult, DataStoreStatus.ObjectNotFound, null, RawFileType.INTERFACE);
                } else {
                    ProcessOperationSuccess();
                }
            } catch (System.Exception e5) {
                ProcessOperationException(accessResult, e5);
            } finally { 
                ProcessOperationComplete(accessResult); 
            } 
            // Null is returned for number 0, a missing row or a reported exception.
            return returnValue;
        }


        /// <summary>
        /// Reads all interfaces from the database.
        /// </summary>
        public List<DbInterface> ReadAllInterfaces() {
            // The interceptor fully replaces the list read and its cache-complete marking.
            if (ReadAllInterfacesInterceptor != null) {
                return ReadAllInterfacesInterceptor();
            }

            int objectNumber = 0;

            // A non-null list from ReadAllRecords is copied into a typed list, and no database
            // read happens.
            List<DbRecordBase> allActivatedObjects = ReadAllRecords(typeof(DbInterface), objectNumber);    
            if (allActivatedObjects != null) {
                List<DbInterface> returnList = new List<DbInterface>(allActivatedObjects.Count);
                foreach (DbInterface dbObject in allActivatedObjects) {
                    returnList.Add(dbObject);
                }
                return returnList;
            }

            DataStoreResult accessResult = this.AllocateResult();
            accessResult.DbRecordType = DbRecordType.DbInterface;
            accessResult.Function = "ReadAllInterfaces";
            DataStoreFilter objectFilter = new DataStoreFilter();
            List<string> arrayPositions = new List<string>();
            {
                // Unlike ReadPrinters and ReadPrinterGroups, this list read passes the
                // "ObjectNumber" position name to the store.
                if ("ObjectNumber" .Length > 0) {
                    arrayPositions.Add("ObjectNumber"); 
                }
                if ("" .Length > 0) {
                    arrayPositions.Add(""); 
                }
            }
            // The hierarchy ID is passed with the filter and positions to the four-argument
            // ReadRecords overloads.
            long propHierStrucID = m_PropertyHierStrucID;

            if (m_AccessorLoggingLevel > 0)
                this.LogAccessor(accessResult);

            List<DbInterface> returnValue = new List<DbInterface>();
            try {
                BinaryDataSet temporaryData = null;
                if (_LiveDatabaseReads) {
                // The Direct or regular multi-record read is chosen by _LiveDatabaseReads, with an
                // empty filter in both.
                temporaryData = m_DbDataStore.ReadRecordsDirect
                    ("INTERFACE"
                    ,propHierStrucID
                    ,objectFilter
                    ,arrayPositions
                    );
                } else {
                temporaryData = m_DbDataStore.ReadRecords
                    ("INTERFACE"
                    ,propHierStrucID
                    ,objectFilter
                    ,arrayPositions
                    );
                }
                if (temporaryData == null)
                    temporaryData = m_DbDataStore.EmptyBDS("INTERFACE"); 

                // Rows are keyed by the InterfaceID column; each ID is read before deciding
                // whether to build an INTERFACE record.
                int interfaceIDCol = temporaryData.GetColIndexByName("InterfaceID");
                for (int rowNum = 0; rowNum < temporaryData.Rows; rowNum++) {
                    long objectIdToRead = temporaryData.GetInt64(rowNum, interfaceIDCol);
                    DbInterface cachedObject = FindCachedObjectById(typeof(DbInterface), objectNumber, objectIdToRead) as DbInterface;
                    if (cachedObject != null) {
                        returnValue.Add(cachedObject);
                        continue;
                    }
                    INTERFACE recordRead = new INTERFACE(temporaryData, rowNum);
                    cachedObject = DbInterface.Create(this, recordRead.InterfaceID, recordRead);
                    returnValue.Add(cachedObject);
                    AddCachedObjectById(typeof(DbInterface), objectNumber, objectIdToRead, cachedObject);
                }
                ProcessOperationSuccess();
            } catch (System.Exception e4) {
                ProcessOperationException(accessResult, e4);
                return returnValue;
            } finally { 
                ProcessOperationComplete(accessResult); 
            } 
            // The interface cache is marked complete only after a read that threw nothing; a
            // failure returned the partial list earlier.
            SetCacheComplete(typeof(DbInterface), objectNumber);
            return returnValue;
        }


        /// <summary>
        /// Reads credit driver instance by ID from the database.
        /// </summary>
        public DbCreditDriverInstance ReadCreditDriverInstanceByID(DbKey.CredDrvInstID credDrvInstID) {
            // The interceptor receives the driver instance ID and replaces the lookup.
            if (ReadCreditDriverInstanceByIDInterceptor != null) {
                return ReadCreditDriverInstanceByIDInterceptor(credDrvInstID);
            }

            int objectNumber = 0;

            // The ID is cast to int for the cache lookup in partition 0; a hit returns
            // immediately.
            DbCreditDriverInstance cachedObject = FindCachedObjectById(typeof(DbCreditDriverInstance), objectNumber, (int)credDrvInstID) as DbCreditDriverInstance;
            if (cachedObject != null) {
                return cachedObject;
            }

            DataStoreResult accessResult = this.AllocateResult();
            accessResult.DbRecordType = DbRecordType.DbCreditDriverInstance;
            accessResult.Function = "ReadCreditDriverInstanceByID";
            DataStoreFilter objectFilter = new DataStoreFilter();
            List<string> arrayPositions = new List<string>();
            accessResult.Arguments.Add("credDrvInstID", (long)credDrvInstID);
            // The argument is logged as a long and filtered as an Int32 on CredDrvInstID.
            objectFilter.Add("CredDrvInstID", TypeCode.Int32, (int)credDrvInstID);

            if (m_AccessorLoggingLevel > 0)
                this.LogAccessor(accessResult);

            try {
                BinaryDataSet temporaryData = null;
                if (_LiveDatabaseReads) {
                // ReadOneRecordDirect is used when _LiveDatabaseReads is set, otherwise
                // ReadOneRecord; both get the same filter.
                temporaryData = m_DbDataStore.ReadOneRecordDirect
                    ("CREDIT_DRIVER_INSTANCE"
                    ,objectFilter
                    );
                } else {
                temporaryData = m_DbDataStore.ReadOneRecord
                    ("CREDIT_DRIVER_INSTANCE"
                    ,objectFilter
                    );
                }
                if (temporaryData == null)
                    temporaryData = m_DbDataStore.EmptyBDS("CREDIT_DRIVER_INSTANCE"); 

                // Only the first row is used; the object is cached under the CredDrvInstID from
                // that row.
                if (temporaryData.Rows > 0) {
                    CREDIT_DRIVER_INSTANCE recordRead = new CREDIT_DRIVER_INSTANCE(temporaryData, 0);
                    cachedObject = DbCreditDriverInstance.Create(this, recordRead.CredDrvInstID, recordRead);
                    AddCachedObjectById(typeof(DbCreditDriverInstance), objectNumber, recordRead.CredDrvInstID, cachedObject);
                }

                // A missing instance reports ObjectNotFound with the CREDIT_DRIVER_INSTANCE file
                // type.
                if (cachedObject == null) {
                    ProcessOperationFailure(accessResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CREDIT_DRIVER_INSTANCE);
                } else {
                    ProcessOperationSuccess();
                }
            } catch (System.Exception e5) {
                // Exceptions are recorded on the result and not rethrown; ProcessOperationComplete
                // still runs in finally.
                ProcessOperationException(accessResult, e5);
            } finally { 
                ProcessOperationComplete(accessResult); 
            } 
            // Null means not found or failed, and the reported status tells the two apart.
            return cachedObject;
        }


#endregion
#region Private methods


#endregion
#region Delegate methods


#endregion
    }
}
#pragma warning restore 1591
