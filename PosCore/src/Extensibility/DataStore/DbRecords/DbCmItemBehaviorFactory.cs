namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  using System.Collections.Generic;

  /// <summary>
  /// Supports creation of a DbCmItemBehavior
  /// </summary>
  internal class DbCmItemBehaviorFactory {
    /// <summary>
    /// Create Database record from CM_ITEM_BEHAVIOR table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="cmItemBehaviorID">CM item behavior ID</param>
    /// <param name="source">Equal to cmItemBehaviorID, or the RAW record for cmItemBehaviorID itself</param>
    /// <returns>Database record</returns>
    internal static DbCmItemBehavior Create( DataStoreClient ds, long cmItemBehaviorID, object source ) {
      // The record is created before the lookup, so a missing row throws and this object is simply
      // dropped; nothing is returned half-filled.
      DbCmItemBehavior dbRecord = new DbCmItemBehavior(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_BEHAVIOR rawRecord = null;
      // A caller that already holds the raw row passes it as source, which skips the store lookup.
      // Any other source value, including null or a boxed ID, falls through to a lookup by ID.
      if( source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_BEHAVIOR ) {
        rawRecord = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ITEM_BEHAVIOR)source;
      }
      else if( (rawRecord = ds.Find_CM_ITEM_BEHAVIOR_By_CmItemBehaviorID( cmItemBehaviorID )) == null ) {
        // The message names the lookup and the ID that failed, so the missing row can be traced
        // from the exception alone.
        string errorText = "'Find_CM_ITEM_BEHAVIOR_By_CmItemBehaviorID( cmItemBehaviorID )' called with " + cmItemBehaviorID.ToString(  );
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errorText, RawFileType.CM_ITEM_BEHAVIOR );
      }

      // Copy the main record 
      dbRecord.CmItemBehaviorID = new DbKey.CmItemBehaviorID( rawRecord.CmItemBehaviorID );
      // Key fields are wrapped in typed DbKey values so IDs of different tables cannot be mixed up
      // where a key is expected.
      dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
      dbRecord.CmItemID = new DbKey.CmItemID( rawRecord.CmItemID );
      dbRecord.ObjectNumber = rawRecord.ObjectNumber;
      dbRecord.OptionBits = new Bits( rawRecord.OptionBits );

      // Find and extract dependent records
      var innerRecords = ds.Find_CM_ITEM_POS_ITEMS_List_By_CmItemBehaviorID( cmItemBehaviorID );
      // The list is always created, so callers get an empty list rather than null when there are
      // no POS item rows.
      dbRecord.PosItems = new List<DbCmItemPosItems>(  );

      foreach( var rawInnerRecord in innerRecords ) {
        var dbInnerRecord = new DbCmItemPosItems(  );
        // Each child is added before its fields are set, so list order follows the order the store
        // returns the rows.
        dbRecord.PosItems.Add( dbInnerRecord );
        dbInnerRecord.CmItemItemsID = new DbKey.CmItemItemsID( rawInnerRecord.CmItemItemsID );
        dbInnerRecord.HierStrucID = new DbKey.HierStrucID( rawInnerRecord.HierStrucID );
        dbInnerRecord.CmItemID = new DbKey.CmItemID( rawInnerRecord.CmItemID );
        dbInnerRecord.ObjectNumber = rawInnerRecord.ObjectNumber;
        dbInnerRecord.POSObjNum = rawInnerRecord.POSObjNum;
        dbInnerRecord.POSObjType = rawInnerRecord.POSObjType;
        dbInnerRecord.CmItemBehaviorID = new DbKey.CmItemBehaviorID( rawInnerRecord.CmItemBehaviorID );
      }

      // We're done copying...
      return dbRecord;
    }
  }
}
