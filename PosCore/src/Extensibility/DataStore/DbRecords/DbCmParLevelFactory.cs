namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Supports creation of a DbCmParLevel
  /// </summary>
  internal class DbCmParLevelFactory {
    /// <summary>
    /// Create Database record from CM_PAR_LEVEL table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="cmParLevelID">CM par level ID</param>
    /// <param name="source">Equal to cmParLevelID, or the RAW record for cmParLevelID itself</param>
    /// <returns>Database record</returns>
    internal static DbCmParLevel Create( DataStoreClient ds, long cmParLevelID, object source ) {
      // Builds a par level together with its per-item rows. A missing main row throws.
      DbCmParLevel dbRecord = new DbCmParLevel(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PAR_LEVEL rawRecord = null;
      // A supplied raw row skips the lookup. Child rows are still fetched by the ID parameter, so
      // the raw row's ID must match it.
      if( source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PAR_LEVEL ) {
        rawRecord = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PAR_LEVEL)source;
      }
      else if( (rawRecord = ds.Find_CM_PAR_LEVEL_By_CmParLevelID( cmParLevelID )) == null ) {
        string errorText = "'Find_CM_PAR_LEVEL_By_CmParLevelID( cmParLevelID )' called with " + cmParLevelID.ToString(  );
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errorText, RawFileType.CM_PAR_LEVEL );
      }

      // Copy the main record 
      dbRecord.CmParLevelID = new DbKey.CmParLevelID( rawRecord.CmParLevelID );
      dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
      dbRecord.ObjectNumber = rawRecord.ObjectNumber;
      dbRecord.Name.Initialize( ds, rawRecord.NameID );
      dbRecord.CmItemObjNum = rawRecord.CmItemObjNum;

      // Find and extract dependent records
      var innerRecords = ds.Find_CM_PAR_LEVEL_ITEM_List_By_CmParLevelID( cmParLevelID );
      // The list is always created, so a par level with no items has an empty list, not null.
      dbRecord.ParLevelItems = new List<DbCmParLevelItem>(  );

      foreach( var rawInnerRecord in innerRecords ) {
        var dbInnerRecord = new DbCmParLevelItem(  );
        dbRecord.ParLevelItems.Add( dbInnerRecord );
        // These fields mirror those set by DbCmParLevelItemFactory.
        dbInnerRecord.CmParLeveItemID = new DbKey.CmParLeveItemID( rawInnerRecord.CmParLeveItemID );
        dbInnerRecord.HierStrucID = new DbKey.HierStrucID( rawInnerRecord.HierStrucID );
        dbInnerRecord.CmParLevelID = new DbKey.CmParLevelID( rawInnerRecord.CmParLevelID );
        dbInnerRecord.ObjectNumber = rawInnerRecord.ObjectNumber;
        dbInnerRecord.CmItemUnitObjNum = rawInnerRecord.CmItemUnitObjNum;
        dbInnerRecord.Value = rawInnerRecord.Value;
        dbInnerRecord.DayOfWeek = rawInnerRecord.DayOfWeek;
      }

      // We're done copying...
      return dbRecord;
    }
  }
}
