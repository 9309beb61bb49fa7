namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  /// <summary>
  /// Supports creation of a DbCmItemItem
  /// </summary>
  internal class DbCmItemItemFactory {
    /// <summary>
    /// Create Database record from CM_ITEM_UNITS table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="cmItemUnitID">CM item unit ID</param>
    /// <param name="source">Equal to cmItemUnitID, or the RAW record for cmItemUnitID itself</param>
    /// <returns>Database record</returns>
    internal static DbCmItemItem Create( DataStoreClient ds, long cmItemUnitID, object source ) {
      // Builds an item unit record from CM_ITEM_UNITS. A missing row throws part-not-found.
      DbCmItemItem dbRecord = new DbCmItemItem(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_UNITS rawRecord = null;
      // A supplied raw row skips the lookup. Any other source value leads to a lookup by ID.
      if( source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_UNITS ) {
        rawRecord = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_UNITS)source;
      }
      else if( (rawRecord = ds.Find_CM_ITEM_UNITS_By_CmItemUnitID( cmItemUnitID )) == null ) {
        string errorText = "'Find_CM_ITEM_UNITS_By_CmItemUnitID( cmItemUnitID )' called with " + cmItemUnitID.ToString(  );
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errorText, RawFileType.CM_ITEM_UNITS );
      }

      // Copy the main record 
      dbRecord.CmItemUnitID = new DbKey.CmItemUnitID( rawRecord.CmItemUnitID );
      dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
      dbRecord.CmItemID = new DbKey.CmItemID( rawRecord.CmItemID );
      dbRecord.ObjectNumber = rawRecord.ObjectNumber;
      dbRecord.Name.Initialize( ds, rawRecord.NameID );
      // Numerator and denominator are copied as stored; no ratio is computed and zero is not
      // checked here.
      dbRecord.Denominator = rawRecord.Denominator;
      dbRecord.Numerator = rawRecord.Numerator;
      dbRecord.OptionBits = new Bits( rawRecord.OptionBits );

      // We're done copying...
      return dbRecord;
    }
  }
}
