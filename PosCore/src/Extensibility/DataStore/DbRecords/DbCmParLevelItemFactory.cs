namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  using System;

  /// <summary>
  /// Supports creation of a DbCmParLevelItem
  /// </summary>
  internal class DbCmParLevelItemFactory {
    /// <summary>
    /// Create Database record from CM_PAR_LEVEL_ITEM table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="cmParLeveItemID">CM par level item ID</param>
    /// <param name="source">Equal to cmParLeveItemID, or the RAW record for cmParLeveItemID itself</param>
    /// <returns>Database record</returns>
    internal static DbCmParLevelItem Create( DataStoreClient ds, long cmParLeveItemID, object source ) {
      // Source may supply the raw row itself. A missing row throws.
      DbCmParLevelItem dbRecord = new DbCmParLevelItem(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PAR_LEVEL_ITEM rawRecord;
      {
        // Use the raw row when the caller supplies it; otherwise look it up.
        rawRecord = source as Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PAR_LEVEL_ITEM;
        if( rawRecord == null ) {
          rawRecord = ds.Find_CM_PAR_LEVEL_ITEM_By_CmParLeveItemID( cmParLeveItemID );
        }
        if( rawRecord == null ) {
          string errorText = "'Find_CM_PAR_LEVEL_ITEM_By_CmParLeveItemID( cmParLeveItemID )' called with " + cmParLeveItemID.ToString(  );
          throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errorText, RawFileType.CM_PAR_LEVEL_ITEM );
        }
      }
      // Copy the fields from the row.
      if( rawRecord != null ) {
        // Copy the main record 
        dbRecord.CmParLeveItemID = new DbKey.CmParLeveItemID( rawRecord.CmParLeveItemID );
        dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
        dbRecord.CmParLevelID = new DbKey.CmParLevelID( rawRecord.CmParLevelID );
        dbRecord.ObjectNumber = rawRecord.ObjectNumber;
        dbRecord.CmItemUnitObjNum = rawRecord.CmItemUnitObjNum;
        dbRecord.Value = rawRecord.Value;
        dbRecord.DayOfWeek = rawRecord.DayOfWeek;
      }

      // We're done copying...
      return dbRecord;
    }
  }
}
