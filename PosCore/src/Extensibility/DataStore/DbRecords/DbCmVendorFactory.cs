namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  /// <summary>
  /// Supports creation of a DbCmVendor
  /// </summary>
  internal class DbCmVendorFactory {
    /// <summary>
    /// Create Database record from CM_VENDOR table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="cmVendorID">CM vendor ID</param>
    /// <param name="source">Equal to cmVendorID, or the RAW record for cmVendorID itself</param>
    /// <returns>Database record</returns>
    internal static DbCmVendor Create( DataStoreClient ds, long cmVendorID, object source ) {
      // Builds a vendor record. A missing row throws rather than returning an empty vendor.
      DbCmVendor dbRecord = new DbCmVendor(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_VENDOR rawRecord = null;
      // A supplied raw row skips the store lookup. Any other source value leads to a lookup by ID.
      if( source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_VENDOR ) {
        rawRecord = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_VENDOR)source;
      }
      else if( (rawRecord = ds.Find_CM_VENDOR_By_CmVendorID( cmVendorID )) == null ) {
        string errorText = "'Find_CM_VENDOR_By_CmVendorID( cmVendorID )' called with " + cmVendorID.ToString(  );
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errorText, RawFileType.CM_VENDOR );
      }

      // Copy the main record 
      dbRecord.CmVendorID = new DbKey.CmVendorID( rawRecord.CmVendorID );
      dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
      dbRecord.ObjectNumber = rawRecord.ObjectNumber;
      // The name is resolved through the store from NameID.
      dbRecord.Name.Initialize( ds, rawRecord.NameID );
      dbRecord.OptionBits = new Bits( rawRecord.OptionBits );
      // The linked account is kept as an object number and is not loaded here.
      dbRecord.CmAccObjNum = rawRecord.CmAccObjNum;
      dbRecord.ReferenceCode = rawRecord.ReferenceCode;

      // We're done copying...
      return dbRecord;
    }
  }
}
