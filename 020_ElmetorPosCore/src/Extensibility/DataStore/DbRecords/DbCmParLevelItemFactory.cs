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
      // Unlike the other factories here, source is never read and a missing row does not throw. A
      // missing row yields a record with default field values.
      DbCmParLevelItem dbRecord = new DbCmParLevelItem(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PAR_LEVEL_ITEM rawRecord;
      {
        // The lookup always runs, even when the caller already holds the raw row.
        rawRecord = ds.Find_CM_PAR_LEVEL_ITEM_By_CmParLeveItemID( cmParLeveItemID );
      }
      // Fields are copied only when the row exists; otherwise the new record is returned
      // unchanged.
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
