/*
 * Reads group event areas, group event definitions and their Dtl rows, group event statuses,
 * components and component condiments from m_DbDataStore, and wraps each raw row in a Db record
 * through that record's factory. Every public read first hands the call to its interceptor
 * delegate. Only when none is set does it allocate a DataStoreResult, record its function name and
 * arguments, build a DataStoreFilter and, when logging is on, log the accessor. The read then goes
 * to the Direct variant when _LiveDatabaseReads is set and to the plain variant otherwise.
 * Single-record reads report ObjectNotFound when no record results, list reads report success even
 * when empty, and ProcessOperationComplete closes each allocated result in a finally block.
 */
using Elmetor.DataStore;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore
{
  public partial class DataStoreClient
  {
    /// <summary>
    /// Looks up one group event area by key. The key is cast to long and matched against
    /// GroupEventAreaID as an Int64, so a key of 42 gives the filter GroupEventAreaID = 42. Returns
    /// null when nothing matches or the read throws, so callers must check for null.
    /// </summary>
    public DbGroupEventArea ReadGroupEventAreaByID(DbRecords.DbKey.GroupEventAreaID groupEventAreaID)

    {
      // When an interceptor is set, its result is returned unchanged and none of the bookkeeping
      // below runs: no DataStoreResult is allocated, nothing is logged and
      // ProcessOperationComplete is not called.
      if (ReadGroupEventAreaByIDInterceptor != null)
      {
        return ReadGroupEventAreaByIDInterceptor(groupEventAreaID);
      }

      DataStoreResult dataStoreResult = AllocateResult();
      dataStoreResult.DbRecordType = DbRecordType.DbGroupEventArea;
      dataStoreResult.Function = "ReadGroupEventAreaByID";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();
      List<string> dataStoreSortFieldList = new List<string>();

      // Arguments are recorded on the result before LogAccessor runs, so both the logged entry and
      // any later failure report carry the requested key.
      dataStoreResult.Arguments.Add("groupEventAreaID", groupEventAreaID);
      dataStoreFilter.Add("GroupEventAreaID", TypeCode.Int64, (long)groupEventAreaID);

      // Logging happens before the read, so an accessor entry is written even when the read then
      // fails or throws.
      if (m_AccessorLoggingLevel > 0)
        LogAccessor(dataStoreResult);

      DbGroupEventArea dbGroupEventArea = null;
      try
      {
        BinaryDataSet bds = null;
        // _LiveDatabaseReads picks ReadOneRecordDirect over ReadOneRecord. This ID read passes
        // only the table name and the filter, with no propertyHierStrucID or sort list, unlike the
        // number-based reads further down.
        if (_LiveDatabaseReads)
        {
          bds = m_DbDataStore.ReadOneRecordDirect("GROUP_EVENT_AREA", dataStoreFilter);
        }
        else
        {
          bds = m_DbDataStore.ReadOneRecord("GROUP_EVENT_AREA", dataStoreFilter);
        }
        

        // Emtpy Result permitted
        if (bds == null)
        {
          // Substituting an empty set for null lets the single Rows check below handle both no
          // data and no matching row, without dereferencing null.
          bds = m_DbDataStore.EmptyBDS("GROUP_EVENT_AREA");
        }

        // Only row 0 is used, and any further matching rows are ignored. With Rows = 0 no raw
        // record is built and dbGroupEventArea stays null.
        if (bds.Rows > 0)
        {
          GROUP_EVENT_AREA rawGroupEventArea;
          rawGroupEventArea = new GROUP_EVENT_AREA(bds, 0);
          // The factory receives this client, the ID read back from the raw row rather than the
          // requested key, and the raw row itself.
          dbGroupEventArea = DbRecords.DbGroupEventAreaFactory.Create(this, rawGroupEventArea.GroupEventAreaID, rawGroupEventArea);
           
        }

        // A null record, whether from an empty set or from the factory returning null, is reported
        // as ObjectNotFound against RawFileType.GROUP_EVENT_AREA. The method still returns null
        // rather than throwing.
        if (dbGroupEventArea == null)
        {
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_AREA);
        }
        else
        {
          ProcessOperationSuccess();
        }
      }
      catch (Exception exc)
      {
        // Exceptions from the read, the raw record constructor or the factory go to
        // ProcessOperationException and are not rethrown, so the method returns whatever
        // dbGroupEventArea held when the throw happened.
        ProcessOperationException(dataStoreResult, exc);
      }
      finally
      {
        // Runs on every non-intercepted path, whether the outcome was success, ObjectNotFound or
        // an exception, so the result allocated above is completed once in every case.
        ProcessOperationComplete(dataStoreResult);
      }

      return dbGroupEventArea;
        }

    /// <summary>
    /// Looks up one group event area by object number, matched as an Int32 ObjectNumber field.
    /// Unlike the ID read, it passes propertyHierStrucID and a sort list along with the filter.
    /// Returns null when no row matches or the read throws.
    /// </summary>
    public DbGroupEventArea ReadGroupEventAreaByNum(int objectNumber)

    {
      if (ReadGroupEventAreaByNumInterceptor != null)
      {
        return ReadGroupEventAreaByNumInterceptor(objectNumber);
      }

      DataStoreResult dataStoreResult = AllocateResult();
      dataStoreResult.DbRecordType = DbRecordType.DbGroupEventArea;
      dataStoreResult.Function = "ReadGroupEventAreaByNum";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();
      List<string> dataStoreSortFieldList = new List<string>();

      dataStoreResult.Arguments.Add("objectNumber", objectNumber);
      dataStoreFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
      // The field is copied to a local before the read, so the read uses the value the field held
      // on entry.
      long propertyHierStrucID = m_PropertyHierStrucID;

      // The literal is non-empty, so the sort list always holds the single field ObjectNumber when
      // it reaches the read.
      if ("ObjectNumber".Length > 0)
      {
        dataStoreSortFieldList.Add("ObjectNumber");
      }

      if (m_AccessorLoggingLevel > 0)
        LogAccessor(dataStoreResult);

      DbGroupEventArea dbGroupEventArea = null;
      try
      {
        BinaryDataSet bds = null;
        // Both read variants here take propertyHierStrucID and the sort list in addition to the
        // filter.
        if (_LiveDatabaseReads)
        {
          bds = m_DbDataStore.ReadOneRecordDirect("GROUP_EVENT_AREA", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        else
        {
          bds = m_DbDataStore.ReadOneRecord("GROUP_EVENT_AREA", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        

        // Emtpy Result permitted
        if (bds == null)
        {
          bds = m_DbDataStore.EmptyBDS("GROUP_EVENT_AREA");
        }

        // As in the ID read, only row 0 becomes a record. A call with objectNumber 7 that finds no
        // row leaves the record null and leads to ObjectNotFound below.
        if (bds.Rows > 0)
        {
          GROUP_EVENT_AREA rawGroupEventArea;
          rawGroupEventArea = new GROUP_EVENT_AREA(bds, 0);
          dbGroupEventArea = DbRecords.DbGroupEventAreaFactory.Create(this, rawGroupEventArea.GroupEventAreaID, rawGroupEventArea);
           
        }

        if (dbGroupEventArea == null)
        {
          // ObjectNotFound here means no row with this object number came back for the
          // propertyHierStrucID passed to the read.
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_AREA);
        }
        else
        {
          ProcessOperationSuccess();
        }
      }
      catch (Exception exc)
      {
        ProcessOperationException(dataStoreResult, exc);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return dbGroupEventArea;
        }

    /// <summary>
    /// Returns every group event area row as a list. The filter stays empty, so only
    /// propertyHierStrucID is passed to narrow the read, and ObjectNumber is passed as the sort
    /// field.
    /// </summary>
    public List<DbGroupEventArea> ReadAllGroupEventAreas()

    {
      if (ReadAllGroupEventAreasInterceptor != null)
      {
        return ReadAllGroupEventAreasInterceptor();
      }

      DataStoreResult dataStoreResult = AllocateResult();
      dataStoreResult.DbRecordType = DbRecordType.DbGroupEventArea;
      dataStoreResult.Function = "ReadAllGroupEventAreas";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();
      List<string> dataStoreSortFieldList = new List<string>();

      long propertyHierStrucID = m_PropertyHierStrucID;

      if ("ObjectNumber".Length > 0)
      {
        dataStoreSortFieldList.Add("ObjectNumber");
      }

      if (m_AccessorLoggingLevel > 0)
        LogAccessor(dataStoreResult);

      List<DbGroupEventArea> dbGroupEventAreaList = null;
      try
      {
        // The list is created inside the try before reading, so the non-intercepted path returns a
        // list rather than null. An empty read yields an empty list, and a throw partway through
        // the loop yields the records built so far.
        dbGroupEventAreaList = new List<DbGroupEventArea>();
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
        {
          bds = m_DbDataStore.ReadRecordsDirect("GROUP_EVENT_AREA", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        else
        {
          bds = m_DbDataStore.ReadRecords("GROUP_EVENT_AREA", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        

        // Emtpy Result permitted
        if (bds == null)
        {
          bds = m_DbDataStore.EmptyBDS("GROUP_EVENT_AREA");
        }

        // One record is built per row, in row order. With Rows = 3 the loop builds records for
        // rows 0, 1 and 2, and the list holds three entries.
        for (int i = 0; i < bds.Rows; i++)
        {
          GROUP_EVENT_AREA rawGroupEventArea;
          rawGroupEventArea = new GROUP_EVENT_AREA(bds, i);
          dbGroupEventAreaList.Add(DbRecords.DbGroupEventAreaFactory.Create(this, rawGroupEventArea.GroupEventAreaID, rawGroupEventArea));
           
        }
        // Success is reported even for zero rows. An empty list is not treated as ObjectNotFound,
        // unlike the single-record reads.
        ProcessOperationSuccess();
      }
      catch (Exception exc)
      {
        ProcessOperationException(dataStoreResult, exc);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return dbGroupEventAreaList;
        }

    /// <summary>
    /// Same flow as ReadGroupEventAreaByID, run against GROUP_EVENT_DEF_DTL and keyed on
    /// GroupEventDefDtlID as an Int64. Returns null and reports ObjectNotFound when no row matches.
    /// </summary>
    public DbGroupEventDefDtl ReadGroupEventDefDtlByID(DbRecords.DbKey.GroupEventDefDtlID groupEventDefDtlID)

    {
      if (ReadGroupEventDefDtlByIDInterceptor != null)
      {
        return ReadGroupEventDefDtlByIDInterceptor(groupEventDefDtlID);
      }

      DataStoreResult dataStoreResult = AllocateResult();
      dataStoreResult.DbRecordType = DbRecordType.DbGroupEventDefDtl;
      dataStoreResult.Function = "ReadGroupEventDefDtlByID";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();
      List<string> dataStoreSortFieldList = new List<string>();

      dataStoreResult.Arguments.Add("groupEventDefDtlID", groupEventDefDtlID);
      dataStoreFilter.Add("GroupEventDefDtlID", TypeCode.Int64, (long)groupEventDefDtlID);

      if (m_AccessorLoggingLevel > 0)
        LogAccessor(dataStoreResult);

      DbGroupEventDefDtl dbGroupEventDefDtl = null;
      try
      {
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
        {
          // Like the other ID reads, this passes only the table name and filter, with no
          // propertyHierStrucID or sort list.
          bds = m_DbDataStore.ReadOneRecordDirect("GROUP_EVENT_DEF_DTL", dataStoreFilter);
        }
        else
        {
          bds = m_DbDataStore.ReadOneRecord("GROUP_EVENT_DEF_DTL", dataStoreFilter);
        }
        

        // Emtpy Result permitted
        if (bds == null)
        {
          bds = m_DbDataStore.EmptyBDS("GROUP_EVENT_DEF_DTL");
        }

        if (bds.Rows > 0)
        {
          GROUP_EVENT_DEF_DTL rawGroupEventDefDtl;
          rawGroupEventDefDtl = new GROUP_EVENT_DEF_DTL(bds, 0);
          // The record is keyed by the GroupEventDefDtlID read from the row, not by the argument
          // passed in.
          dbGroupEventDefDtl = DbRecords.DbGroupEventDefDtlFactory.Create(this, rawGroupEventDefDtl.GroupEventDefDtlID, rawGroupEventDefDtl);
           
        }

        if (dbGroupEventDefDtl == null)
        {
          // The failure is tagged with RawFileType.GROUP_EVENT_DEF_DTL, so it is reported against
          // this table rather than the group event area table.
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_DEF_DTL);
        }
        else
        {
          ProcessOperationSuccess();
        }
      }
      catch (Exception exc)
      {
        ProcessOperationException(dataStoreResult, exc);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return dbGroupEventDefDtl;
        }

    /// <summary>
    /// Reads every GROUP_EVENT_DEF_DTL row with an empty filter, passing m_PropertyHierStrucID to
    /// the read. Returns a list, empty when no rows come back.
    /// </summary>
    public List<DbGroupEventDefDtl> ReadAllGroupEventDefDtls()

    {
      if (ReadAllGroupEventDefDtlsInterceptor != null)
      {
        return ReadAllGroupEventDefDtlsInterceptor();
      }

      DataStoreResult dataStoreResult = AllocateResult();
      dataStoreResult.DbRecordType = DbRecordType.DbGroupEventDefDtl;
      dataStoreResult.Function = "ReadAllGroupEventDefDtls";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();
      List<string> dataStoreSortFieldList = new List<string>();

      long propertyHierStrucID = m_PropertyHierStrucID;

      if ("".Length > 0)
      {
        dataStoreSortFieldList.Add("");
      }

      if (m_AccessorLoggingLevel > 0)
        LogAccessor(dataStoreResult);

      List<DbGroupEventDefDtl> dbGroupEventDefDtlList = null;
      try
      {
        dbGroupEventDefDtlList = new List<DbGroupEventDefDtl>();
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
        {
          // The sort list passed here is empty, so this method requests no ordering and the list
          // follows the order in which the data store returns rows.
          bds = m_DbDataStore.ReadRecordsDirect("GROUP_EVENT_DEF_DTL", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        else
        {
          bds = m_DbDataStore.ReadRecords("GROUP_EVENT_DEF_DTL", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        

        // Emtpy Result permitted
        if (bds == null)
        {
          bds = m_DbDataStore.EmptyBDS("GROUP_EVENT_DEF_DTL");
        }

        for (int i = 0; i < bds.Rows; i++)
        {
          GROUP_EVENT_DEF_DTL rawGroupEventDefDtl;
          rawGroupEventDefDtl = new GROUP_EVENT_DEF_DTL(bds, i);
          // Each row yields one record keyed by its own GroupEventDefDtlID. Two rows give two
          // entries, in the order the rows came back.
          dbGroupEventDefDtlList.Add(DbRecords.DbGroupEventDefDtlFactory.Create(this, rawGroupEventDefDtl.GroupEventDefDtlID, rawGroupEventDefDtl));
           
        }
        // Reached after the loop finishes, including when Rows is 0.
        ProcessOperationSuccess();
      }
      catch (Exception exc)
      {
        ProcessOperationException(dataStoreResult, exc);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return dbGroupEventDefDtlList;
        }

    /// <summary>
    /// Same flow as the other ID reads, against GROUP_EVENT_DEF and keyed on GroupEventDefID cast
    /// to Int64. Returns null when nothing matches or the read throws.
    /// </summary>
    public DbGroupEventDef ReadGroupEventDefByID(DbRecords.DbKey.GroupEventDefID groupEventDefID)

    {
      if (ReadGroupEventDefByIDInterceptor != null)
      {
        return ReadGroupEventDefByIDInterceptor(groupEventDefID);
      }

      DataStoreResult dataStoreResult = AllocateResult();
      dataStoreResult.DbRecordType = DbRecordType.DbGroupEventDef;
      dataStoreResult.Function = "ReadGroupEventDefByID";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();
      List<string> dataStoreSortFieldList = new List<string>();

      dataStoreResult.Arguments.Add("groupEventDefID", groupEventDefID);
      // The explicit long cast turns the DbKey value into the Int64 the filter compares, so the
      // key and the column must agree on that width.
      dataStoreFilter.Add("GroupEventDefID", TypeCode.Int64, (long)groupEventDefID);

      if (m_AccessorLoggingLevel > 0)
        LogAccessor(dataStoreResult);

      DbGroupEventDef dbGroupEventDef = null;
      try
      {
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
        {
          bds = m_DbDataStore.ReadOneRecordDirect("GROUP_EVENT_DEF", dataStoreFilter);
        }
        else
        {
          bds = m_DbDataStore.ReadOneRecord("GROUP_EVENT_DEF", dataStoreFilter);
        }
        

        // Emtpy Result permitted
        if (bds == null)
        {
          bds = m_DbDataStore.EmptyBDS("GROUP_EVENT_DEF");
        }

        if (bds.Rows > 0)
        {
          GROUP_EVENT_DEF rawGroupEventDef;
          rawGroupEventDef = new GROUP_EVENT_DEF(bds, 0);
          // Only row 0 is turned into a DbGroupEventDef, keyed by the GroupEventDefID read from
          // that row.
          dbGroupEventDef = DbRecords.DbGroupEventDefFactory.Create(this, rawGroupEventDef.GroupEventDefID, rawGroupEventDef);
           
        }

        if (dbGroupEventDef == null)
        {
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_DEF);
        }
        else
        {
          ProcessOperationSuccess();
        }
      }
      catch (Exception exc)
      {
        ProcessOperationException(dataStoreResult, exc);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return dbGroupEventDef;
        }

    /// <summary>
    /// Reads one group event definition by object number, compared as Int32, passing
    /// m_PropertyHierStrucID and ObjectNumber as the sort field. Returns null and reports
    /// ObjectNotFound when no row matches.
    /// </summary>
    public DbGroupEventDef ReadGroupEventDefByNum(int objectNumber)

    {
      if (ReadGroupEventDefByNumInterceptor != null)
      {
        return ReadGroupEventDefByNumInterceptor(objectNumber);
      }

      DataStoreResult dataStoreResult = AllocateResult();
      dataStoreResult.DbRecordType = DbRecordType.DbGroupEventDef;
      dataStoreResult.Function = "ReadGroupEventDefByNum";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();
      List<string> dataStoreSortFieldList = new List<string>();

      dataStoreResult.Arguments.Add("objectNumber", objectNumber);
      dataStoreFilter.Add("ObjectNumber", TypeCode.Int32, objectNumber);
      long propertyHierStrucID = m_PropertyHierStrucID;

      if ("ObjectNumber".Length > 0)
      {
        dataStoreSortFieldList.Add("ObjectNumber");
      }

      if (m_AccessorLoggingLevel > 0)
        LogAccessor(dataStoreResult);

      DbGroupEventDef dbGroupEventDef = null;
      try
      {
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
        {
          // The Direct or plain single-record read receives the same four arguments either way, so
          // the switch changes only which data store method serves the call.
          bds = m_DbDataStore.ReadOneRecordDirect("GROUP_EVENT_DEF", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        else
        {
          bds = m_DbDataStore.ReadOneRecord("GROUP_EVENT_DEF", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        

        // Emtpy Result permitted
        if (bds == null)
        {
          bds = m_DbDataStore.EmptyBDS("GROUP_EVENT_DEF");
        }

        if (bds.Rows > 0)
        {
          GROUP_EVENT_DEF rawGroupEventDef;
          rawGroupEventDef = new GROUP_EVENT_DEF(bds, 0);
          dbGroupEventDef = DbRecords.DbGroupEventDefFactory.Create(this, rawGroupEventDef.GroupEventDefID, rawGroupEventDef);
           
        }

        if (dbGroupEventDef == null)
        {
          // Not finding the number is reported as ObjectNotFound against
          // RawFileType.GROUP_EVENT_DEF, and null is returned.
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_DEF);
        }
        else
        {
          ProcessOperationSuccess();
        }
      }
      catch (Exception exc)
      {
        ProcessOperationException(dataStoreResult, exc);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return dbGroupEventDef;
        }

    /// <summary>
    /// Returns all group event definitions for m_PropertyHierStrucID, with ObjectNumber as the sort
    /// field and no filter. The list is empty rather than null when nothing is stored.
    /// </summary>
    public List<DbGroupEventDef> ReadAllGroupEventDefs()

    {
      if (ReadAllGroupEventDefsInterceptor != null)
      {
        return ReadAllGroupEventDefsInterceptor();
      }

      DataStoreResult dataStoreResult = AllocateResult();
      dataStoreResult.DbRecordType = DbRecordType.DbGroupEventDef;
      dataStoreResult.Function = "ReadAllGroupEventDefs";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();
      List<string> dataStoreSortFieldList = new List<string>();

      long propertyHierStrucID = m_PropertyHierStrucID;

      if ("ObjectNumber".Length > 0)
      {
        dataStoreSortFieldList.Add("ObjectNumber");
      }

      if (m_AccessorLoggingLevel > 0)
        LogAccessor(dataStoreResult);

      List<DbGroupEventDef> dbGroupEventDefList = null;
      try
      {
        dbGroupEventDefList = new List<DbGroupEventDef>();
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
        {
          bds = m_DbDataStore.ReadRecordsDirect("GROUP_EVENT_DEF", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        else
        {
          bds = m_DbDataStore.ReadRecords("GROUP_EVENT_DEF", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        

        // Emtpy Result permitted
        if (bds == null)
        {
          bds = m_DbDataStore.EmptyBDS("GROUP_EVENT_DEF");
        }

        // Records are added in row order, so the list follows whatever order the read applied for
        // the ObjectNumber sort field.
        for (int i = 0; i < bds.Rows; i++)
        {
          GROUP_EVENT_DEF rawGroupEventDef;
          rawGroupEventDef = new GROUP_EVENT_DEF(bds, i);
          dbGroupEventDefList.Add(DbRecords.DbGroupEventDefFactory.Create(this, rawGroupEventDef.GroupEventDefID, rawGroupEventDef));
           
        }
        // An empty table still counts as success here.
        ProcessOperationSuccess();
      }
      catch (Exception exc)
      {
        ProcessOperationException(dataStoreResult, exc);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return dbGroupEventDefList;
        }

    /// <summary>
    /// Same flow as the other ID reads, against GROUP_EVENT_STATUS and keyed on GroupEventStatusID
    /// as an Int64.
    /// </summary>
    public DbGroupEventStatus ReadGroupEventStatusByID(DbRecords.DbKey.GroupEventStatusID groupEventStatusID)

    {
      if (ReadGroupEventStatusByIDInterceptor != null)
      {
        return ReadGroupEventStatusByIDInterceptor(groupEventStatusID);
      }

      DataStoreResult dataStoreResult = AllocateResult();
      dataStoreResult.DbRecordType = DbRecordType.DbGroupEventStatus;
      dataStoreResult.Function = "ReadGroupEventStatusByID";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();
      List<string> dataStoreSortFieldList = new List<string>();

      dataStoreResult.Arguments.Add("groupEventStatusID", groupEventStatusID);
      dataStoreFilter.Add("GroupEventStatusID", TypeCode.Int64, (long)groupEventStatusID);

      if (m_AccessorLoggingLevel > 0)
        LogAccessor(dataStoreResult);

      DbGroupEventStatus dbGroupEventStatus = null;
      try
      {
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
        {
          bds = m_DbDataStore.ReadOneRecordDirect("GROUP_EVENT_STATUS", dataStoreFilter);
        }
        else
        {
          bds = m_DbDataStore.ReadOneRecord("GROUP_EVENT_STATUS", dataStoreFilter);
        }
        

        // Emtpy Result permitted
        if (bds == null)
        {
          bds = m_DbDataStore.EmptyBDS("GROUP_EVENT_STATUS");
        }

        if (bds.Rows > 0)
        {
          GROUP_EVENT_STATUS rawGroupEventStatus;
          rawGroupEventStatus = new GROUP_EVENT_STATUS(bds, 0);
          // The status record is keyed by GroupEventStatusID from the row. A matched key of 15
          // therefore creates the record with ID 15.
          dbGroupEventStatus = DbRecords.DbGroupEventStatusFactory.Create(this, rawGroupEventStatus.GroupEventStatusID, rawGroupEventStatus);
           
        }

        if (dbGroupEventStatus == null)
        {
          // Failures are tagged with RawFileType.GROUP_EVENT_STATUS.
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_STATUS);
        }
        else
        {
          ProcessOperationSuccess();
        }
      }
      catch (Exception exc)
      {
        ProcessOperationException(dataStoreResult, exc);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return dbGroupEventStatus;
        }

    /// <summary>
    /// Finds a status by the definition it belongs to. It takes a GroupEventDefID, filters
    /// GROUP_EVENT_STATUS on the GroupEventDefID column, and passes m_PropertyHierStrucID to the
    /// read.
    /// </summary>
    public DbGroupEventStatus ReadGroupEventStatusByDefID(DbRecords.DbKey.GroupEventDefID groupEventDefID)

    {
      if (ReadGroupEventStatusByDefIDInterceptor != null)
      {
        return ReadGroupEventStatusByDefIDInterceptor(groupEventDefID);
      }

      DataStoreResult dataStoreResult = AllocateResult();
      dataStoreResult.DbRecordType = DbRecordType.DbGroupEventStatus;
      dataStoreResult.Function = "ReadGroupEventStatusByDefID";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();
      List<string> dataStoreSortFieldList = new List<string>();

      dataStoreResult.Arguments.Add("groupEventDefID", groupEventDefID);
      // The filter column is GroupEventDefID, while the record is created below with the row's
      // GroupEventStatusID, so the returned key differs from the one passed in.
      dataStoreFilter.Add("GroupEventDefID", TypeCode.Int64, (long)groupEventDefID);
      long propertyHierStrucID = m_PropertyHierStrucID;

      if ("".Length > 0)
      {
        dataStoreSortFieldList.Add("");
      }

      if (m_AccessorLoggingLevel > 0)
        LogAccessor(dataStoreResult);

      DbGroupEventStatus dbGroupEventStatus = null;
      try
      {
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
        {
          // No sort field is supplied, so if several status rows share the definition key, this
          // method does not decide which one arrives as row 0.
          bds = m_DbDataStore.ReadOneRecordDirect("GROUP_EVENT_STATUS", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        else
        {
          bds = m_DbDataStore.ReadOneRecord("GROUP_EVENT_STATUS", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        

        // Emtpy Result permitted
        if (bds == null)
        {
          bds = m_DbDataStore.EmptyBDS("GROUP_EVENT_STATUS");
        }

        if (bds.Rows > 0)
        {
          GROUP_EVENT_STATUS rawGroupEventStatus;
          rawGroupEventStatus = new GROUP_EVENT_STATUS(bds, 0);
          // Only row 0 is kept, and it is keyed by its own GroupEventStatusID.
          dbGroupEventStatus = DbRecords.DbGroupEventStatusFactory.Create(this, rawGroupEventStatus.GroupEventStatusID, rawGroupEventStatus);
           
        }

        if (dbGroupEventStatus == null)
        {
          // ObjectNotFound here means no status row referenced the given definition key.
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.GROUP_EVENT_STATUS);
        }
        else
        {
          ProcessOperationSuccess();
        }
      }
      catch (Exception exc)
      {
        ProcessOperationException(dataStoreResult, exc);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return dbGroupEventStatus;
        }

    /// <summary>
    /// Lists condiment rows for one component object number, matched as Int64 on ComponentObjNum.
    /// The propertyHierStrucID comes from revCtrID instead of m_PropertyHierStrucID, so the same
    /// component number can give different lists for different revCtrID values.
    /// </summary>
    public List<DbComponentCondiment> ReadComponentCondimentByComponentObjectNumber(int revCtrID, long componentObjNum)

    {
      if (ReadComponentCondimentByComponentObjectNumberInterceptor != null)
      {
        return ReadComponentCondimentByComponentObjectNumberInterceptor(revCtrID, componentObjNum);
      }

      DataStoreResult dataStoreResult = AllocateResult();
      dataStoreResult.DbRecordType = DbRecordType.DbComponentCondiment;
      dataStoreResult.Function = "ReadComponentCondimentByComponentObjectNumber";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();
      List<string> dataStoreSortFieldList = new List<string>();

      // Both arguments are recorded for logging and failure reports, but only componentObjNum goes
      // into the filter. revCtrID only shapes propertyHierStrucID.
      dataStoreResult.Arguments.Add("revCtrID", revCtrID);
      dataStoreResult.Arguments.Add("componentObjNum", componentObjNum);
      dataStoreFilter.Add("ComponentObjNum", TypeCode.Int64, componentObjNum);
      // Called before the try block, so any exception it raises reaches the caller instead of
      // ProcessOperationException, and ProcessOperationComplete does not run for the result
      // allocated above.
      long propertyHierStrucID = RevCtrID_To_HierStrucID(revCtrID);

      if ("".Length > 0)
      {
        dataStoreSortFieldList.Add("");
      }

      if (m_AccessorLoggingLevel > 0)
        LogAccessor(dataStoreResult);

      List<DbComponentCondiment> dbComponentCondimentList = null;
      try
      {
        dbComponentCondimentList = new List<DbComponentCondiment>();
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
        {
          // The read receives an empty sort list, so the condiment order is whatever the data
          // store returns.
          bds = m_DbDataStore.ReadRecordsDirect("COMPONENT_CONDIMENT", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        else
        {
          bds = m_DbDataStore.ReadRecords("COMPONENT_CONDIMENT", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        

        // Emtpy Result permitted
        if (bds == null)
        {
          bds = m_DbDataStore.EmptyBDS("COMPONENT_CONDIMENT");
        }

        for (int i = 0; i < bds.Rows; i++)
        {
          COMPONENT_CONDIMENT rawComponentCondiment;
          rawComponentCondiment = new COMPONENT_CONDIMENT(bds, i);
          // Each condiment record is keyed by its row's ComponentCondimentID. A component with two
          // condiment rows yields a two-entry list.
          dbComponentCondimentList.Add(DbRecords.DbComponentCondimentFactory.Create(this, rawComponentCondiment.ComponentCondimentID, rawComponentCondiment));
           
        }
        // A component with no condiments gives an empty list and still reports success.
        ProcessOperationSuccess();
      }
      catch (Exception exc)
      {
        ProcessOperationException(dataStoreResult, exc);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return dbComponentCondimentList;
        }

    /// <summary>
    /// Reads one component whose ObjectNumber equals componentObjNum, compared as Int64, using the
    /// propertyHierStrucID derived from revCtrID. Returns null and reports ObjectNotFound when no
    /// row matches.
    /// </summary>
    public DbComponent ReadComponentByObjectNumber(int revCtrID, long componentObjNum)

    {
      if (ReadComponentByObjectNumberInterceptor != null)
      {
        return ReadComponentByObjectNumberInterceptor(revCtrID, componentObjNum);
      }

      DataStoreResult dataStoreResult = AllocateResult();
      dataStoreResult.DbRecordType = DbRecordType.DbComponent;
      dataStoreResult.Function = "ReadComponentByObjectNumber";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();
      List<string> dataStoreSortFieldList = new List<string>();

      dataStoreResult.Arguments.Add("revCtrID", revCtrID);
      dataStoreResult.Arguments.Add("componentObjNum", componentObjNum);
      // This filter uses the COMPONENT table's ObjectNumber column, whereas the condiment read
      // filters on ComponentObjNum, so the same number addresses both tables.
      dataStoreFilter.Add("ObjectNumber", TypeCode.Int64, componentObjNum);
      // As in the condiment read, this conversion runs outside the try, so its exceptions reach
      // the caller directly.
      long propertyHierStrucID = RevCtrID_To_HierStrucID(revCtrID);

      if ("ObjectNumber".Length > 0)
      {
        dataStoreSortFieldList.Add("ObjectNumber");
      }

      if (m_AccessorLoggingLevel > 0)
        LogAccessor(dataStoreResult);

      DbComponent dbComponent = null;
      try
      {
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
        {
          bds = m_DbDataStore.ReadOneRecordDirect("COMPONENT", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        else
        {
          bds = m_DbDataStore.ReadOneRecord("COMPONENT", propertyHierStrucID, dataStoreFilter, dataStoreSortFieldList);
        }
        

        // Emtpy Result permitted
        if (bds == null)
        {
          bds = m_DbDataStore.EmptyBDS("COMPONENT");
        }

        if (bds.Rows > 0)
        {
          COMPONENT rawComponent;
          rawComponent = new COMPONENT(bds, 0);
          // The record is keyed by the ComponentID read from row 0, not by the object number used
          // to find it.
          dbComponent = DbRecords.DbComponentFactory.Create(this, rawComponent.ComponentID, rawComponent);
           
        }

        if (dbComponent == null)
        {
          // The failure is tagged with RawFileType.COMPONENT.
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.COMPONENT);
        }
        else
        {
          ProcessOperationSuccess();
        }
      }
      catch (Exception exc)
      {
        ProcessOperationException(dataStoreResult, exc);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      // Null here means either no match or a handled exception. The status recorded on
      // dataStoreResult is what tells the two apart.
      return dbComponent;
        }
  }
}
