namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  /// <summary>
  /// Supports creation of a DbCmReceptacle
  /// </summary>
  internal class DbCmReceptacleFactory {
    /// <summary>
    /// Create Database record from CM_RECEPTACLE table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="cmReceptacleID">CM receptacle ID</param>
    /// <param name="source">Equal to cmReceptacleID, or the RAW record for cmReceptacleID itself</param>
    /// <returns>Database record</returns>
    internal static DbCmReceptacle Create( DataStoreClient ds, long cmReceptacleID, object source ) {
      // Builds a receptacle record. A missing row throws part-not-found.
      DbCmReceptacle dbRecord = new DbCmReceptacle(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_RECEPTACLE rawRecord = null;
      // A supplied raw row skips the lookup. Any other source value leads to a lookup by ID.
      if( source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_RECEPTACLE ) {
        rawRecord = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_RECEPTACLE)source;
      }
      else if( (rawRecord = ds.Find_CM_RECEPTACLE_By_CmReceptacleID( cmReceptacleID )) == null ) {
        string errorText = "'Find_CM_RECEPTACLE_By_CmReceptacleID( cmReceptacleID )' called with " + cmReceptacleID.ToString(  );
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errorText, RawFileType.CM_RECEPTACLE );
      }

      // Copy the main record 
      dbRecord.CmReceptacleID = new DbKey.CmReceptacleID( rawRecord.CmReceptacleID );
      dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
      dbRecord.ObjectNumber = rawRecord.ObjectNumber;
      dbRecord.Name.Initialize( ds, rawRecord.NameID );
      dbRecord.CmReceptacleType = rawRecord.CmReceptacleType;
      // The template is referenced by object number only and is not loaded or checked here.
      dbRecord.CmReceptacleTemplateObjNum = rawRecord.CmReceptacleTemplateObjNum;
      dbRecord.Location = rawRecord.Location;
      dbRecord.OptionBits = new Bits( rawRecord.OptionBits );
      dbRecord.StartAmount = rawRecord.StartAmount;

      // We're done copying...
      return dbRecord;
    }
  }
}
