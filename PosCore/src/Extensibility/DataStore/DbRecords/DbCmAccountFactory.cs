namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  /// <summary>
  /// Supports creation of a DbCmAccount
  /// </summary>
  internal class DbCmAccountFactory {
    /// <summary>
    /// Create Database record from CM_ACCOUNT table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="cmAccountID">CM account ID</param>
    /// <param name="source">Equal to cmAccountID, or the RAW record for cmAccountID itself</param>
    /// <returns>Database record</returns>
    internal static DbCmAccount Create( DataStoreClient ds, long cmAccountID, object source ) {
      // Builds an account record. A missing row throws rather than returning an empty account.
      DbCmAccount dbRecord = new DbCmAccount(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ACCOUNT rawRecord = null;
      // A supplied raw row skips the store lookup. Any other source value leads to a lookup by ID.
      if( source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ACCOUNT ) {
        rawRecord = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_ACCOUNT)source;
      }
      else if( (rawRecord = ds.Find_CM_ACCOUNT_By_CmAccountID( cmAccountID )) == null ) {
        string errorText = "'Find_CM_ACCOUNT_By_CmAccountID( cmAccountID )' called with " + cmAccountID.ToString(  );
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errorText, RawFileType.CM_ACCOUNT );
      }

      // Copy the main record 
      dbRecord.CmAccountID = new DbKey.CmAccountID( rawRecord.CmAccountID );
      dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
      dbRecord.ObjectNumber = rawRecord.ObjectNumber;
      // The name is resolved through the store from NameID.
      dbRecord.Name.Initialize( ds, rawRecord.NameID );
      dbRecord.OptionBits = new Bits( rawRecord.OptionBits );
      dbRecord.ReferenceCode = rawRecord.ReferenceCode;

      // We're done copying...
      return dbRecord;
    }
  }
}
