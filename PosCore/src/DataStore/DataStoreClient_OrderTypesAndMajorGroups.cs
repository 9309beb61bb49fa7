/*
 * Reads order types, order methods, tax classes, major groups and family groups from the data
 * store and wraps each matching row in a Db object. Each object is cached by type, partition and
 * key, so repeated reads reuse the same instance. Every reader first defers to its interceptor
 * delegate when one is set. Most readers then check the cache, allocate a DataStoreResult and
 * filter, and query through the direct or the regular store path depending on _LiveDatabaseReads.
 * They report through ProcessOperationSuccess, ProcessOperationFailure or
 * ProcessOperationException, and always finish with ProcessOperationComplete in a finally block.
 * The order-method readers partition the cache and hierarchy by the caller's revCtrID, while the
 * other readers use partition 0.
 */
using System;
using System.Collections.Generic;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore
{
  public partial class DataStoreClient
  {
    /// <summary>
    /// Returns the order type for one key from the cache or from a single-row store read, or null
    /// when no row matches or the read throws.
    /// </summary>
    public DbOrderType ReadOrderTypeByID(Elmetor.PosCore.DataStore.DbRecords.DbKey.OrdTypeID ordTypeID)
    {
      // A set interceptor fully replaces the method, and its value is returned as is, with no
      // cache, logging or result bookkeeping.
      if (this.ReadOrderTypeByIDInterceptor != null)
        return this.ReadOrderTypeByIDInterceptor(ordTypeID);

      // Order types are cached under partition 0, and the insert below uses the same 0, so later
      // lookups by ID find objects stored here.
      int revCtrID = 0;
      // A cache hit returns before AllocateResult, so hits create no DataStoreResult, write no
      // accessor log and make no ProcessOperation calls.
      DbOrderType DbOrderTypeRecord = FindCachedObjectById(typeof(DbOrderType), revCtrID, (int)ordTypeID) as DbOrderType;
      if (DbOrderTypeRecord != null)
        return DbOrderTypeRecord;

      // From here on the finally block guarantees that ProcessOperationComplete receives this
      // result on every exit path, including after an exception.
      DataStoreResult dataStoreResult = AllocateResult();

      dataStoreResult.DbRecordType = DbRecordType.DbOrderType;
      dataStoreResult.Function = "ReadOrderTypeByID";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();

      List<String> dataStoreSpecifiers = new List<string>();

      // The key is recorded in the result widened to long, while the filter compares it as Int32.
      // For example, key 42 becomes argument 42L and the filter condition OrdTypeID = 42.
      dataStoreResult.Arguments.Add("ordTypeID", (long)ordTypeID);
      dataStoreFilter.Add("OrdTypeID", System.TypeCode.Int32, (int)ordTypeID);
      if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);

      try
      {
        BinaryDataSet bds = null;
        // The by-ID read passes only the table name and the filter, with no hierarchy ID or
        // specifiers, so the key alone selects the row.
        if (_LiveDatabaseReads)
          bds = m_DbDataStore.ReadOneRecordDirect(RawFileType.ORDER_TYPE.ToString(), dataStoreFilter);
        else
          bds = m_DbDataStore.ReadOneRecord(RawFileType.ORDER_TYPE.ToString(), dataStoreFilter);



        // Replacing a null reply with an empty data set keeps the Rows check from throwing, so a
        // null reply ends as ObjectNotFound rather than an exception.
        if (bds == null)
          bds = m_DbDataStore.EmptyBDS(RawFileType.ORDER_TYPE.ToString());

        // Only row 0 is used, and any further rows in the set are ignored.
        if (bds.Rows > 0)
        {
          ORDER_TYPE ORDER_TYPERecord = new ORDER_TYPE(bds, 0);
          // The object's ID and the cache key both come from the row's OrdTypeID column, not from
          // the argument, so the two stay consistent.
          DbOrderTypeRecord = DbOrderType.Create(this, ORDER_TYPERecord.OrdTypeID, ORDER_TYPERecord);
          AddCachedObjectById(typeof(DbOrderType), revCtrID, ORDER_TYPERecord.OrdTypeID, DbOrderTypeRecord);
        }
        // A null record at this point means no row came back, so the failure is reported as
        // ObjectNotFound and the method returns null instead of throwing.
        if (DbOrderTypeRecord == null)
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.ORDER_TYPE);
        else
          ProcessOperationSuccess();
      }
      catch (Exception e)
      {
        // The exception is passed to ProcessOperationException and not rethrown from here. The
        // method then returns whatever the local holds: null if the read failed, or the created
        // object if only the cache insert after it threw.
        ProcessOperationException(dataStoreResult, e);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return DbOrderTypeRecord;
    }

    /// <summary>
    /// Returns every order type, from the cache when the cache already holds the complete set,
    /// otherwise by reading all rows and caching each one.
    /// </summary>
    public List<DbOrderType> ReadAllOrderType()
    {
      if (this.ReadAllOrderTypeInterceptor != null)
        return this.ReadAllOrderTypeInterceptor();

      int revCtrID = 0;
      // A non-null list from ReadAllRecords is returned without any store query. Each element is
      // cast to DbOrderType, so an object of another type in that list would raise
      // InvalidCastException.
      List<DbRecordBase> DbOrderTypeList = ReadAllRecords(typeof(DbOrderType), revCtrID);

      if (DbOrderTypeList != null)
      {
        List<DbOrderType> DbRecords = new List<DbOrderType>(DbOrderTypeList.Count);
        foreach (DbOrderType DbOrderTypeRecord in DbOrderTypeList)
          DbRecords.Add(DbOrderTypeRecord);

        return DbRecords;
      }

      DataStoreResult dataStoreResult = AllocateResult();

      dataStoreResult.DbRecordType = DbRecordType.DbOrderType;
      dataStoreResult.Function = "ReadAllOrderType";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();

      List<String> dataStoreSpecifiers = new List<string>();
      // The filter stays empty, so the query is shaped only by the property-level hierarchy ID and
      // the specifier list.
      long hierStrucID = m_PropertyHierStrucID;
      // The literal is non-empty, so OrdTypeIndex is always added as a specifier.
      if ("OrdTypeIndex" .Length > 0)
        dataStoreSpecifiers.Add("OrdTypeIndex");
      if ("" .Length > 0)
        dataStoreSpecifiers.Add("");
      if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);

      // The list is created before the try so that the catch can still return the rows built
      // before a failure.
      List<DbOrderType> DbRecords2 = new List<DbOrderType>();
      try
      {
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
          bds = m_DbDataStore.ReadRecordsDirect(RawFileType.ORDER_TYPE.ToString(), hierStrucID, dataStoreFilter, dataStoreSpecifiers);
        else
          bds = m_DbDataStore.ReadRecords(RawFileType.ORDER_TYPE.ToString(), hierStrucID, dataStoreFilter, dataStoreSpecifiers);



        if (bds == null)
          bds = m_DbDataStore.EmptyBDS(RawFileType.ORDER_TYPE.ToString());

        // The key column's index is looked up once by name and then used to read each row's key as
        // Int64.
        int keyFieldIndex = bds.GetColIndexByName("OrdTypeID");
        for (int row = 0; row < bds.Rows; row++)
        {
          long keyId = bds.GetInt64(row, keyFieldIndex);
          // Rows whose key is already cached reuse the cached instance. For example, with rows
          // keyed 5, 7 and 9 where only 7 is cached, objects are created and cached for 5 and 9,
          // and the list holds 5, 7, 9 in row order.
          DbOrderType DbOrderTypeRecord = FindCachedObjectById(typeof(DbOrderType), revCtrID, keyId) as DbOrderType;
          if (DbOrderTypeRecord != null)
            DbRecords2.Add(DbOrderTypeRecord);
          else
          {
            ORDER_TYPE orderTypeRecord = new ORDER_TYPE(bds, row);
            DbOrderTypeRecord = DbOrderType.Create(this, orderTypeRecord.OrdTypeID, orderTypeRecord);
            DbRecords2.Add(DbOrderTypeRecord);
            AddCachedObjectById(typeof(DbOrderType), revCtrID, keyId, DbOrderTypeRecord);
          }
        }
        // Success is reported only after every row has been turned into an object.
        ProcessOperationSuccess();
      }
      catch (Exception e)
      {
        ProcessOperationException(dataStoreResult, e);
        // On an exception the partly filled list is returned. The finally block still completes
        // the result, but the cache is not marked complete, so the next call reads the store
        // again.
        return DbRecords2;
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      // This runs after the finally block only after success; the catch above returns early.
      SetCacheComplete(typeof(DbOrderType), revCtrID);
      return DbRecords2;
    }

    /// <summary>
    /// Reads one order method by object number within a partition. There is no cache lookup first,
    /// so every call that is not intercepted queries the store.
    /// </summary>
    public DbOrderMethod ReadOrderMethodByNum(int revCtrID, int OrderMethodObjNum)
    {
      if (this.ReadOrderMethodByNumInterceptor != null)
        return this.ReadOrderMethodByNumInterceptor(revCtrID, OrderMethodObjNum);

      DataStoreResult dataStoreResult = AllocateResult();

      dataStoreResult.DbRecordType = DbRecordType.DbOrderMethod;
      dataStoreResult.Function = "ReadOrderMethodByNum";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();

      List<String> dataStoreSpecifiers = new List<string>();

      // Both arguments are recorded for logging, but only the object number becomes a filter
      // condition. The partition instead selects the hierarchy ID below.
      dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
      dataStoreResult.Arguments.Add("OrderMethodObjNum", (long)OrderMethodObjNum);
      dataStoreFilter.Add("ObjectNumber", System.TypeCode.Int32, OrderMethodObjNum);

      // The caller's revCtrID is converted to a hierarchy ID, so the same object number can
      // resolve to different rows in different partitions.
      long hierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);
      if ("ObjectNumber" .Length > 0)
        dataStoreSpecifiers.Add("ObjectNumber");
      if ("" .Length > 0)
        dataStoreSpecifiers.Add("");
      if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);

      DbOrderMethod DbOrderMethodRecord = null;
      try
      {
        BinaryDataSet bds = null;
        // This overload of the single-row read takes the hierarchy ID and specifiers in addition
        // to the filter, unlike the by-ID reads.
        if (_LiveDatabaseReads)
          bds = m_DbDataStore.ReadOneRecordDirect(RawFileType.DTO_ORDER_METHOD_SETTING.ToString(), hierStrucID, dataStoreFilter, dataStoreSpecifiers);
        else
          bds = m_DbDataStore.ReadOneRecord(RawFileType.DTO_ORDER_METHOD_SETTING.ToString(), hierStrucID, dataStoreFilter, dataStoreSpecifiers);



        if (bds == null)
          bds = m_DbDataStore.EmptyBDS(RawFileType.DTO_ORDER_METHOD_SETTING.ToString());

        if (bds.Rows > 0)
        {
          DTO_ORDER_METHOD_SETTING DTO_ORDER_METHOD_SETTINGRecord = new DTO_ORDER_METHOD_SETTING(bds, 0);
          // The object is built with the row's OrderMethodSettingID as its ID, not with the object
          // number that was searched for.
          DbOrderMethodRecord = DbOrderMethod.Create(this, DTO_ORDER_METHOD_SETTINGRecord.OrderMethodSettingID, DTO_ORDER_METHOD_SETTINGRecord);
          // The found object is cached under the caller's revCtrID and its OrderMethodSettingID,
          // which lets a later ReadAllOrderMethods for that partition reuse it.
          AddCachedObjectById(typeof(DbOrderMethod), revCtrID, DTO_ORDER_METHOD_SETTINGRecord.OrderMethodSettingID, DbOrderMethodRecord);
        }
        if (DbOrderMethodRecord == null)
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.DTO_ORDER_METHOD_SETTING);
        else
          ProcessOperationSuccess();
      }
      catch (Exception e)
      {
        ProcessOperationException(dataStoreResult, e);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return DbOrderMethodRecord;
    }

    /// <summary>
    /// Returns all order methods for one partition. The cache and its completion flag are kept per
    /// revCtrID, so each partition is read and marked complete on its own.
    /// </summary>
    public List<DbOrderMethod> ReadAllOrderMethods(int revCtrID)
    {
      if (this.ReadAllOrderMethodsInterceptor != null)
        return this.ReadAllOrderMethodsInterceptor(revCtrID);

      // A cached complete set for this revCtrID is copied into a typed list and returned without a
      // store query.
      List<DbRecordBase> DbOrderMethodList = ReadAllRecords(typeof(DbOrderMethod), revCtrID);

      if (DbOrderMethodList != null)
      {
        List<DbOrderMethod> DbRecords = new List<DbOrderMethod>(DbOrderMethodList.Count);
        foreach (DbOrderMethod DbOrderMethodRecord in DbOrderMethodList)
          DbRecords.Add(DbOrderMethodRecord);

        return DbRecords;
      }

      DataStoreResult dataStoreResult = AllocateResult();

      dataStoreResult.DbRecordType = DbRecordType.DbOrderMethod;
      dataStoreResult.Function = "ReadAllOrderMethods";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();

      List<String> dataStoreSpecifiers = new List<string>();

      dataStoreResult.Arguments.Add("revCtrID", (long)revCtrID);
      // The hierarchy ID comes from the caller's partition, not from the property-level ID that
      // the other list readers use.
      long hierStrucID = this.RevCtrID_To_HierStrucID(revCtrID);
      if ("ObjectNumber" .Length > 0)
        dataStoreSpecifiers.Add("ObjectNumber");
      if ("" .Length > 0)
        dataStoreSpecifiers.Add("");
      if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);

      List<DbOrderMethod> DbRecords2 = new List<DbOrderMethod>();
      try
      {
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
          bds = m_DbDataStore.ReadRecordsDirect(RawFileType.DTO_ORDER_METHOD_SETTING.ToString(), hierStrucID, dataStoreFilter, dataStoreSpecifiers);
        else
          bds = m_DbDataStore.ReadRecords(RawFileType.DTO_ORDER_METHOD_SETTING.ToString(), hierStrucID, dataStoreFilter, dataStoreSpecifiers);



        if (bds == null)
          bds = m_DbDataStore.EmptyBDS(RawFileType.DTO_ORDER_METHOD_SETTING.ToString());

        // Rows are keyed by OrderMethodSettingID, matching the key used when ReadOrderMethodByNum
        // caches a single order method.
        int keyFieldIndex = bds.GetColIndexByName("OrderMethodSettingID");
        for (int row = 0; row < bds.Rows; row++)
        {
          long keyId = bds.GetInt64(row, keyFieldIndex);
          DbOrderMethod DbOrderMethodRecord = FindCachedObjectById(typeof(DbOrderMethod), revCtrID, keyId) as DbOrderMethod;
          if (DbOrderMethodRecord != null)
            DbRecords2.Add(DbOrderMethodRecord);
          else
          {
            // Only rows missing from the cache are turned into new objects, so instances already
            // held by callers stay the same.
            DTO_ORDER_METHOD_SETTING orderMethodRecord = new DTO_ORDER_METHOD_SETTING(bds, row);
            DbOrderMethodRecord = DbOrderMethod.Create(this, orderMethodRecord.OrderMethodSettingID, orderMethodRecord);
            DbRecords2.Add(DbOrderMethodRecord);
            AddCachedObjectById(typeof(DbOrderMethod), revCtrID, keyId, DbOrderMethodRecord);
          }
        }
        ProcessOperationSuccess();
      }
      catch (Exception e)
      {
        ProcessOperationException(dataStoreResult, e);
        return DbRecords2;
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      // Reached only after a read that threw nothing, because the catch returns early. Only then
      // is this partition's order-method cache marked complete.
      SetCacheComplete(typeof(DbOrderMethod), revCtrID);
      return DbRecords2;
    }

    /// <summary>
    /// Returns a tax class by key from the cache or from a single-row read on the key alone, or
    /// null when it is absent or the read throws.
    /// </summary>
    public DbTaxClass ReadTaxClassByID(Elmetor.PosCore.DataStore.DbRecords.DbKey.TaxClassID taxClassID)
    {
      if (this.ReadTaxClassByIDInterceptor != null)
        return this.ReadTaxClassByIDInterceptor(taxClassID);

      int revCtrID = 0;
      // Tax classes share partition 0, the same partition used by ReadTaxClassByNum and by the
      // inserts in both methods.
      DbTaxClass DbTaxClassRecord = FindCachedObjectById(typeof(DbTaxClass), revCtrID, (int)taxClassID) as DbTaxClass;
      if (DbTaxClassRecord != null)
        return DbTaxClassRecord;

      DataStoreResult dataStoreResult = AllocateResult();

      dataStoreResult.DbRecordType = DbRecordType.DbTaxClass;
      dataStoreResult.Function = "ReadTaxClassByID";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();

      List<String> dataStoreSpecifiers = new List<string>();

      dataStoreResult.Arguments.Add("taxClassID", (long)taxClassID);
      dataStoreFilter.Add("TaxClassID", System.TypeCode.Int32, (int)taxClassID);
      if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);

      try
      {
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
          bds = m_DbDataStore.ReadOneRecordDirect(RawFileType.TAX_CLASS.ToString(), dataStoreFilter);
        else
          bds = m_DbDataStore.ReadOneRecord(RawFileType.TAX_CLASS.ToString(), dataStoreFilter);



        if (bds == null)
          bds = m_DbDataStore.EmptyBDS(RawFileType.TAX_CLASS.ToString());

        // As in the other single reads, only the first row is converted, and an empty set leaves
        // the record null.
        if (bds.Rows > 0)
        {
          TAX_CLASS TAX_CLASSRecord = new TAX_CLASS(bds, 0);
          DbTaxClassRecord = DbTaxClass.Create(this, TAX_CLASSRecord.TaxClassID, TAX_CLASSRecord);
          AddCachedObjectById(typeof(DbTaxClass), revCtrID, TAX_CLASSRecord.TaxClassID, DbTaxClassRecord);
        }
        if (DbTaxClassRecord == null)
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.TAX_CLASS);
        else
          ProcessOperationSuccess();
      }
      catch (Exception e)
      {
        ProcessOperationException(dataStoreResult, e);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return DbTaxClassRecord;
    }

    /// <summary>
    /// Returns a tax class by object number, searching the property-level hierarchy when the cache
    /// has no match.
    /// </summary>
    public DbTaxClass ReadTaxClassByNum(int objectNumber)
    {
      if (this.ReadTaxClassByNumInterceptor != null)
        return this.ReadTaxClassByNumInterceptor(objectNumber);

      // Object number 0 returns null at once, with no cache access, no result, no logging and no
      // store read.
      if (objectNumber == 0)
        return null;

      int revCtrID = 0;
      // The cache is searched by object number, but a record found in the store is inserted below
      // under its TaxClassID. That keeps it visible to ReadTaxClassByID as well.
      DbTaxClass DbTaxClassRecord = FindCachedObjectByObjectNumber(typeof(DbTaxClass), revCtrID, objectNumber) as DbTaxClass;
      if (DbTaxClassRecord != null)
        return DbTaxClassRecord;

      DataStoreResult dataStoreResult = AllocateResult();

      dataStoreResult.DbRecordType = DbRecordType.DbTaxClass;
      dataStoreResult.Function = "ReadTaxClassByNum";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();

      List<String> dataStoreSpecifiers = new List<string>();

      dataStoreResult.Arguments.Add("objectNumber", (long)objectNumber);
      dataStoreFilter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);

      // The property-level hierarchy ID scopes the search, since tax classes are not partitioned
      // by a caller-supplied value.
      long hierStrucID = m_PropertyHierStrucID;
      if ("ObjectNumber" .Length > 0)
        dataStoreSpecifiers.Add("ObjectNumber");
      if ("" .Length > 0)
        dataStoreSpecifiers.Add("");
      if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);

      try
      {
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
          bds = m_DbDataStore.ReadOneRecordDirect(RawFileType.TAX_CLASS.ToString(), hierStrucID, dataStoreFilter, dataStoreSpecifiers);
        else
          bds = m_DbDataStore.ReadOneRecord(RawFileType.TAX_CLASS.ToString(), hierStrucID, dataStoreFilter, dataStoreSpecifiers);



        if (bds == null)
          bds = m_DbDataStore.EmptyBDS(RawFileType.TAX_CLASS.ToString());

        if (bds.Rows > 0)
        {
          TAX_CLASS TAX_CLASSRecord = new TAX_CLASS(bds, 0);
          // The object is identified by the row's TaxClassID, so reads by number and by ID produce
          // objects with the same identity for the same row.
          DbTaxClassRecord = DbTaxClass.Create(this, TAX_CLASSRecord.TaxClassID, TAX_CLASSRecord);
          AddCachedObjectById(typeof(DbTaxClass), revCtrID, TAX_CLASSRecord.TaxClassID, DbTaxClassRecord);
        }
        if (DbTaxClassRecord == null)
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.TAX_CLASS);
        else
          ProcessOperationSuccess();
      }
      catch (Exception e)
      {
        ProcessOperationException(dataStoreResult, e);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return DbTaxClassRecord;
    }

    /// <summary>
    /// Returns a major group by key from the cache or from a single-row read filtered on MajGrpID,
    /// or null when none is found or the read throws.
    /// </summary>
    public DbMajorGroup ReadMajorGroupByID(Elmetor.PosCore.DataStore.DbRecords.DbKey.MajGrpID majGrpID)
    {
      if (this.ReadMajorGroupByIDInterceptor != null)
        return this.ReadMajorGroupByIDInterceptor(majGrpID);

      int revCtrID = 0;
      DbMajorGroup DbMajorGroupRecord = FindCachedObjectById(typeof(DbMajorGroup), revCtrID, (int)majGrpID) as DbMajorGroup;
      if (DbMajorGroupRecord != null)
        return DbMajorGroupRecord;

      DataStoreResult dataStoreResult = AllocateResult();

      dataStoreResult.DbRecordType = DbRecordType.DbMajorGroup;
      dataStoreResult.Function = "ReadMajorGroupByID";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();

      List<String> dataStoreSpecifiers = new List<string>();

      dataStoreResult.Arguments.Add("majGrpID", (long)majGrpID);
      // The key is cast to int for the filter, while the result arguments hold it as long.
      dataStoreFilter.Add("MajGrpID", System.TypeCode.Int32, (int)majGrpID);
      if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);

      try
      {
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
          bds = m_DbDataStore.ReadOneRecordDirect(RawFileType.MAJOR_GROUP.ToString(), dataStoreFilter);
        else
          bds = m_DbDataStore.ReadOneRecord(RawFileType.MAJOR_GROUP.ToString(), dataStoreFilter);



        if (bds == null)
          bds = m_DbDataStore.EmptyBDS(RawFileType.MAJOR_GROUP.ToString());

        if (bds.Rows > 0)
        {
          MAJOR_GROUP MAJOR_GROUPRecord = new MAJOR_GROUP(bds, 0);
          // The row's MajGrpID, not the argument, becomes the object's ID and its cache key in
          // partition 0.
          DbMajorGroupRecord = DbMajorGroup.Create(this, MAJOR_GROUPRecord.MajGrpID, MAJOR_GROUPRecord);
          AddCachedObjectById(typeof(DbMajorGroup), revCtrID, MAJOR_GROUPRecord.MajGrpID, DbMajorGroupRecord);
        }
        if (DbMajorGroupRecord == null)
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.MAJOR_GROUP);
        else
          ProcessOperationSuccess();
      }
      catch (Exception e)
      {
        ProcessOperationException(dataStoreResult, e);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return DbMajorGroupRecord;
    }

    /// <summary>
    /// Returns a major group by object number. Zero is rejected with null before any cache or store
    /// work.
    /// </summary>
    public DbMajorGroup ReadMajorGroupByNum(int objectNumber)
    {
      if (this.ReadMajorGroupByNumInterceptor != null)
        return this.ReadMajorGroupByNumInterceptor(objectNumber);

      if (objectNumber == 0)
        return null;

      int revCtrID = 0;
      // A cache hit by object number skips the whole store path. A miss queries MAJOR_GROUP within
      // the property hierarchy.
      DbMajorGroup DbMajorGroupRecord = FindCachedObjectByObjectNumber(typeof(DbMajorGroup), revCtrID, objectNumber) as DbMajorGroup;
      if (DbMajorGroupRecord != null)
        return DbMajorGroupRecord;

      DataStoreResult dataStoreResult = AllocateResult();

      dataStoreResult.DbRecordType = DbRecordType.DbMajorGroup;
      dataStoreResult.Function = "ReadMajorGroupByNum";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();

      List<String> dataStoreSpecifiers = new List<string>();

      dataStoreResult.Arguments.Add("objectNumber", (long)objectNumber);
      dataStoreFilter.Add("ObjectNumber", System.TypeCode.Int32, objectNumber);

      long hierStrucID = m_PropertyHierStrucID;
      if ("ObjectNumber" .Length > 0)
        dataStoreSpecifiers.Add("ObjectNumber");
      if ("" .Length > 0)
        dataStoreSpecifiers.Add("");
      if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);

      try
      {
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
          bds = m_DbDataStore.ReadOneRecordDirect(RawFileType.MAJOR_GROUP.ToString(), hierStrucID, dataStoreFilter, dataStoreSpecifiers);
        else
          bds = m_DbDataStore.ReadOneRecord(RawFileType.MAJOR_GROUP.ToString(), hierStrucID, dataStoreFilter, dataStoreSpecifiers);



        if (bds == null)
          bds = m_DbDataStore.EmptyBDS(RawFileType.MAJOR_GROUP.ToString());

        if (bds.Rows > 0)
        {
          MAJOR_GROUP MAJOR_GROUPRecord = new MAJOR_GROUP(bds, 0);
          DbMajorGroupRecord = DbMajorGroup.Create(this, MAJOR_GROUPRecord.MajGrpID, MAJOR_GROUPRecord);
          // The record is cached by MajGrpID, so a later ReadMajorGroupByID for the same row is
          // served from the cache.
          AddCachedObjectById(typeof(DbMajorGroup), revCtrID, MAJOR_GROUPRecord.MajGrpID, DbMajorGroupRecord);
        }
        if (DbMajorGroupRecord == null)
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.MAJOR_GROUP);
        else
          ProcessOperationSuccess();
      }
      catch (Exception e)
      {
        ProcessOperationException(dataStoreResult, e);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return DbMajorGroupRecord;
    }

    /// <summary>
    /// Returns all major groups, served from the cache when it is complete, otherwise read from
    /// MAJOR_GROUP within the property hierarchy.
    /// </summary>
    public List<DbMajorGroup> ReadAllMajorGroups()
    {
      if (this.ReadAllMajorGroupsInterceptor != null)
        return this.ReadAllMajorGroupsInterceptor();

      int revCtrID = 0;
      List<DbRecordBase> DbMajorGroupList = ReadAllRecords(typeof(DbMajorGroup), revCtrID);

      if (DbMajorGroupList != null)
      {
        List<DbMajorGroup> DbRecords = new List<DbMajorGroup>(DbMajorGroupList.Count);
        foreach (DbMajorGroup DbMajorGroupRecord in DbMajorGroupList)
          DbRecords.Add(DbMajorGroupRecord);

        return DbRecords;
      }

      DataStoreResult dataStoreResult = AllocateResult();

      dataStoreResult.DbRecordType = DbRecordType.DbMajorGroup;
      dataStoreResult.Function = "ReadAllMajorGroups";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();

      List<String> dataStoreSpecifiers = new List<string>();
      long hierStrucID = m_PropertyHierStrucID;
      // ObjectNumber is always passed as the specifier for this list read.
      if ("ObjectNumber" .Length > 0)
        dataStoreSpecifiers.Add("ObjectNumber");
      if ("" .Length > 0)
        dataStoreSpecifiers.Add("");
      if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);

      List<DbMajorGroup> DbRecords2 = new List<DbMajorGroup>();
      try
      {
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
          bds = m_DbDataStore.ReadRecordsDirect(RawFileType.MAJOR_GROUP.ToString(), hierStrucID, dataStoreFilter, dataStoreSpecifiers);
        else
          bds = m_DbDataStore.ReadRecords(RawFileType.MAJOR_GROUP.ToString(), hierStrucID, dataStoreFilter, dataStoreSpecifiers);



        if (bds == null)
          bds = m_DbDataStore.EmptyBDS(RawFileType.MAJOR_GROUP.ToString());

        // Each row is matched to the cache by its MajGrpID before a new object is created, so the
        // list mixes reused and new instances in row order.
        int keyFieldIndex = bds.GetColIndexByName("MajGrpID");
        for (int row = 0; row < bds.Rows; row++)
        {
          long keyId = bds.GetInt64(row, keyFieldIndex);
          DbMajorGroup DbMajorGroupRecord = FindCachedObjectById(typeof(DbMajorGroup), revCtrID, keyId) as DbMajorGroup;
          if (DbMajorGroupRecord != null)
            DbRecords2.Add(DbMajorGroupRecord);
          else
          {
            MAJOR_GROUP majorGroupRecord = new MAJOR_GROUP(bds, row);
            DbMajorGroupRecord = DbMajorGroup.Create(this, majorGroupRecord.MajGrpID, majorGroupRecord);
            DbRecords2.Add(DbMajorGroupRecord);
            AddCachedObjectById(typeof(DbMajorGroup), revCtrID, keyId, DbMajorGroupRecord);
          }
        }
        ProcessOperationSuccess();
      }
      catch (Exception e)
      {
        ProcessOperationException(dataStoreResult, e);
        // A failed read returns the rows converted so far and leaves the cache incomplete, so the
        // next call goes back to the store.
        return DbRecords2;
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      // Marking the cache complete lets later calls return the cached set through ReadAllRecords
      // without a query.
      SetCacheComplete(typeof(DbMajorGroup), revCtrID);
      return DbRecords2;
    }

    /// <summary>
    /// Returns a family group by key from partition 0 of the cache or from a single-row read
    /// filtered on FamGrpID. It returns null when no row matches or the read throws.
    /// </summary>
    public DbFamilyGroup ReadFamilyGroupByID(Elmetor.PosCore.DataStore.DbRecords.DbKey.FamGrpID famGrpID)
    {
      if (this.ReadFamilyGroupByIDInterceptor != null)
        return this.ReadFamilyGroupByIDInterceptor(famGrpID);

      int revCtrID = 0;
      DbFamilyGroup DbFamilyGroupRecord = FindCachedObjectById(typeof(DbFamilyGroup), revCtrID, (int)famGrpID) as DbFamilyGroup;
      if (DbFamilyGroupRecord != null)
        return DbFamilyGroupRecord;

      DataStoreResult dataStoreResult = AllocateResult();

      dataStoreResult.DbRecordType = DbRecordType.DbFamilyGroup;
      dataStoreResult.Function = "ReadFamilyGroupByID";
      DataStoreFilter dataStoreFilter = new DataStoreFilter();

      List<String> dataStoreSpecifiers = new List<string>();

      dataStoreResult.Arguments.Add("famGrpID", (long)famGrpID);
      dataStoreFilter.Add("FamGrpID", System.TypeCode.Int32, (int)famGrpID);
      if (m_AccessorLoggingLevel > 0) LogAccessor(dataStoreResult);

      try
      {
        BinaryDataSet bds = null;
        if (_LiveDatabaseReads)
          bds = m_DbDataStore.ReadOneRecordDirect(RawFileType.FAMILY_GROUP.ToString(), dataStoreFilter);
        else
          bds = m_DbDataStore.ReadOneRecord(RawFileType.FAMILY_GROUP.ToString(), dataStoreFilter);



        if (bds == null)
          bds = m_DbDataStore.EmptyBDS(RawFileType.FAMILY_GROUP.ToString());

        if (bds.Rows > 0)
        {
          FAMILY_GROUP FAMILY_GROUPRecord = new FAMILY_GROUP(bds, 0);
          // The object takes its ID from the row's FamGrpID, which is also the key it is cached
          // under for later by-ID reads.
          DbFamilyGroupRecord = DbFamilyGroup.Create(this, FAMILY_GROUPRecord.FamGrpID, FAMILY_GROUPRecord);
          AddCachedObjectById(typeof(DbFamilyGroup), revCtrID, FAMILY_GROUPRecord.FamGrpID, DbFamilyGroupRecord);
        }
        if (DbFamilyGroupRecord == null)
          ProcessOperationFailure(dataStoreResult, DataStoreStatus.ObjectNotFound, null, RawFileType.FAMILY_GROUP);
        else
          ProcessOperationSuccess();
      }
      catch (Exception e)
      {
        // The exception is passed to ProcessOperationException and not rethrown. The returned
        // value is null unless the object was created before the failure.
        ProcessOperationException(dataStoreResult, e);
      }
      finally
      {
        ProcessOperationComplete(dataStoreResult);
      }

      return DbFamilyGroupRecord;
    }
  }
}
