namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  /// <summary>
  /// Supports creation of a DbCmCashPullThresholdLevel
  /// </summary>
  internal class DbCmCashPullThresholdLevelFactory {
    /// <summary>
    /// Create Database record from CM_CASH_PULL_THRESHOLD_LEVEL table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="cmCashPullThresholdLevelID">CM cash pull threshold level ID</param>
    /// <param name="source">Equal to cmCashPullThresholdLevelID, or the RAW record for cmCashPullThresholdLevelID itself</param>
    /// <returns>Database record</returns>
    internal static DbCmCashPullThresholdLevel Create( DataStoreClient ds, long cmCashPullThresholdLevelID, object source ) {
      // Standalone build of one threshold level; it carries the same fields as the levels nested
      // under a cash-pull threshold.
      DbCmCashPullThresholdLevel dbRecord = new DbCmCashPullThresholdLevel(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD_LEVEL rawRecord = null;
      // A supplied raw row avoids a second store lookup. Otherwise the row is looked up by ID, and
      // a missing row throws.
      if( source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD_LEVEL ) {
        rawRecord = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD_LEVEL)source;
      }
      else if( (rawRecord = ds.Find_CM_CASH_PULL_THRESHOLD_LEVEL_By_CmCashPullThresholdLevelID( cmCashPullThresholdLevelID )) == null ) {
        string errorText = "'Find_CM_CASH_PULL_THRESHOLD_LEVEL_By_CmCashPullThresholdLevelID( cmCashPullThresholdLevelID )' called with " + cmCashPullThresholdLevelID.ToString(  );
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errorText, RawFileType.CM_CASH_PULL_THRESHOLD_LEVEL );
      }

      // Copy the main record 
      dbRecord.CmCashPullThresholdLevelID = new DbKey.CmCashPullThresholdLevelID( rawRecord.CmCashPullThresholdLevelID );
      dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
      dbRecord.ObjectNumber = rawRecord.ObjectNumber;
      dbRecord.Name.Initialize( ds, rawRecord.NameID );
      dbRecord.OptionBits = new Bits( rawRecord.OptionBits );
      // The parent threshold ID is kept as a typed key, so the level can be tied back to its
      // threshold without holding the parent object.
      dbRecord.CmCashPullThresholdID = new DbKey.CmCashPullThresholdID( rawRecord.CmCashPullThresholdID );
      dbRecord.Amount = rawRecord.Amount;

      // We're done copying...
      return dbRecord;
    }
  }
}
