namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  /// <summary>
  /// Supports creation of a DbRvcCmParameter
  /// </summary>
  internal class DbRvcCmParameterFactory {
    /// <summary>
    /// Create Database record from CM_PARAMETER table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="id">RVC ID</param>
    /// <returns>Database record</returns>
    internal static DbRvcCmParameter Create( DataStoreClient ds, long id, object source ) {
      // Source is never read, and the lookup is by hierarchy ID, not by a parameter ID. A missing
      // row returns a record with default values rather than throwing.
      DbRvcCmParameter dbRecord = new DbRvcCmParameter(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_PARAMETER rawRecord;
      {
        rawRecord = ds.Find_CM_PARAMETER_By_HierStrucID( id );
      }
      // Fields are copied only when a row exists for this hierarchy ID.
      if( rawRecord != null ) {
        // Copy the main record 
        dbRecord.CMParameterID = new DbKey.CMParameterID( rawRecord.CMParameterID );
        dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
        dbRecord.ObjectNumber = rawRecord.ObjectNumber;
        dbRecord.ChangeOrderReportsCount = rawRecord.ChangeOrderReportsCount;
        dbRecord.OptionBits = new Bits( rawRecord.OptionBits );
        dbRecord.ReceptacleBalancingItemObjNum = rawRecord.ReceptacleBalancingItemObjNum;
        dbRecord.CashPullWarningFrequencyID = rawRecord.CashPullWarningFrequencyID;
        dbRecord.PaidInPaidOutChitCount = rawRecord.PaidInPaidOutChitCount;
        dbRecord.CountingMethod = rawRecord.CountingMethod;
        dbRecord.ServerBankingTemplateObjNum = rawRecord.ServerBankingTemplateObjNum;
      }

      // We're done copying...
      return dbRecord;
    }
  }
}
