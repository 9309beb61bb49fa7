namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  /// <summary>
  /// Supports creation of a DbCmTemplateClass
  /// </summary>
  internal class DbCmTemplateClassFactory {
    /// <summary>
    /// Create Database record from CM_TEMPLATE_CLASS table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="cmTemplateClassID">CM template class ID</param>
    /// <param name="source">Equal to cmTemplateClassID, or the RAW record for cmTemplateClassID itself</param>
    /// <returns>Database record</returns>
    internal static DbCmTemplateClass Create( DataStoreClient ds, long cmTemplateClassID, object source ) {
      // Standalone build of one template class, with the same fields as the classes nested under a
      // receptacle template.
      DbCmTemplateClass dbRecord = new DbCmTemplateClass(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS rawRecord = null;
      // A supplied raw row skips the lookup. Otherwise a missing row throws part-not-found for
      // this table.
      if( source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS ) {
        rawRecord = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS)source;
      }
      else if( (rawRecord = ds.Find_CM_TEMPLATE_CLASS_By_CmTemplateClassID( cmTemplateClassID )) == null ) {
        string errorText = "'Find_CM_TEMPLATE_CLASS_By_CmTemplateClassID( cmTemplateClassID )' called with " + cmTemplateClassID.ToString(  );
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errorText, RawFileType.CM_TEMPLATE_CLASS );
      }

      // Copy the main record 
      dbRecord.CmTemplateClassID = new DbKey.CmTemplateClassID( rawRecord.CmTemplateClassID );
      dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
      dbRecord.ObjectNumber = rawRecord.ObjectNumber;
      dbRecord.CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID( rawRecord.CmReceptacleTemplateID );
      dbRecord.CmItemObjNum = rawRecord.CmItemObjNum;
      // Start amount, limits and routing are copied per class, as stored, apart from the
      // template's own values.
      dbRecord.StartAmount = rawRecord.StartAmount;
      dbRecord.StartAmtSourceReceptacleObjNum = rawRecord.StartAmtSourceReceptacleObjNum;
      dbRecord.OptionBits = new Bits( rawRecord.OptionBits );
      dbRecord.CmCashPullThresholdObjNum = rawRecord.CmCashPullThresholdObjNum;
      dbRecord.DesignatedCashPullReceptObjNum = rawRecord.DesignatedCashPullReceptObjNum;
      dbRecord.Minimum = rawRecord.Minimum;
      dbRecord.Maximum = rawRecord.Maximum;
      dbRecord.CashDepositRoutingObjNum = rawRecord.CashDepositRoutingObjNum;

      // We're done copying...
      return dbRecord;
    }
  }
}
