namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  /// <summary>
  /// Supports creation of a DbCountsheet
  /// </summary>
  internal class DbCountsheetFactory {
    /// <summary>
    /// Create Database record from CM_COUNTSHEET table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="cmCountSheetID">CM count sheet ID</param>
    /// <param name="source">Equal to cmCountSheetID, or the RAW record for cmCountSheetID itself</param>
    /// <returns>Database record</returns>
    internal static DbCountsheet Create( DataStoreClient ds, long cmCountSheetID, object source ) {
      // Builds a count sheet record. A missing row throws part-not-found.
      DbCountsheet dbRecord = new DbCountsheet(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET rawRecord = null;
      // A supplied raw row skips the lookup. Any other source value leads to a lookup by ID.
      if( source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET ) {
        rawRecord = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_COUNTSHEET)source;
      }
      else if( (rawRecord = ds.Find_CM_COUNTSHEET_By_CmCountSheetID( cmCountSheetID )) == null ) {
        string errorText = "'Find_CM_COUNTSHEET_By_CmCountSheetID( cmCountSheetID )' called with " + cmCountSheetID.ToString(  );
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errorText, RawFileType.CM_COUNTSHEET );
      }

      // Copy the main record 
      dbRecord.CmCountSheetID = new DbKey.CmCountSheetID( rawRecord.CmCountSheetID );
      dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
      dbRecord.ObjectNumber = rawRecord.ObjectNumber;
      // The name is resolved through the store from NameID.
      dbRecord.Name.Initialize( ds, rawRecord.NameID );
      dbRecord.OptionBits = new Bits( rawRecord.OptionBits );

      // We're done copying...
      return dbRecord;
    }
  }
}
