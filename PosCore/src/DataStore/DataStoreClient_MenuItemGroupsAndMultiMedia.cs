/*
 * Reads service charges, menu item groups, multimedia entries, service hosts and services for the
 * DataStoreClient partial class, each through the same cache-then-store sequence. Every method
 * first hands the call to its interceptor delegate when one is set, then tries the in-memory cache
 * (the whole cached list for list reads, a lookup by ID or object number for single reads). On a
 * miss it fills a DataStoreResult and a DataStoreFilter, optionally logs, reads a BinaryDataSet
 * from m_DbDataStore, builds Db objects from the raw rows and caches them by ID. The outcome goes
 * to ProcessOperationSuccess, Failure or Exception, and ProcessOperationComplete always runs last.
 */
using System;
using System.Collections.Generic;
using Elmetor.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore
{
   public partial class DataStoreClient
   {
      /// <summary>
      /// Returns the service charges whose Nlu equals the argument, either filtered in memory from
      /// the cached set or read from the SERVICE_CHARGE table with the same condition. The list is
      /// never marked complete here, because a filtered read holds only a subset of the table. If
      /// the read throws, the exception is reported and the rows gathered before the failure are
      /// still returned.
      /// </summary>
      public System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbServiceCharge> ReadServiceChargeByNlu(int nlu)
      {
         // A set interceptor replaces the whole method, so no cache lookup, logging or status
         // reporting happens on that path.
         if (this.ReadServiceChargeByNluInterceptor != null)
         {
            return this.ReadServiceChargeByNluInterceptor(nlu);
         }
         // Service charges use cache index 0, the same slot that ReadAllServiceCharges fills and
         // marks complete.
         int recordTypeIndex = 0;
         Func<DbServiceCharge, bool> fnFilter;
         // This predicate is used only on the cached path. The store path expresses the same Nlu
         // condition through dsFilter.
         fnFilter = delegate(DbServiceCharge x)
         {
            return x.Nlu == nlu;
         };
         // A non-null list is treated as the full cached set for this type and index and is
         // filtered in memory, so the store is not touched.
         List<DbRecordBase> cachedRecords = ReadAllRecords( typeof( DbServiceCharge ), recordTypeIndex );
         if (cachedRecords != null)
         {
            List<DbServiceCharge> result = new List<DbServiceCharge>();
            foreach (DbRecordBase rec in cachedRecords)
            {
               // The as cast skips any cached entry that is not a DbServiceCharge instead of
               // throwing, unlike the direct casts in the ReadAll methods.
               DbServiceCharge item = rec as DbServiceCharge;
               if (item != null && fnFilter(item))
               {
                  result.Add(item);
               }
            }
            return result;
         }
         // The result object carries the function name and arguments, which logging and the
         // ProcessOperation calls use to describe this read.
         DataStoreResult res = AllocateResult();
         res.DbRecordType = DbRecordType.DbServiceCharge;
         res.Function = "ReadServiceChargeByNlu";
         Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
         List<string> exceptColNames = new List<string>();
         // Arguments are recorded as long whatever their declared type.
         res.Arguments.Add( "nlu", ( long )nlu );
         dsFilter.Add("Nlu", System.TypeCode.Int32, nlu);
         // The property-level hierarchy ID scopes the store read. ReadAllMenuItemGroups derives
         // its own hierarchy ID from the revenue center instead.
         long hierStrucID = m_PropertyHierStrucID;
         // The literal is non-empty, so ObjectNumber is always added to the excluded columns
         // passed to the store.
         if ( "ObjectNumber".Length > 0 )
            exceptColNames.Add( "ObjectNumber" );
         if ( "".Length > 0 )
            exceptColNames.Add( "" );
         // Logging runs after the arguments are recorded, so the logged result already includes
         // them.
         if ( m_AccessorLoggingLevel > 0 )
            LogAccessor( res );
         List<DbServiceCharge> MyResult = new List<DbServiceCharge>();
         try {
            BinaryDataSet bds = null;
            // _LiveDatabaseReads only switches between the Direct and non-Direct read. Table,
            // hierarchy ID, filter and exclusions are the same either way.
            if (_LiveDatabaseReads) {
               bds = m_DbDataStore.ReadRecordsDirect( "SERVICE_CHARGE", hierStrucID, dsFilter, exceptColNames );
            } else {
               bds = m_DbDataStore.ReadRecords( "SERVICE_CHARGE", hierStrucID, dsFilter, exceptColNames );
            }
            // Substituting an empty data set for null lets the column lookup and the row loop run
            // unchanged with zero rows. The caller then gets an empty list rather than null.
            if (bds == null) {
               bds = m_DbDataStore.EmptyBDS( "SERVICE_CHARGE" );
            }
            // The ID column index is resolved once, before the loop, and reused for every row.
            int SvcChgIDColIndex = bds.GetColIndexByName( "SvcChgID" );
            for (int dsRow = 0; dsRow < bds.Rows; dsRow++) {
               long SvcChgID = bds.GetInt64( dsRow, SvcChgIDColIndex );
               // A cached object for the same ID is reused, so repeated reads return the same
               // instance and skip parsing the row. For example, with rows for IDs 7 and 9 where
               // only 7 is cached, the result is the cached 7 plus a new 9, and 9 is then cached.
               DbServiceCharge tmpDbObject = FindCachedObjectById( typeof( DbServiceCharge ), recordTypeIndex, SvcChgID ) as DbServiceCharge;
               if (tmpDbObject != null) {
                  MyResult.Add( tmpDbObject );
                  continue;
               } else {
                  // On a miss the row is wrapped in its raw record, turned into a DbServiceCharge,
                  // and cached under the ID taken from the ID column.
                  SERVICE_CHARGE RawData = new SERVICE_CHARGE( bds, dsRow );
                  tmpDbObject = DbServiceCharge.Create( this, RawData.SvcChgID, RawData );
                  MyResult.Add( tmpDbObject );
                  AddCachedObjectById( typeof( DbServiceCharge ), recordTypeIndex, SvcChgID, tmpDbObject );
               }
            }
            ProcessOperationSuccess();
         }
         catch (Exception exc) {
            // The exception is recorded on res and not rethrown. The method falls through to
            // finally and returns whatever MyResult holds.
            ProcessOperationException( res, exc );
         }
         finally {
            // This call runs on every path: success, not found and exception.
            ProcessOperationComplete( res );
         }
         return MyResult;
      }

      /// <summary>
      /// Reads every service charge for the property hierarchy. It serves the list from cache when
      /// the slot is populated. Otherwise it reads the table, caches each object and marks slot 0
      /// complete, but only when no exception occurred.
      /// </summary>
      public System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbServiceCharge> ReadAllServiceCharges()
      {
         if (this.ReadAllServiceChargesInterceptor != null)
         {
            return this.ReadAllServiceChargesInterceptor();
         }
         int recordTypeIndex = 0;
         List<DbRecordBase> cachedRecords = ReadAllRecords( typeof( DbServiceCharge ), recordTypeIndex );
         if (cachedRecords != null)
         {
            List<DbServiceCharge> result = new List<DbServiceCharge>(cachedRecords.Count);
            foreach (DbRecordBase rec in cachedRecords)
            {
               // The direct cast throws InvalidCastException if the slot holds anything other than
               // DbServiceCharge.
               result.Add((DbServiceCharge)rec);
            }
            return result;
         }
         DataStoreResult res = AllocateResult();
         res.DbRecordType = DbRecordType.DbServiceCharge;
         res.Function = "ReadAllServiceCharges";
         Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
         List<string> exceptColNames = new List<string>();
         long hierStrucID = m_PropertyHierStrucID;
         if ( "ObjectNumber".Length > 0 )
            exceptColNames.Add( "ObjectNumber" );
         if ( "".Length > 0 )
            exceptColNames.Add( "" );
         if ( m_AccessorLoggingLevel > 0 )
            LogAccessor( res );
         List<DbServiceCharge> MyResult = new List<DbServiceCharge>();
         try {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads) {
               bds = m_DbDataStore.ReadRecordsDirect( "SERVICE_CHARGE", hierStrucID, dsFilter, exceptColNames );
            } else {
               bds = m_DbDataStore.ReadRecords( "SERVICE_CHARGE", hierStrucID, dsFilter, exceptColNames );
            }
            if (bds == null) {
               bds = m_DbDataStore.EmptyBDS( "SERVICE_CHARGE" );
            }
            int SvcChgIDColIndex = bds.GetColIndexByName( "SvcChgID" );
            for (int dsRow = 0; dsRow < bds.Rows; dsRow++) {
               long SvcChgID = bds.GetInt64( dsRow, SvcChgIDColIndex );
               DbServiceCharge tmpDbObject = FindCachedObjectById( typeof( DbServiceCharge ), recordTypeIndex, SvcChgID ) as DbServiceCharge;
               if (tmpDbObject != null) {
                  MyResult.Add( tmpDbObject );
                  continue;
               } else {
                  SERVICE_CHARGE RawData = new SERVICE_CHARGE( bds, dsRow );
                  tmpDbObject = DbServiceCharge.Create( this, RawData.SvcChgID, RawData );
                  MyResult.Add( tmpDbObject );
                  AddCachedObjectById( typeof( DbServiceCharge ), recordTypeIndex, SvcChgID, tmpDbObject );
               }
            }
            ProcessOperationSuccess();
         }
         catch (Exception exc) {
            ProcessOperationException( res, exc );
            // The finally block still runs ProcessOperationComplete before this return. The caller
            // gets the partial list, and the cache is left unmarked.
            return MyResult;
         }
         finally {
            ProcessOperationComplete( res );
         }
         // Reached only when the read did not throw, as the catch above returns early.
         SetCacheComplete(typeof( DbServiceCharge ), recordTypeIndex);
         return MyResult;
      }

      /// <summary>
      /// Looks up one menu item group by its ID, first in cache slot 0 and then with a
      /// single-record read. It returns null when no row matches or when the read throws before an
      /// object is created.
      /// </summary>
      public Elmetor.PosCore.DataStore.DbRecords.DbMenuItemGroup ReadMenuItemGroupByID(DbKey.MenuItemGroupID menuItemGroupID)
      {
         if (this.ReadMenuItemGroupByIDInterceptor != null)
         {
            return this.ReadMenuItemGroupByIDInterceptor(menuItemGroupID);
         }
         int recordTypeIndex = 0;
         // The typed key is converted to int for the cache lookup, the filter and the recorded
         // argument.
         DbMenuItemGroup cachedRecord = FindCachedObjectById(typeof(DbMenuItemGroup), recordTypeIndex, (int)menuItemGroupID) as DbMenuItemGroup;
         if (cachedRecord != null)
         {
            return cachedRecord;
         }
         DataStoreResult res = AllocateResult();
         res.DbRecordType = DbRecordType.DbMenuItemGroup;
         res.Function = "ReadMenuItemGroupByID";
         Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
         List<string> exceptColNames = new List<string>();
         res.Arguments.Add( "menuItemGroupID", (long)(int)menuItemGroupID );
         dsFilter.Add("MenuItemGroupID", System.TypeCode.Int32, (int)menuItemGroupID);
         if ( m_AccessorLoggingLevel > 0 )
            LogAccessor( res );
         DbMenuItemGroup MyResult = null;
         try {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads) {
               // This ReadOneRecord overload takes only the table and filter. No hierarchy ID or
               // excluded columns are passed, unlike in ReadMenuItemGroupByNum.
               bds = m_DbDataStore.ReadOneRecordDirect( "MENU_ITEM_GROUP", dsFilter );
            } else {
               bds = m_DbDataStore.ReadOneRecord( "MENU_ITEM_GROUP", dsFilter );
            }
            if (bds == null) {
               bds = m_DbDataStore.EmptyBDS( "MENU_ITEM_GROUP" );
            }
            // Only the first row is used, even if the store returned more.
            if (bds.Rows > 0) {
               MENU_ITEM_GROUP RawData = new MENU_ITEM_GROUP( bds, 0 );
               MyResult = DbMenuItemGroup.Create( this, RawData.MenuItemGroupID, RawData );
               // The object is cached under the ID read from the row, the same key the cache
               // lookup above uses.
               AddCachedObjectById( typeof( DbMenuItemGroup ), recordTypeIndex, RawData.MenuItemGroupID, MyResult );
            }
            // Reaching here with null means no row was found, which is reported as ObjectNotFound.
            // An exception skips this and goes to ProcessOperationException instead.
            if (MyResult == null) {
               ProcessOperationFailure( res, DataStoreStatus.ObjectNotFound, null, RawFileType.MENU_ITEM_GROUP );
            } else {
               ProcessOperationSuccess();
            }
         }
         catch (Exception exc) {
            ProcessOperationException( res, exc );
         }
         finally {
            ProcessOperationComplete( res );
         }
         return MyResult;
      }

      /// <summary>
      /// Looks up one menu item group by object number, first through the number-keyed cache and
      /// then from the store scoped by the property hierarchy.
      /// </summary>
      public Elmetor.PosCore.DataStore.DbRecords.DbMenuItemGroup ReadMenuItemGroupByNum(int objectNumber)
      {
         if (this.ReadMenuItemGroupByNumInterceptor != null)
         {
            return this.ReadMenuItemGroupByNumInterceptor(objectNumber);
         }
         // Object number 0 returns null at once, with no cache lookup, no logging and no failure
         // recorded. A group numbered 0 can therefore never be found here.
         if (objectNumber==0)
         {
            return null;
         }
         int recordTypeIndex = 0;
         // The cache is searched by object number in slot 0, not by ID.
         DbMenuItemGroup cachedRecord = FindCachedObjectByObjectNumber(typeof(DbMenuItemGroup), recordTypeIndex, objectNumber) as DbMenuItemGroup;
         if (cachedRecord != null)
         {
            return cachedRecord;
         }
         DataStoreResult res = AllocateResult();
         res.DbRecordType = DbRecordType.DbMenuItemGroup;
         res.Function = "ReadMenuItemGroupByNum";
         Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
         List<string> exceptColNames = new List<string>();
         res.Arguments.Add( "objectNumber", ( long )objectNumber );
         // Filters the ObjectNumber column, and passes the hierarchy ID and excluded columns in
         // the same way the list reads do.
         dsFilter.Add("ObjectNumber", System.TypeCode.Int32, (int)objectNumber);
         long hierStrucID = m_PropertyHierStrucID;
         if ( "ObjectNumber".Length > 0 )
            exceptColNames.Add( "ObjectNumber" );
         if ( "".Length > 0 )
            exceptColNames.Add( "" );
         if ( m_AccessorLoggingLevel > 0 )
            LogAccessor( res );
         DbMenuItemGroup MyResult = null;
         try {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads) {
               bds = m_DbDataStore.ReadOneRecordDirect( "MENU_ITEM_GROUP", hierStrucID, dsFilter, exceptColNames );
            } else {
                bds = m_DbDataStore.ReadOneRecord( "MENU_ITEM_GROUP", hierStrucID, dsFilter, exceptColNames );
            }
            if (bds == null) {
               bds = m_DbDataStore.EmptyBDS( "MENU_ITEM_GROUP" );
            }
            if (bds.Rows > 0) {
               MENU_ITEM_GROUP RawData = new MENU_ITEM_GROUP( bds, 0 );
               MyResult = DbMenuItemGroup.Create( this, RawData.MenuItemGroupID, RawData );
               // The new object is cached under its ID, the same key ReadMenuItemGroupByID uses,
               // so a later ID read can find it.
               AddCachedObjectById( typeof( DbMenuItemGroup ), recordTypeIndex, RawData.MenuItemGroupID, MyResult );
            }
            if (MyResult == null) {
               ProcessOperationFailure( res, DataStoreStatus.ObjectNotFound, null, RawFileType.MENU_ITEM_GROUP );
            } else {
               ProcessOperationSuccess();
            }
         }
         catch (Exception exc) {
            ProcessOperationException( res, exc );
         }
         finally {
            ProcessOperationComplete( res );
         }
         return MyResult;
      }

      /// <summary>
      /// Reads the menu item groups of one revenue center, from that center's cache slot if
      /// populated, otherwise from the store scoped by the center's hierarchy ID. It marks that
      /// slot complete after a successful pass.
      /// </summary>
      public System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbMenuItemGroup> ReadAllMenuItemGroups(int revCtrID)
      {
         if (this.ReadAllMenuItemGroupsInterceptor != null)
         {
            return this.ReadAllMenuItemGroupsInterceptor(revCtrID);
         }
         // The revenue center ID serves as the cache index. For example, revCtrID 3 uses slot 3,
         // separate from other centers and from slot 0, which the ID and number reads use. A
         // revCtrID of 0 shares slot 0 with them.
         int recordTypeIndex = revCtrID;
         List<DbRecordBase> cachedRecords = ReadAllRecords( typeof( DbMenuItemGroup ), recordTypeIndex );
         if (cachedRecords != null)
         {
            List<DbMenuItemGroup> result = new List<DbMenuItemGroup>(cachedRecords.Count);
            foreach (DbRecordBase rec in cachedRecords)
            {
               result.Add((DbMenuItemGroup)rec);
            }
            return result;
         }
         DataStoreResult res = AllocateResult();
         res.DbRecordType = DbRecordType.DbMenuItemGroup;
         res.Function = "ReadAllMenuItemGroups";
         Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
         List<string> exceptColNames = new List<string>();
         res.Arguments.Add( "revCtrID", ( long )revCtrID );
         // The hierarchy ID comes from the revenue center rather than from m_PropertyHierStrucID,
         // which scopes the other reads in this file.
         long hierStrucID = RevCtrID_To_HierStrucID( revCtrID );
         if ( "ObjectNumber".Length > 0 )
            exceptColNames.Add( "ObjectNumber" );
         if ( "".Length > 0 )
            exceptColNames.Add( "" );
         if ( m_AccessorLoggingLevel > 0 )
            LogAccessor( res );
         List<DbMenuItemGroup> MyResult = new List<DbMenuItemGroup>();
         try {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads) {
               bds = m_DbDataStore.ReadRecordsDirect( "MENU_ITEM_GROUP", hierStrucID, dsFilter, exceptColNames );
            } else {
               bds = m_DbDataStore.ReadRecords( "MENU_ITEM_GROUP", hierStrucID, dsFilter, exceptColNames );
            }
            if (bds == null) {
               bds = m_DbDataStore.EmptyBDS( "MENU_ITEM_GROUP" );
            }
            int MenuItemGroupIDColIndex = bds.GetColIndexByName( "MenuItemGroupID" );
            for (int dsRow = 0; dsRow < bds.Rows; dsRow++) {
               long MenuItemGroupID = bds.GetInt64( dsRow, MenuItemGroupIDColIndex );
               // Cache reuse is checked in this center's slot, so an object cached by the ID or
               // number reads in slot 0 is not found here unless revCtrID is 0.
               DbMenuItemGroup tmpDbObject = FindCachedObjectById( typeof( DbMenuItemGroup ), recordTypeIndex, MenuItemGroupID ) as DbMenuItemGroup;
               if (tmpDbObject != null) {
                  MyResult.Add( tmpDbObject );
                  continue;
               } else {
                  MENU_ITEM_GROUP RawData = new MENU_ITEM_GROUP( bds, dsRow );
                  tmpDbObject = DbMenuItemGroup.Create( this, RawData.MenuItemGroupID, RawData );
                  MyResult.Add( tmpDbObject );
                  AddCachedObjectById( typeof( DbMenuItemGroup ), recordTypeIndex, MenuItemGroupID, tmpDbObject );
               }
            }
            ProcessOperationSuccess();
         }
         catch (Exception exc) {
            ProcessOperationException( res, exc );
            // Returning here still runs ProcessOperationComplete through finally, and the partial
            // list is not marked complete.
            return MyResult;
         }
         finally {
            ProcessOperationComplete( res );
         }
         // The mark applies only to this type and revCtrID pair, so completing one revenue center
         // says nothing about another.
         SetCacheComplete(typeof( DbMenuItemGroup ), recordTypeIndex);
         return MyResult;
      }

      /// <summary>
      /// Looks up one multimedia entry by its media ID, first in cache slot 0 and then with a
      /// single-record read of the MULTIMEDIA table. It returns null when none is found.
      /// </summary>
      public Elmetor.PosCore.DataStore.DbRecords.DbMultiMedia ReadMultiMediaByID(DbKey.MediaID mediaID)
      {
         if (this.ReadMultiMediaByIDInterceptor != null)
         {
            return this.ReadMultiMediaByIDInterceptor(mediaID);
         }
         int recordTypeIndex = 0;
         DbMultiMedia cachedRecord = FindCachedObjectById(typeof(DbMultiMedia), recordTypeIndex, (int)mediaID) as DbMultiMedia;
         if (cachedRecord != null)
         {
            return cachedRecord;
         }
         DataStoreResult res = AllocateResult();
         res.DbRecordType = DbRecordType.DbMultiMedia;
         res.Function = "ReadMultiMediaByID";
         Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
         List<string> exceptColNames = new List<string>();
         res.Arguments.Add( "mediaID", (long)(int)mediaID );
         dsFilter.Add("MediaID", System.TypeCode.Int32, (int)mediaID);
         if ( m_AccessorLoggingLevel > 0 )
            LogAccessor( res );
         DbMultiMedia MyResult = null;
         try {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads) {
               // Like the other ID reads, this uses only the table and filter, with no hierarchy
               // ID or excluded columns.
               bds = m_DbDataStore.ReadOneRecordDirect( "MULTIMEDIA", dsFilter );
            } else {
               bds = m_DbDataStore.ReadOneRecord( "MULTIMEDIA", dsFilter );
            }
            if (bds == null) {
               bds = m_DbDataStore.EmptyBDS( "MULTIMEDIA" );
            }
            if (bds.Rows > 0) {
               MULTIMEDIA RawData = new MULTIMEDIA( bds, 0 );
               MyResult = DbMultiMedia.Create( this, RawData.MediaID, RawData );
               AddCachedObjectById( typeof( DbMultiMedia ), recordTypeIndex, RawData.MediaID, MyResult );
            }
            if (MyResult == null) {
               // A missing row is reported as ObjectNotFound against RawFileType.MULTIMEDIA.
               ProcessOperationFailure( res, DataStoreStatus.ObjectNotFound, null, RawFileType.MULTIMEDIA );
            } else {
               ProcessOperationSuccess();
            }
         }
         catch (Exception exc) {
            ProcessOperationException( res, exc );
         }
         finally {
            ProcessOperationComplete( res );
         }
         return MyResult;
      }

      /// <summary>
      /// Looks up one multimedia entry by object number through the number-keyed cache, then from
      /// the store scoped by the property hierarchy. The result is cached under its media ID.
      /// </summary>
      public Elmetor.PosCore.DataStore.DbRecords.DbMultiMedia ReadMultiMediaByNum(int objectNumber)
      {
         if (this.ReadMultiMediaByNumInterceptor != null)
         {
            return this.ReadMultiMediaByNumInterceptor(objectNumber);
         }
         // As in the menu item group read, object number 0 returns null without touching the cache
         // or the store.
         if (objectNumber==0)
         {
            return null;
         }
         int recordTypeIndex = 0;
         DbMultiMedia cachedRecord = FindCachedObjectByObjectNumber(typeof(DbMultiMedia), recordTypeIndex, objectNumber) as DbMultiMedia;
         if (cachedRecord != null)
         {
            return cachedRecord;
         }
         DataStoreResult res = AllocateResult();
         res.DbRecordType = DbRecordType.DbMultiMedia;
         res.Function = "ReadMultiMediaByNum";
         Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
         List<string> exceptColNames = new List<string>();
         res.Arguments.Add( "objectNumber", ( long )objectNumber );
         dsFilter.Add("ObjectNumber", System.TypeCode.Int32, (int)objectNumber);
         long hierStrucID = m_PropertyHierStrucID;
         if ( "ObjectNumber".Length > 0 )
            exceptColNames.Add( "ObjectNumber" );
         if ( "".Length > 0 )
            exceptColNames.Add( "" );
         if ( m_AccessorLoggingLevel > 0 )
            LogAccessor( res );
         DbMultiMedia MyResult = null;
         try {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads) {
               // Unlike ReadMultiMediaByID, this passes the hierarchy ID and the excluded
               // ObjectNumber column.
               bds = m_DbDataStore.ReadOneRecordDirect( "MULTIMEDIA", hierStrucID, dsFilter, exceptColNames );
            } else {
               bds = m_DbDataStore.ReadOneRecord( "MULTIMEDIA", hierStrucID, dsFilter, exceptColNames );
            }
            if (bds == null) {
               bds = m_DbDataStore.EmptyBDS( "MULTIMEDIA" );
            }
            if (bds.Rows > 0) {
               MULTIMEDIA RawData = new MULTIMEDIA( bds, 0 );
               MyResult = DbMultiMedia.Create( this, RawData.MediaID, RawData );
               AddCachedObjectById( typeof( DbMultiMedia ), recordTypeIndex, RawData.MediaID, MyResult );
            }
            if (MyResult == null) {
               ProcessOperationFailure( res, DataStoreStatus.ObjectNotFound, null, RawFileType.MULTIMEDIA );
            } else {
               ProcessOperationSuccess();
            }
         }
         catch (Exception exc) {
            ProcessOperationException( res, exc );
         }
         finally {
            ProcessOperationComplete( res );
         }
         return MyResult;
      }

      /// <summary>
      /// Reads every multimedia entry into cache slot 0 and marks the slot complete after a
      /// successful pass. On a later call the cached list is returned directly if ReadAllRecords
      /// gives one.
      /// </summary>
      public System.Collections.Generic.List<Elmetor.PosCore.DataStore.DbRecords.DbMultiMedia> ReadAllMultiMedia()
      {
         if (this.ReadAllMultiMediaInterceptor != null)
         {
            return this.ReadAllMultiMediaInterceptor();
         }
         int recordTypeIndex = 0;
         List<DbRecordBase> cachedRecords = ReadAllRecords( typeof( DbMultiMedia ), recordTypeIndex );
         if (cachedRecords != null)
         {
            List<DbMultiMedia> result = new List<DbMultiMedia>(cachedRecords.Count);
            foreach (DbRecordBase rec in cachedRecords)
            {
               // The direct cast throws if the slot holds a record of another type.
               result.Add((DbMultiMedia)rec);
            }
            return result;
         }
         DataStoreResult res = AllocateResult();
         res.DbRecordType = DbRecordType.DbMultiMedia;
         res.Function = "ReadAllMultiMedia";
         Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
         List<string> exceptColNames = new List<string>();
         long hierStrucID = m_PropertyHierStrucID;
         if ( m_AccessorLoggingLevel > 0 )
            LogAccessor( res );
         List<DbMultiMedia> MyResult = new List<DbMultiMedia>();
         try {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads) {
               // This overload takes only the table and an empty filter. No hierarchy ID or
               // excluded columns reach the store, unlike the other list reads in this file.
               bds = m_DbDataStore.ReadRecordsDirect( "MULTIMEDIA", dsFilter );
            } else {
               bds = m_DbDataStore.ReadRecords( "MULTIMEDIA", dsFilter );
            }
            if (bds == null) {
               bds = m_DbDataStore.EmptyBDS( "MULTIMEDIA" );
            }
            int MediaIDColIndex = bds.GetColIndexByName( "MediaID" );
            for (int dsRow = 0; dsRow < bds.Rows; dsRow++) {
               long MediaID = bds.GetInt64( dsRow, MediaIDColIndex );
               DbMultiMedia tmpDbObject = FindCachedObjectById( typeof( DbMultiMedia ), recordTypeIndex, MediaID ) as DbMultiMedia;
               if (tmpDbObject != null) {
                  MyResult.Add( tmpDbObject );
                  continue;
               } else {
                  MULTIMEDIA RawData = new MULTIMEDIA( bds, dsRow );
                  tmpDbObject = DbMultiMedia.Create( this, RawData.MediaID, RawData );
                  MyResult.Add( tmpDbObject );
                  AddCachedObjectById( typeof( DbMultiMedia ), recordTypeIndex, MediaID, tmpDbObject );
               }
            }
            ProcessOperationSuccess();
         }
         catch (Exception exc) {
            ProcessOperationException( res, exc );
            // The partial list is returned after finally runs, leaving the slot unmarked.
            return MyResult;
         }
         finally {
            ProcessOperationComplete( res );
         }
         // Reached only when the read did not throw, as the catch above returns early.
         SetCacheComplete(typeof( DbMultiMedia ), recordTypeIndex);
         return MyResult;
      }

      /// <summary>
      /// Looks up one service host by ID in cache slot 0, otherwise with a single-record read of
      /// SERVICE_HOST. It caches the result under its ID and returns null when none is found.
      /// </summary>
      public Elmetor.PosCore.DataStore.DbRecords.DbServiceHost ReadServiceHostByID(DbKey.ServiceHostID serviceHostID)
      {
         if (this.ReadServiceHostByIDInterceptor != null)
         {
            return this.ReadServiceHostByIDInterceptor(serviceHostID);
         }
         int recordTypeIndex = 0;
         DbServiceHost cachedRecord = FindCachedObjectById(typeof(DbServiceHost), recordTypeIndex, (int)serviceHostID) as DbServiceHost;
         if (cachedRecord != null)
         {
            return cachedRecord;
         }
         DataStoreResult res = AllocateResult();
         res.DbRecordType = DbRecordType.DbServiceHost;
         res.Function = "ReadServiceHostByID";
         Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
         List<string> exceptColNames = new List<string>();
         res.Arguments.Add( "serviceHostID", (long)(int)serviceHostID );
         dsFilter.Add("ServiceHostID", System.TypeCode.Int32, (int)serviceHostID);
         if ( m_AccessorLoggingLevel > 0 )
            LogAccessor( res );
         DbServiceHost MyResult = null;
         try {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads) {
               bds = m_DbDataStore.ReadOneRecordDirect( "SERVICE_HOST", dsFilter );
            } else {
               bds = m_DbDataStore.ReadOneRecord( "SERVICE_HOST", dsFilter );
            }
            if (bds == null) {
               bds = m_DbDataStore.EmptyBDS( "SERVICE_HOST" );
            }
            if (bds.Rows > 0) {
               SERVICE_HOST RawData = new SERVICE_HOST( bds, 0 );
               MyResult = DbServiceHost.Create( this, RawData.ServiceHostID, RawData );
               // The object is cached under the row's ServiceHostID, which equals the filtered ID.
               AddCachedObjectById( typeof( DbServiceHost ), recordTypeIndex, RawData.ServiceHostID, MyResult );
            }
            if (MyResult == null) {
               // A missing row is reported as ObjectNotFound against RawFileType.SERVICE_HOST.
               ProcessOperationFailure( res, DataStoreStatus.ObjectNotFound, null, RawFileType.SERVICE_HOST );
            } else {
               ProcessOperationSuccess();
            }
         }
         catch (Exception exc) {
            ProcessOperationException( res, exc );
         }
         finally {
            ProcessOperationComplete( res );
         }
         return MyResult;
      }

      /// <summary>
      /// Looks up one service by ID through cache slot 0 and then a single-record read of SERVICE,
      /// in the same sequence as the other ID reads. It caches the object under its ServiceID.
      /// </summary>
      public Elmetor.PosCore.DataStore.DbRecords.DbService ReadServiceByIDInternal(DbKey.ServiceID serviceID)
      {
         if (this.ReadServiceByIDInternalInterceptor != null)
         {
            return this.ReadServiceByIDInternalInterceptor(serviceID);
         }
         int recordTypeIndex = 0;
         DbService cachedRecord = FindCachedObjectById(typeof(DbService), recordTypeIndex, (int)serviceID) as DbService;
         if (cachedRecord != null)
         {
            return cachedRecord;
         }
         DataStoreResult res = AllocateResult();
         res.DbRecordType = DbRecordType.DbService;
         res.Function = "ReadServiceByIDInternal";
         Elmetor.DataStore.DataStoreFilter dsFilter = new Elmetor.DataStore.DataStoreFilter();
         List<string> exceptColNames = new List<string>();
         res.Arguments.Add( "serviceID", (long)(int)serviceID );
         dsFilter.Add("ServiceID", System.TypeCode.Int32, (int)serviceID);
         if ( m_AccessorLoggingLevel > 0 )
            LogAccessor( res );
         DbService MyResult = null;
         try {
            BinaryDataSet bds = null;
            if (_LiveDatabaseReads) {
               bds = m_DbDataStore.ReadOneRecordDirect( "SERVICE", dsFilter );
            } else {
               bds = m_DbDataStore.ReadOneRecord( "SERVICE", dsFilter );
            }
            if (bds == null) {
               bds = m_DbDataStore.EmptyBDS( "SERVICE" );
            }
            if (bds.Rows > 0) {
               SERVICE RawData = new SERVICE( bds, 0 );
               MyResult = DbService.Create( this, RawData.ServiceID, RawData );
               AddCachedObjectById( typeof( DbService ), recordTypeIndex, RawData.ServiceID, MyResult );
            }
            if (MyResult == null) {
               // A missing row is reported as ObjectNotFound against RawFileType.SERVICE.
               ProcessOperationFailure( res, DataStoreStatus.ObjectNotFound, null, RawFileType.SERVICE );
            } else {
               ProcessOperationSuccess();
            }
         }
         catch (Exception exc) {
            ProcessOperationException( res, exc );
         }
         finally {
            ProcessOperationComplete( res );
         }
         // The result is null when no row matched or when the read threw before an object was
         // created.
         return MyResult;
      }
   }
}
