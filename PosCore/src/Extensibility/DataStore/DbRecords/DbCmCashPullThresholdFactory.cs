/*
 * Builds a DbCmCashPullThreshold from one CM_CASH_PULL_THRESHOLD row and attaches its
 * CM_CASH_PULL_THRESHOLD_LEVEL rows as a list of DbCmCashPullThresholdLevel. The main row comes
 * from source when source already is that raw type. Otherwise it is looked up by ID, and the
 * lookup throws when nothing is found. The level rows are always fetched through the data store,
 * whichever way the main row arrived.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  using System.Collections.Generic;

  /// <summary>
  /// Supports creation of a DbCmCashPullThreshold
  /// </summary>
  internal class DbCmCashPullThresholdFactory {
    /// <summary>
    /// Create Database record from CM_CASH_PULL_THRESHOLD table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="cmCashPullThresholdID">CM cash pull threshold ID</param>
    /// <param name="source">Equal to cmCashPullThresholdID, or the RAW record for cmCashPullThresholdID itself</param>
    /// <returns>Database record</returns>
    internal static DbCmCashPullThreshold Create( DataStoreClient ds, long cmCashPullThresholdID, object source ) {
      DbCmCashPullThreshold dbRecord = new DbCmCashPullThreshold(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD rawRecord = null;
      // Any other source, including null or a boxed ID, falls through to the lookup below.
      if( source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD ) {
        rawRecord = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_CASH_PULL_THRESHOLD)source;
      }
      else if( (rawRecord = ds.Find_CM_CASH_PULL_THRESHOLD_By_CmCashPullThresholdID( cmCashPullThresholdID )) == null ) {
        string errorText = "'Find_CM_CASH_PULL_THRESHOLD_By_CmCashPullThresholdID( cmCashPullThresholdID )' called with " + cmCashPullThresholdID.ToString(  );
        // A null lookup result stops creation here, so no partly filled record is returned.
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errorText, RawFileType.CM_CASH_PULL_THRESHOLD );
      }

      // Copy the main record 
      dbRecord.CmCashPullThresholdID = new DbKey.CmCashPullThresholdID( rawRecord.CmCashPullThresholdID );
      dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
      dbRecord.ObjectNumber = rawRecord.ObjectNumber;
      dbRecord.Name.Initialize( ds, rawRecord.NameID );
      dbRecord.ChitQuantity = rawRecord.ChitQuantity;

      // Find and extract dependent records
      var innerRecords = ds.Find_CM_CASH_PULL_THRESHOLD_LEVEL_List_By_CmCashPullThresholdID( cmCashPullThresholdID );
      // Levels are fetched with the cmCashPullThresholdID argument, not the ID read from the row.
      // A threshold with no level rows ends with an empty list.
      dbRecord.ThresholdLevels = new List<DbCmCashPullThresholdLevel>(  );

      // Levels keep the order in which the data store returns them.
      foreach( var rawInnerRecord in innerRecords ) {
        var dbInnerRecord = new DbCmCashPullThresholdLevel(  );
        dbRecord.ThresholdLevels.Add( dbInnerRecord );
        // Each level copies the same fields as DbCmCashPullThresholdLevelFactory.Create, so a
        // field added to one mapping belongs in the other too.
        dbInnerRecord.CmCashPullThresholdLevelID = new DbKey.CmCashPullThresholdLevelID( rawInnerRecord.CmCashPullThresholdLevelID );
        dbInnerRecord.HierStrucID = new DbKey.HierStrucID( rawInnerRecord.HierStrucID );
        dbInnerRecord.ObjectNumber = rawInnerRecord.ObjectNumber;
        dbInnerRecord.Name.Initialize( ds, rawInnerRecord.NameID );
        dbInnerRecord.OptionBits = new Bits( rawInnerRecord.OptionBits );
        dbInnerRecord.CmCashPullThresholdID = new DbKey.CmCashPullThresholdID( rawInnerRecord.CmCashPullThresholdID );
        dbInnerRecord.Amount = rawInnerRecord.Amount;
      }

      // We're done copying...
      return dbRecord;
    }
  }
}
