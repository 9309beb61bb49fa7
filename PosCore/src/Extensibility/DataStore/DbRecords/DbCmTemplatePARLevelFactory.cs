namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  /// <summary>
  /// Supports creation of a DbCmTemplatePARLevel
  /// </summary>
  internal class DbCmTemplatePARLevelFactory {
    /// <summary>
    /// Create Database record from CM_TEMPLATE_PAR_LEVEL table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="cmTemplatePARLevelID">CM template PAR level ID</param>
    /// <param name="source">Equal to cmTemplatePARLevelID, or the RAW record for cmTemplatePARLevelID itself</param>
    /// <returns>Database record</returns>
    internal static DbCmTemplatePARLevel Create( DataStoreClient ds, long cmTemplatePARLevelID, object source ) {
      // Standalone build of one template par-level link, matching the entries nested under a
      // receptacle template.
      DbCmTemplatePARLevel dbRecord = new DbCmTemplatePARLevel(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_PAR_LEVEL rawRecord = null;
      // A supplied raw row skips the lookup. Otherwise a missing row throws part-not-found.
      if( source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_PAR_LEVEL ) {
        rawRecord = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_TEMPLATE_PAR_LEVEL)source;
      }
      else if( (rawRecord = ds.Find_CM_TEMPLATE_PAR_LEVEL_By_CmTemplatePARLevelID( cmTemplatePARLevelID )) == null ) {
        string errorText = "'Find_CM_TEMPLATE_PAR_LEVEL_By_CmTemplatePARLevelID( cmTemplatePARLevelID )' called with " + cmTemplatePARLevelID.ToString(  );
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errorText, RawFileType.CM_TEMPLATE_PAR_LEVEL );
      }

      // Copy the main record 
      dbRecord.CmTemplatePARLevelID = new DbKey.CmTemplatePARLevelID( rawRecord.CmTemplatePARLevelID );
      dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
      dbRecord.ObjectNumber = rawRecord.ObjectNumber;
      dbRecord.CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID( rawRecord.CmReceptacleTemplateID );
      // The par level is referenced by object number only and is not loaded here.
      dbRecord.CmParLevelObjNum = rawRecord.CmParLevelObjNum;

      // We're done copying...
      return dbRecord;
    }
  }
}
