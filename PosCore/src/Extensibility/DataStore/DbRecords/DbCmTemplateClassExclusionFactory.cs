namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  /// <summary>
  /// Supports creation of a DbCmTemplateClassExclusion
  /// </summary>
  internal class DbCmTemplateClassExclusionFactory {
    /// <summary>
    /// Create Database record from CM_TEMPLATE_CLASS_EXCLUDE table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="cmTemplateClassExclusionID">CM template class exclusion ID</param>
    /// <param name="source">Equal to cmTemplateClassExclusionID, or the RAW record for cmTemplateClassExclusionID itself</param>
    /// <returns>Database record</returns>
    internal static DbCmTemplateClassExclusion Create( DataStoreClient ds, long cmTemplateClassExclusionID, object source ) {
      // Standalone build of one class exclusion, matching the entries nested under a receptacle
      // template.
      DbCmTemplateClassExclusion dbRecord = new DbCmTemplateClassExclusion(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS_EXCLUDE rawRecord = null;
      // A supplied raw row is used directly. Otherwise a missing row throws part-not-found for
      // this table.
      if( source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS_EXCLUDE ) {
        rawRecord = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_CLASS_EXCLUDE)source;
      }
      else if( (rawRecord = ds.Find_CM_TEMPLATE_CLASS_EXCLUDE_By_CmTemplateClassExclusionID( cmTemplateClassExclusionID )) == null ) {
        string errorText = "'Find_CM_TEMPLATE_CLASS_EXCLUDE_By_CmTemplateClassExclusionID( cmTemplateClassExclusionID )' called with " + cmTemplateClassExclusionID.ToString(  );
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errorText, RawFileType.CM_TEMPLATE_CLASS_EXCLUDE );
      }

      // Copy the main record 
      dbRecord.CmTemplateClassExclusionID = new DbKey.CmTemplateClassExclusionID( rawRecord.CmTemplateClassExclusionID );
      dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
      dbRecord.ObjectNumber = rawRecord.ObjectNumber;
      dbRecord.CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID( rawRecord.CmReceptacleTemplateID );
      // The excluded item is referenced by object number only and is not loaded.
      dbRecord.CmItemObjNum = rawRecord.CmItemObjNum;

      // We're done copying...
      return dbRecord;
    }
  }
}
