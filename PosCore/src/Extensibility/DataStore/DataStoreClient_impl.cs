/*
 * Read accessors on the partial DataStoreClient that turn rows of named tables from m_DbDataStore
 * into Db objects for services, printers, printer groups, interfaces, credit driver instances,
 * barcode format sets and employee class operators. Each method runs the same sequence: an
 * optional interceptor delegate can answer the call outright; otherwise a DataStoreResult is
 * allocated and tagged, a filter and sometimes a hierarchy ID and column list are built, and the
 * read goes through either the Direct or the plain store call depending on _LiveDatabaseReads.
 * Returned rows are wrapped in raw record classes and handed to per-type factories along with this
 * client. Outcomes are reported through ProcessOperationSuccess, ProcessOperationFailure or
 * ProcessOperationException, and ProcessOperationComplete closes every non-intercepted call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Elmetor.Application;

using Elmetor.PosCore.Extensibility;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore
{
    ////////////////////////////////////////////////////////////////////////////
    // DataStoreClient <=== StoreDefinition
    //
    // Public accessors for the all the DBAccessors that construct the
    // database objects.
    ////////////////////////////////////////////////////////////////////////////
    public partial class DataStoreClient
    {
        /// <summary>
        /// Returns one DbService per SERVICE row. The filter is never given a condition, and no
        /// hierarchy ID or column list is passed to the store, so every row the store returns for
        /// the table is included.
        /// </summary>
        public List<DbService> ReadAllServices()
        {
            // A non-null interceptor replaces the whole method: its return value goes straight
            // back and no result is allocated, logged or completed. The other accessors below use
            // the same arrangement with their own delegates.
            if (ReadAllServicesInterceptor != null)
            {
                return ReadAllServicesInterceptor();
            }

            // The result object carries the record type and function name through logging and the
            // Process* reporting calls. It must be set up before the try block because the finally
            // clause hands it to ProcessOperationComplete.
            DataStoreResult lGdoStoreResult = AllocateResult();
            lGdoStoreResult.DbRecordType = DbRecordType.DbService;
            lGdoStoreResult.Function = "ReadAllServices";

            Elmetor.DataStore.DataStoreFilter  lGdoFilter      = new Elmetor.DataStore.DataStoreFilter();
            List<string>                      lPropColumns    = new List<string>();

            // Copied from m_PropertyHierStrucID, but this read uses the two-argument ReadRecords
            // overload, so the value is not passed to the store here.
            long lPropHierStrucID = m_PropertyHierStrucID;

            // Logging happens only when m_AccessorLoggingLevel is positive, and it happens before
            // the read, so a logged call may still go on to fail.
            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(lGdoStoreResult);
            }

            List<DbService> lGdoResult = null;

            try
            {
                // The list is created inside the try block. If the read or a factory call throws,
                // the list built so far, possibly empty, is still returned after the exception is
                // reported, rather than null.
                lGdoResult = new List<DbService>();

                
                Elmetor.EGatewayHandlerCommon.BinaryDataSet lGdoSrcData = null;
                // _LiveDatabaseReads picks between the Direct store call and the plain one for the
                // same table and filter. Every accessor in this class makes the same choice, so
                // flipping the flag affects all of them at once.
                if( _LiveDatabaseReads )
                    lGdoSrcData = m_DbDataStore.ReadRecordsDirect("SERVICE", lGdoFilter );
                else
                    lGdoSrcData = m_DbDataStore.ReadRecords("SERVICE", lGdoFilter );

                // A null data set is replaced by the table's empty set from EmptyBDS, so the row
                // loop below can read Rows without a null check and simply runs zero times.
                if ( lGdoSrcData == null )
                {
                    lGdoSrcData = m_DbDataStore.EmptyBDS("SERVICE");
                }
 // Each row index is wrapped in a SERVICE record. For example, a data set with 3 rows yields
 // records for indexes 0, 1 and 2, in store order.
 for ( int idx = 0; idx < lGdoSrcData.Rows; idx++ )
                        {
                            SERVICE service = new SERVICE( lGdoSrcData, idx );
                            // The factory receives this client, the ServiceID read from the raw
                            // row and the raw row itself. No duplicate check is made, so repeated
                            // IDs produce repeated entries.
                            lGdoResult.Add( DbServiceFactory.Create( this, service.ServiceID, service ) );
                        }
                
                // Success is reported even when no rows came back. List readers never report
                // ObjectNotFound; an empty list is a normal result.
                ProcessOperationSuccess();
            }
            catch (Exception lGdoException)
            {
                // Any exception from the read, from wrapping a row or from a factory is caught and
                // passed to ProcessOperationException together with the result object. It is not
                // rethrown here, so the caller gets back whatever the result variable holds.
                ProcessOperationException(lGdoStoreResult, lGdoException);
            }
            finally
            {
                // This runs after success, failure or a caught exception alike. It is skipped only
                // when an interceptor answered the call.
                ProcessOperationComplete(lGdoStoreResult);
            }

            return lGdoResult;
        }

        /// <summary>
        /// Looks up a single printer by its key. It returns null, after reporting ObjectNotFound,
        /// when the store yields no row.
        /// </summary>
        public DbPrinter ReadPrinterByID(DbKey.PrinterID printerID)
        {
            if (ReadPrinterByIDInterceptor != null)
            {
                return ReadPrinterByIDInterceptor(printerID);
            }

            DataStoreResult lGdoStoreResult = AllocateResult();
            lGdoStoreResult.DbRecordType = DbRecordType.DbPrinter;
            lGdoStoreResult.Function = "ReadPrinterByID";

            Elmetor.DataStore.DataStoreFilter  lGdoFilter      = new Elmetor.DataStore.DataStoreFilter();
            List<string>                      lPropColumns    = new List<string>();

            // The key is recorded in Arguments as a long for logging and reporting, while the
            // filter below compares it as a 32-bit integer on the PrinterID column.
            lGdoStoreResult.Arguments.Add("printerID", (long) printerID);
            lGdoFilter.Add ("PrinterID", TypeCode.Int32, (int) printerID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(lGdoStoreResult);
            }

            DbPrinter lGdoResult = null;

            try
            {
                
                Elmetor.EGatewayHandlerCommon.BinaryDataSet lGdoSrcData = null;
                // ID lookups use the two-argument ReadOneRecord overload, which passes no
                // hierarchy ID and no column list. By-number lookups instead use the four-argument
                // form.
                if( _LiveDatabaseReads )
                    lGdoSrcData = m_DbDataStore.ReadOneRecordDirect("PRINTER", lGdoFilter );
                else
                    lGdoSrcData = m_DbDataStore.ReadOneRecord("PRINTER", lGdoFilter );

                if ( lGdoSrcData == null )
                {
                    lGdoSrcData = m_DbDataStore.EmptyBDS("PRINTER");
                }
                // Only row 0 is used. If the store returns more than one row, the extra rows are
                // ignored.
                if (lGdoSrcData.Rows > 0)
                        {
                            PRINTER printer = new PRINTER( lGdoSrcData, 0 );
                            lGdoResult = DbPrinterFactory.Create( this, printer.PrinterID, printer );
                        }
                // The result stays null either when no row came back or when the factory returned
                // null. Both cases are reported as ObjectNotFound with RawFileType.PRINTER.
                if (lGdoResult == null)
                {
                    ProcessOperationFailure(lGdoStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.PRINTER);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception lGdoException)
            {
                ProcessOperationException(lGdoStoreResult, lGdoException);
            }
            finally
            {
                ProcessOperationComplete(lGdoStoreResult);
            }

            // The return value is null after a not-found result or after an exception raised
            // before the factory assigned a value.
            return lGdoResult;
        }

        /// <summary>
        /// Looks up a printer by its object number rather than its key. For example, a call with 12
        /// stores "objectNumber" = 12L in Arguments and filters ObjectNumber = 12 as Int32. The
        /// read is scoped by m_PropertyHierStrucID and the "ObjectNumber" column, and returns null
        /// with ObjectNotFound if no row matches.
        /// </summary>
        public DbPrinter ReadPrinterByNumber(int objectNumber)
        {
            if (ReadPrinterByNumberInterceptor != null)
            {
                return ReadPrinterByNumberInterceptor(objectNumber);
            }

            DataStoreResult lGdoStoreResult = AllocateResult();
            lGdoStoreResult.DbRecordType = DbRecordType.DbPrinter;
            lGdoStoreResult.Function = "ReadPrinterByNumber";

            Elmetor.DataStore.DataStoreFilter  lGdoFilter      = new Elmetor.DataStore.DataStoreFilter();
            List<string>                      lPropColumns    = new List<string>();

            lGdoStoreResult.Arguments.Add("objectNumber", (long) objectNumber);

            lGdoFilter.Add ("ObjectNumber", TypeCode.Int32, objectNumber);

            // By-number reads pass the client's property hierarchy ID to the store, unlike the ID
            // reads above, which pass none.
            long lPropHierStrucID = m_PropertyHierStrucID;

            // The literal is non-empty, so "ObjectNumber" is always added. The column list passed
            // to the store therefore holds exactly that one name.
            if ("ObjectNumber".Length > 0)
                lPropColumns.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(lGdoStoreResult);
            }

            DbPrinter lGdoResult = null;

            try
            {
                
                Elmetor.EGatewayHandlerCommon.BinaryDataSet lGdoSrcData = null;
                // The four-argument overload carries the hierarchy ID and the column list along
                // with the filter. The Direct and plain branches receive identical arguments.
                if( _LiveDatabaseReads )
                    lGdoSrcData = m_DbDataStore.ReadOneRecordDirect("PRINTER", lPropHierStrucID, lGdoFilter, lPropColumns );
                else
                    lGdoSrcData = m_DbDataStore.ReadOneRecord("PRINTER", lPropHierStrucID, lGdoFilter, lPropColumns );

                if ( lGdoSrcData == null )
                {
                    lGdoSrcData = m_DbDataStore.EmptyBDS("PRINTER");
                }
                if (lGdoSrcData.Rows > 0)
                        {
                            PRINTER printer = new PRINTER( lGdoSrcData, 0 );
                            // The Db object is keyed by the PrinterID read from the row, not by
                            // the object number the caller supplied.
                            lGdoResult = DbPrinterFactory.Create( this, printer.PrinterID, printer );
                        }
                if (lGdoResult == null)
                {
                    ProcessOperationFailure(lGdoStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.PRINTER);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception lGdoException)
            {
                ProcessOperationException(lGdoStoreResult, lGdoException);
            }
            finally
            {
                ProcessOperationComplete(lGdoStoreResult);
            }

            return lGdoResult;
        }

        /// <summary>
        /// Returns every PRINTER row as a DbPrinter through the two-argument ReadRecords overload
        /// with an empty filter. The lPropHierStrucID copied below is not passed to the store.
        /// </summary>
        public List<DbPrinter> ReadPrinters()
        {
            if (ReadPrintersInterceptor != null)
            {
                return ReadPrintersInterceptor();
            }

            DataStoreResult lGdoStoreResult = AllocateResult();
            lGdoStoreResult.DbRecordType = DbRecordType.DbPrinter;
            lGdoStoreResult.Function = "ReadPrinters";

            Elmetor.DataStore.DataStoreFilter  lGdoFilter      = new Elmetor.DataStore.DataStoreFilter();
            List<string>                      lPropColumns    = new List<string>();

            long lPropHierStrucID = m_PropertyHierStrucID;

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(lGdoStoreResult);
            }

            List<DbPrinter> lGdoResult = null;

            try
            {
                lGdoResult = new List<DbPrinter>();

                
                Elmetor.EGatewayHandlerCommon.BinaryDataSet lGdoSrcData = null;
                if( _LiveDatabaseReads )
                    lGdoSrcData = m_DbDataStore.ReadRecordsDirect("PRINTER", lGdoFilter );
                else
                    lGdoSrcData = m_DbDataStore.ReadRecords("PRINTER", lGdoFilter );

                if ( lGdoSrcData == null )
                {
                    lGdoSrcData = m_DbDataStore.EmptyBDS("PRINTER");
                }
 // A null store result has already been replaced by an empty set, so zero rows give an empty list
 // and success is still reported.
 for ( int idx = 0; idx < lGdoSrcData.Rows; idx++ )
                        {
                            PRINTER printer = new PRINTER( lGdoSrcData, idx );
                            lGdoResult.Add( DbPrinterFactory.Create( this, printer.PrinterID, printer ) );
                        }
                
                ProcessOperationSuccess();
            }
            catch (Exception lGdoException)
            {
                ProcessOperationException(lGdoStoreResult, lGdoException);
            }
            finally
            {
                ProcessOperationComplete(lGdoStoreResult);
            }

            return lGdoResult;
        }

        /// <summary>
        /// Single-row lookup of a printer group by key. Unlike the other ID lookups here, the
        /// filter value is added as Int64 rather than cast to int.
        /// </summary>
        public DbPrinterGroup ReadPrinterGroupByIDInternal(DbKey.PrinterGroupID printerGroupID)
        {
            if (ReadPrinterGroupByIDInternalInterceptor != null)
            {
                return ReadPrinterGroupByIDInternalInterceptor(printerGroupID);
            }

            DataStoreResult lGdoStoreResult = AllocateResult();
            lGdoStoreResult.DbRecordType = DbRecordType.DbPrinterGroup;
            lGdoStoreResult.Function = "ReadPrinterGroupByIDInternal";

            Elmetor.DataStore.DataStoreFilter  lGdoFilter      = new Elmetor.DataStore.DataStoreFilter();
            List<string>                      lPropColumns    = new List<string>();

            lGdoStoreResult.Arguments.Add("printerGroupID", (long) printerGroupID);
            // The key is passed to the filter as a 64-bit value, so no narrowing cast is applied
            // on this path.
            lGdoFilter.Add ("PrinterGroupID", TypeCode.Int64, (long) printerGroupID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(lGdoStoreResult);
            }

            DbPrinterGroup lGdoResult = null;

            try
            {
                
                Elmetor.EGatewayHandlerCommon.BinaryDataSet lGdoSrcData = null;
                if( _LiveDatabaseReads )
                    lGdoSrcData = m_DbDataStore.ReadOneRecordDirect("PRINTER_GROUP", lGdoFilter );
                else
                    lGdoSrcData = m_DbDataStore.ReadOneRecord("PRINTER_GROUP", lGdoFilter );

                if ( lGdoSrcData == null )
                {
                    lGdoSrcData = m_DbDataStore.EmptyBDS("PRINTER_GROUP");
                }
                if (lGdoSrcData.Rows > 0)
                        {
                            PRINTER_GROUP printer = new PRINTER_GROUP( lGdoSrcData, 0 );
                            // The factory key comes from PrinterGroupID on the raw PRINTER_GROUP
                            // row.
                            lGdoResult = DbPrinterGroupFactory.Create( this, printer.PrinterGroupID, printer );
                        }
                if (lGdoResult == null)
                {
                    // Not found is reported with RawFileType.PRINTER_GROUP, and the method returns
                    // null.
                    ProcessOperationFailure(lGdoStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.PRINTER_GROUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception lGdoException)
            {
                ProcessOperationException(lGdoStoreResult, lGdoException);
            }
            finally
            {
                ProcessOperationComplete(lGdoStoreResult);
            }

            return lGdoResult;
        }

        /// <summary>
        /// Looks up a printer group by object number, scoped to m_PropertyHierStrucID with the
        /// single "ObjectNumber" column. Zero rows give null and ObjectNotFound, while several rows
        /// give a group built from row 0 only.
        /// </summary>
        public DbPrinterGroup ReadPrinterGroupByNumber(int objectNumber)
        {
            if (ReadPrinterGroupByNumberInterceptor != null)
            {
                return ReadPrinterGroupByNumberInterceptor(objectNumber);
            }

            DataStoreResult lGdoStoreResult = AllocateResult();
            lGdoStoreResult.DbRecordType = DbRecordType.DbPrinterGroup;
            lGdoStoreResult.Function = "ReadPrinterGroupByNumber";

            Elmetor.DataStore.DataStoreFilter  lGdoFilter      = new Elmetor.DataStore.DataStoreFilter();
            List<string>                      lPropColumns    = new List<string>();

            lGdoStoreResult.Arguments.Add("objectNumber", (long) objectNumber);

            lGdoFilter.Add ("ObjectNumber", TypeCode.Int32, objectNumber);

            long lPropHierStrucID = m_PropertyHierStrucID;

            if ("ObjectNumber".Length > 0)
                lPropColumns.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(lGdoStoreResult);
            }

            DbPrinterGroup lGdoResult = null;

            try
            {
                
                Elmetor.EGatewayHandlerCommon.BinaryDataSet lGdoSrcData = null;
                if( _LiveDatabaseReads )
                    lGdoSrcData = m_DbDataStore.ReadOneRecordDirect("PRINTER_GROUP", lPropHierStrucID, lGdoFilter, lPropColumns );
                else
                    lGdoSrcData = m_DbDataStore.ReadOneRecord("PRINTER_GROUP", lPropHierStrucID, lGdoFilter, lPropColumns );

                if ( lGdoSrcData == null )
                {
                    lGdoSrcData = m_DbDataStore.EmptyBDS("PRINTER_GROUP");
                }
                if (lGdoSrcData.Rows > 0)
                        {
                            PRINTER_GROUP printer = new PRINTER_GROUP( lGdoSrcData, 0 );
                            // As in the other by-number readers, the returned object is keyed by
                            // the row's PrinterGroupID, not by objectNumber.
                            lGdoResult = DbPrinterGroupFactory.Create( this, printer.PrinterGroupID, printer );
                        }
                if (lGdoResult == null)
                {
                    ProcessOperationFailure(lGdoStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.PRINTER_GROUP);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception lGdoException)
            {
                ProcessOperationException(lGdoStoreResult, lGdoException);
            }
            finally
            {
                ProcessOperationComplete(lGdoStoreResult);
            }

            return lGdoResult;
        }

        /// <summary>
        /// Returns all printer groups through the two-argument ReadRecords overload with an empty
        /// filter. An empty store result gives an empty list and is reported as a success.
        /// </summary>
        public List<DbPrinterGroup> ReadPrinterGroups()
        {
            if (ReadPrinterGroupsInterceptor != null)
            {
                return ReadPrinterGroupsInterceptor();
            }

            DataStoreResult lGdoStoreResult = AllocateResult();
            lGdoStoreResult.DbRecordType = DbRecordType.DbPrinterGroup;
            lGdoStoreResult.Function = "ReadPrinterGroups";

            Elmetor.DataStore.DataStoreFilter  lGdoFilter      = new Elmetor.DataStore.DataStoreFilter();
            List<string>                      lPropColumns    = new List<string>();

            long lPropHierStrucID = m_PropertyHierStrucID;

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(lGdoStoreResult);
            }

            List<DbPrinterGroup> lGdoResult = null;

            try
            {
                lGdoResult = new List<DbPrinterGroup>();

                
                Elmetor.EGatewayHandlerCommon.BinaryDataSet lGdoSrcData = null;
                if( _LiveDatabaseReads )
                    lGdoSrcData = m_DbDataStore.ReadRecordsDirect("PRINTER_GROUP", lGdoFilter );
                else
                    lGdoSrcData = m_DbDataStore.ReadRecords("PRINTER_GROUP", lGdoFilter );

                if ( lGdoSrcData == null )
                {
                    lGdoSrcData = m_DbDataStore.EmptyBDS("PRINTER_GROUP");
                }
 for ( int idx = 0; idx < lGdoSrcData.Rows; idx++ )
                        {
                            PRINTER_GROUP printer = new PRINTER_GROUP( lGdoSrcData, idx );
                            // One DbPrinterGroup is created per row index, keyed by that row's
                            // PrinterGroupID.
                            lGdoResult.Add( DbPrinterGroupFactory.Create( this, printer.PrinterGroupID, printer ) );
                        }
                
                ProcessOperationSuccess();
            }
            catch (Exception lGdoException)
            {
                ProcessOperationException(lGdoStoreResult, lGdoException);
            }
            finally
            {
                ProcessOperationComplete(lGdoStoreResult);
            }

            return lGdoResult;
        }

        /// <summary>
        /// Looks up one interface by key through the two-argument ReadOneRecord overload, with the
        /// key narrowed to int for the InterfaceID filter.
        /// </summary>
        public DbInterface ReadInterfaceByID(DbKey.InterfaceID interfaceID)
        {
            if (ReadInterfaceByIDInterceptor != null)
            {
                return ReadInterfaceByIDInterceptor(interfaceID);
            }

            DataStoreResult lGdoStoreResult = AllocateResult();
            lGdoStoreResult.DbRecordType = DbRecordType.DbInterface;
            lGdoStoreResult.Function = "ReadInterfaceByID";

            Elmetor.DataStore.DataStoreFilter  lGdoFilter      = new Elmetor.DataStore.DataStoreFilter();
            List<string>                      lPropColumns    = new List<string>();

            lGdoStoreResult.Arguments.Add("interfaceID", (long) interfaceID);
            lGdoFilter.Add ("InterfaceID", TypeCode.Int32, (int) interfaceID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(lGdoStoreResult);
            }

            DbInterface lGdoResult = null;

            try
            {
                
                Elmetor.EGatewayHandlerCommon.BinaryDataSet lGdoSrcData = null;
                if( _LiveDatabaseReads )
                    lGdoSrcData = m_DbDataStore.ReadOneRecordDirect("INTERFACE", lGdoFilter );
                else
                    lGdoSrcData = m_DbDataStore.ReadOneRecord("INTERFACE", lGdoFilter );

                if ( lGdoSrcData == null )
                {
                    lGdoSrcData = m_DbDataStore.EmptyBDS("INTERFACE");
                }
                if (lGdoSrcData.Rows > 0)
                        {
                            INTERFACE intrface = new INTERFACE( lGdoSrcData, 0 );
                            // The factory key is the InterfaceID read from the INTERFACE row
                            // wrapped at index 0.
                            lGdoResult = DbInterfaceFactory.Create( this, intrface.InterfaceID, intrface );
                        }
                if (lGdoResult == null)
                {
                    // Zero rows, or a null result from the factory, end as ObjectNotFound with
                    // RawFileType.INTERFACE and a null return.
                    ProcessOperationFailure(lGdoStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.INTERFACE);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception lGdoException)
            {
                ProcessOperationException(lGdoStoreResult, lGdoException);
            }
            finally
            {
                ProcessOperationComplete(lGdoStoreResult);
            }

            return lGdoResult;
        }

        /// <summary>
        /// Looks up an interface by object number using the property hierarchy ID and the
        /// "ObjectNumber" column. For example, 7 becomes Arguments "objectNumber" = 7L and the
        /// Int32 filter ObjectNumber = 7.
        /// </summary>
        public DbInterface ReadInterfaceByNum(int objectNumber)
        {
            if (ReadInterfaceByNumInterceptor != null)
            {
                return ReadInterfaceByNumInterceptor(objectNumber);
            }

            DataStoreResult lGdoStoreResult = AllocateResult();
            lGdoStoreResult.DbRecordType = DbRecordType.DbInterface;
            lGdoStoreResult.Function = "ReadInterfaceByNum";

            Elmetor.DataStore.DataStoreFilter  lGdoFilter      = new Elmetor.DataStore.DataStoreFilter();
            List<string>                      lPropColumns    = new List<string>();

            lGdoStoreResult.Arguments.Add("objectNumber", (long) objectNumber);

            lGdoFilter.Add ("ObjectNumber", TypeCode.Int32, objectNumber);

            long lPropHierStrucID = m_PropertyHierStrucID;

            if ("ObjectNumber".Length > 0)
                lPropColumns.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(lGdoStoreResult);
            }

            DbInterface lGdoResult = null;

            try
            {
                
                Elmetor.EGatewayHandlerCommon.BinaryDataSet lGdoSrcData = null;
                if( _LiveDatabaseReads )
                    lGdoSrcData = m_DbDataStore.ReadOneRecordDirect("INTERFACE", lPropHierStrucID, lGdoFilter, lPropColumns );
                else
                    lGdoSrcData = m_DbDataStore.ReadOneRecord("INTERFACE", lPropHierStrucID, lGdoFilter, lPropColumns );

                if ( lGdoSrcData == null )
                {
                    lGdoSrcData = m_DbDataStore.EmptyBDS("INTERFACE");
                }
                if (lGdoSrcData.Rows > 0)
                        {
                            INTERFACE intrface = new INTERFACE( lGdoSrcData, 0 );
                            // The returned object is keyed by the row's InterfaceID, not by
                            // objectNumber.
                            lGdoResult = DbInterfaceFactory.Create( this, intrface.InterfaceID, intrface );
                        }
                if (lGdoResult == null)
                {
                    ProcessOperationFailure(lGdoStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.INTERFACE);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception lGdoException)
            {
                ProcessOperationException(lGdoStoreResult, lGdoException);
            }
            finally
            {
                ProcessOperationComplete(lGdoStoreResult);
            }

            return lGdoResult;
        }

        /// <summary>
        /// Reads all interfaces. Unlike the other list readers, it calls the four-argument
        /// ReadRecords overload, so the property hierarchy ID and the "ObjectNumber" column go to
        /// the store while the filter stays empty.
        /// </summary>
        public List<DbInterface> ReadAllInterfaces()
        {
            if (ReadAllInterfacesInterceptor != null)
            {
                return ReadAllInterfacesInterceptor();
            }

            DataStoreResult lGdoStoreResult = AllocateResult();
            lGdoStoreResult.DbRecordType = DbRecordType.DbInterface;
            lGdoStoreResult.Function = "ReadAllInterfaces";

            Elmetor.DataStore.DataStoreFilter  lGdoFilter      = new Elmetor.DataStore.DataStoreFilter();
            List<string>                      lPropColumns    = new List<string>();

            long lPropHierStrucID = m_PropertyHierStrucID;

            // The non-empty literal makes this add unconditional, so the column list always holds
            // just "ObjectNumber".
            if ("ObjectNumber".Length > 0)
                lPropColumns.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(lGdoStoreResult);
            }

            List<DbInterface> lGdoResult = null;

            try
            {
                lGdoResult = new List<DbInterface>();

                
                Elmetor.EGatewayHandlerCommon.BinaryDataSet lGdoSrcData = null;
                // Both branches pass the hierarchy ID and column list, so this is the only list
                // reader whose store call depends on m_PropertyHierStrucID.
                if( _LiveDatabaseReads )
                    lGdoSrcData = m_DbDataStore.ReadRecordsDirect("INTERFACE", lPropHierStrucID, lGdoFilter, lPropColumns );
                else
                    lGdoSrcData = m_DbDataStore.ReadRecords("INTERFACE", lPropHierStrucID, lGdoFilter, lPropColumns );

                if ( lGdoSrcData == null )
                {
                    lGdoSrcData = m_DbDataStore.EmptyBDS("INTERFACE");
                }
 for ( int idx = 0; idx < lGdoSrcData.Rows; idx++ )
                        {
                            INTERFACE intrface = new INTERFACE( lGdoSrcData, idx );
                            // Each row becomes a DbInterface keyed by its own InterfaceID. A
                            // failure partway through leaves the earlier entries in the returned
                            // list.
                            lGdoResult.Add( DbInterfaceFactory.Create( this, intrface.InterfaceID, intrface ) );
                        }
                
                ProcessOperationSuccess();
            }
            catch (Exception lGdoException)
            {
                ProcessOperationException(lGdoStoreResult, lGdoException);
            }
            finally
            {
                ProcessOperationComplete(lGdoStoreResult);
            }

            return lGdoResult;
        }

        /// <summary>
        /// Looks up one credit driver instance by key with the two-argument ReadOneRecord overload.
        /// The key goes into Arguments as a long and into the CredDrvInstID filter as an int.
        /// </summary>
        public DbCreditDriverInstance ReadCreditDriverInstanceByID(DbKey.CredDrvInstID credDrvInstID)
        {
            if (ReadCreditDriverInstanceByIDInterceptor != null)
            {
                return ReadCreditDriverInstanceByIDInterceptor(credDrvInstID);
            }

            DataStoreResult lGdoStoreResult = AllocateResult();
            lGdoStoreResult.DbRecordType = DbRecordType.DbCreditDriverInstance;
            lGdoStoreResult.Function = "ReadCreditDriverInstanceByID";

            Elmetor.DataStore.DataStoreFilter  lGdoFilter      = new Elmetor.DataStore.DataStoreFilter();
            List<string>                      lPropColumns    = new List<string>();

            lGdoStoreResult.Arguments.Add("credDrvInstID", (long) credDrvInstID);
            lGdoFilter.Add ("CredDrvInstID", TypeCode.Int32, (int) credDrvInstID);

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(lGdoStoreResult);
            }

            DbCreditDriverInstance lGdoResult = null;

            try
            {
                
                Elmetor.EGatewayHandlerCommon.BinaryDataSet lGdoSrcData = null;
                if( _LiveDatabaseReads )
                    lGdoSrcData = m_DbDataStore.ReadOneRecordDirect("CREDIT_DRIVER_INSTANCE", lGdoFilter );
                else
                    lGdoSrcData = m_DbDataStore.ReadOneRecord("CREDIT_DRIVER_INSTANCE", lGdoFilter );

                if ( lGdoSrcData == null )
                {
                    lGdoSrcData = m_DbDataStore.EmptyBDS("CREDIT_DRIVER_INSTANCE");
                }
                if (lGdoSrcData.Rows > 0)
                        {
                            CREDIT_DRIVER_INSTANCE credDrvInst = new CREDIT_DRIVER_INSTANCE( lGdoSrcData, 0 );
                            // The factory key comes from CredDrvInstID on the wrapped
                            // CREDIT_DRIVER_INSTANCE row.
                            lGdoResult = DbCreditDriverInstanceFactory.Create( this, credDrvInst.CredDrvInstID, credDrvInst );
                        }
                if (lGdoResult == null)
                {
                    // A missing row is reported with RawFileType.CREDIT_DRIVER_INSTANCE, and null
                    // is returned.
                    ProcessOperationFailure(lGdoStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.CREDIT_DRIVER_INSTANCE);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception lGdoException)
            {
                ProcessOperationException(lGdoStoreResult, lGdoException);
            }
            finally
            {
                ProcessOperationComplete(lGdoStoreResult);
            }

            return lGdoResult;
        }

        /// <summary>
        /// Looks up a barcode format set by object number, scoped to m_PropertyHierStrucID with the
        /// "ObjectNumber" column. It returns null with ObjectNotFound when nothing matches.
        /// </summary>
        public DbBarcodeFormatSet ReadBarcodeFormatSetByNum(int objectNumber)
        {
            if (ReadBarcodeFormatSetByNumInterceptor != null)
            {
                return ReadBarcodeFormatSetByNumInterceptor(objectNumber);
            }

            DataStoreResult lGdoStoreResult = AllocateResult();
            lGdoStoreResult.DbRecordType = DbRecordType.DbBarcodeFormatSet;
            lGdoStoreResult.Function = "ReadBarcodeFormatSetByNum";

            Elmetor.DataStore.DataStoreFilter  lGdoFilter      = new Elmetor.DataStore.DataStoreFilter();
            List<string>                      lPropColumns    = new List<string>();

            lGdoStoreResult.Arguments.Add("objectNumber", (long) objectNumber);

            lGdoFilter.Add ("ObjectNumber", TypeCode.Int32, objectNumber);

            long lPropHierStrucID = m_PropertyHierStrucID;

            if ("ObjectNumber".Length > 0)
                lPropColumns.Add("ObjectNumber");

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(lGdoStoreResult);
            }

            DbBarcodeFormatSet lGdoResult = null;

            try
            {
                
                Elmetor.EGatewayHandlerCommon.BinaryDataSet lGdoSrcData = null;
                if( _LiveDatabaseReads )
                    lGdoSrcData = m_DbDataStore.ReadOneRecordDirect("BARCODE_FORMAT_SET", lPropHierStrucID, lGdoFilter, lPropColumns );
                else
                    lGdoSrcData = m_DbDataStore.ReadOneRecord("BARCODE_FORMAT_SET", lPropHierStrucID, lGdoFilter, lPropColumns );

                if ( lGdoSrcData == null )
                {
                    lGdoSrcData = m_DbDataStore.EmptyBDS("BARCODE_FORMAT_SET");
                }
                if (lGdoSrcData.Rows > 0)
                        {
                            BARCODE_FORMAT_SET barcodeFormatSet = new BARCODE_FORMAT_SET( lGdoSrcData, 0 );
                            // The object is keyed by BarcodeFormatSetID from the row, even though
                            // the lookup itself was by object number.
                            lGdoResult = DbBarcodeFormatSetFactory.Create( this, barcodeFormatSet.BarcodeFormatSetID, barcodeFormatSet );
                        }
                if (lGdoResult == null)
                {
                    ProcessOperationFailure(lGdoStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.BARCODE_FORMAT_SET);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception lGdoException)
            {
                ProcessOperationException(lGdoStoreResult, lGdoException);
            }
            finally
            {
                ProcessOperationComplete(lGdoStoreResult);
            }

            return lGdoResult;
        }

        /// <summary>
        /// Looks up an employee class operator by key within a scope chosen by revCtrID. Both
        /// arguments are logged as longs, while only the key goes into the EmpClassID filter, as an
        /// int.
        /// </summary>
        public DbEmployeeClassOperator ReadEmployeeClassOperatorByID(int revCtrID, DbKey.EmpClassID employeeClassOperatorID)
        {
            if (ReadEmployeeClassOperatorByIDInterceptor != null)
            {
                return ReadEmployeeClassOperatorByIDInterceptor(revCtrID, employeeClassOperatorID);
            }

            DataStoreResult lGdoStoreResult = AllocateResult();
            lGdoStoreResult.DbRecordType = DbRecordType.DbEmployeeClassOperator;
            lGdoStoreResult.Function = "ReadEmployeeClassOperatorByID";

            Elmetor.DataStore.DataStoreFilter  lGdoFilter      = new Elmetor.DataStore.DataStoreFilter();
            List<string>                      lPropColumns    = new List<string>();

            lGdoStoreResult.Arguments.Add("revCtrID", (long) revCtrID);
            lGdoStoreResult.Arguments.Add("employeeClassOperatorID", (long) employeeClassOperatorID);
            lGdoFilter.Add ("EmpClassID", TypeCode.Int32, (int) employeeClassOperatorID);

            // Unlike the other accessors, the hierarchy ID here is not m_PropertyHierStrucID but
            // the value RevCtrID_To_HierStrucID returns for revCtrID. Two calls with the same key
            // but different revCtrID values can therefore read different scopes.
            long lPropHierStrucID = RevCtrID_To_HierStrucID(revCtrID);

            if ("".Length > 0)
                lPropColumns.Add("");

            if (m_AccessorLoggingLevel > 0)
            {
                LogAccessor(lGdoStoreResult);
            }

            DbEmployeeClassOperator lGdoResult = null;

            try
            {
                
                Elmetor.EGatewayHandlerCommon.BinaryDataSet lGdoSrcData = null;
                // Both branches pass the hierarchy derived from revCtrID, the EmpClassID filter
                // and lPropColumns to the four-argument ReadOneRecord overload.
                if( _LiveDatabaseReads )
                    lGdoSrcData = m_DbDataStore.ReadOneRecordDirect("EMPLOYEE_CLASS_OPERATOR", lPropHierStrucID, lGdoFilter, lPropColumns );
                else
                    lGdoSrcData = m_DbDataStore.ReadOneRecord("EMPLOYEE_CLASS_OPERATOR", lPropHierStrucID, lGdoFilter, lPropColumns );

                if ( lGdoSrcData == null )
                {
                    lGdoSrcData = m_DbDataStore.EmptyBDS("EMPLOYEE_CLASS_OPERATOR");
                }
                if (lGdoSrcData.Rows > 0)
                        {
                            EMPLOYEE_CLASS_OPERATOR employeeClassOperator = new EMPLOYEE_CLASS_OPERATOR( lGdoSrcData, 0 );
                            // The factory key is EmployeeClassOperatorID read from the row at
                            // index 0.
                            lGdoResult = DbEmployeeClassOperatorFactory.Create( this, employeeClassOperator.EmployeeClassOperatorID, employeeClassOperator );
                        }
                if (lGdoResult == null)
                {
                    // No row, or a null factory result, is reported with
                    // RawFileType.EMPLOYEE_CLASS_OPERATOR, and the method returns null.
                    ProcessOperationFailure(lGdoStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.EMPLOYEE_CLASS_OPERATOR);
                }
                else
                {
                    ProcessOperationSuccess();
                }
            }
            catch (Exception lGdoException)
            {
                ProcessOperationException(lGdoStoreResult, lGdoException);
            }
            finally
            {
                ProcessOperationComplete(lGdoStoreResult);
            }

            // The value returned is the factory result, or null after not-found or a caught
            // exception. ProcessOperationComplete has already run by this point.
            return lGdoResult;
        }

    }
}
