/*
 * Builds a DbCmReceptacleTemplate from one CM_RECEPTACLE_TEMPLATE row, then fills three child
 * lists from the CM_TEMPLATE_CLASS, CM_TEMPLATE_PAR_LEVEL and CM_TEMPLATE_CLASS_EXCLUDE rows of
 * the same template. The main row is taken from source when source already is the raw type;
 * otherwise it is looked up by ID. A failed lookup throws before any child query runs. Each child
 * list is queried separately with the cmReceptacleTemplateID argument. Each child row is copied
 * field by field, the way the matching single-record factory copies it.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords {
  using System.Collections.Generic;

  /// <summary>
  /// Supports creation of a DbCmReceptacleTemplate
  /// </summary>
  internal class DbCmReceptacleTemplateFactory {
    /// <summary>
    /// Create Database record from CM_RECEPTACLE_TEMPLATE table
    /// </summary>
    /// <param name="ds">DataStoreClient instance</param>
    /// <param name="cmReceptacleTemplateID">CM receptacle template ID</param>
    /// <param name="source">Equal to cmReceptacleTemplateID, or the RAW record for cmReceptacleTemplateID itself</param>
    /// <returns>Database record</returns>
    internal static DbCmReceptacleTemplate Create( DataStoreClient ds, long cmReceptacleTemplateID, object source ) {
      DbCmReceptacleTemplate dbRecord = new DbCmReceptacleTemplate(  );

      // Setup the raw record
      Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_RECEPTACLE_TEMPLATE rawRecord = null;
      // Only an actual CM_RECEPTACLE_TEMPLATE skips the lookup; null or any other object, such as
      // a boxed ID, is looked up by cmReceptacleTemplateID.
      if( source is Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_RECEPTACLE_TEMPLATE ) {
        rawRecord = (Elmetor.PosCore.Extensibility.DataStore.RawRecords.CM_RECEPTACLE_TEMPLATE)source;
      }
      else if( (rawRecord = ds.Find_CM_RECEPTACLE_TEMPLATE_By_CmReceptacleTemplateID( cmReceptacleTemplateID )) == null ) {
        string errorText = "'Find_CM_RECEPTACLE_TEMPLATE_By_CmReceptacleTemplateID( cmReceptacleTemplateID )' called with " + cmReceptacleTemplateID.ToString(  );
        // PartNotFound with the CM_RECEPTACLE_TEMPLATE file type identifies which table had no row
        // for the ID named in the message.
        throw new DataStoreFailedException( DataStoreStatus.PartNotFound, errorText, RawFileType.CM_RECEPTACLE_TEMPLATE );
      }

      // Copy the main record 
      dbRecord.CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID( rawRecord.CmReceptacleTemplateID );
      dbRecord.HierStrucID = new DbKey.HierStrucID( rawRecord.HierStrucID );
      dbRecord.ObjectNumber = rawRecord.ObjectNumber;
      // Name and Description are both initialized through the data store from the IDs held in the
      // row, not copied as values.
      dbRecord.Name.Initialize( ds, rawRecord.NameID );
      dbRecord.Description.Initialize( ds, rawRecord.DescriptionID );
      dbRecord.TemplateType = rawRecord.TemplateType;
      dbRecord.StartAmount = rawRecord.StartAmount;
      dbRecord.OptionBits = new Bits( rawRecord.OptionBits );
      dbRecord.Minimum = rawRecord.Minimum;
      dbRecord.Maximum = rawRecord.Maximum;
      // The ObjNum fields are copied as plain numbers; the records they refer to, such as the
      // count sheet or par level, are not loaded here.
      dbRecord.CmCountSheetObjNum = rawRecord.CmCountSheetObjNum;
      dbRecord.CmParLevelObjNum = rawRecord.CmParLevelObjNum;
      dbRecord.CmCashPullThresholdObjNum = rawRecord.CmCashPullThresholdObjNum;
      dbRecord.StartAmtSourceReceptacleObjNum = rawRecord.StartAmtSourceReceptacleObjNum;
      dbRecord.DesignatedCashPullReceptObjNum = rawRecord.DesignatedCashPullReceptObjNum;
      dbRecord.CashCountThresholdObjNum = rawRecord.CashCountThresholdObjNum;
      dbRecord.CashDepositRoutingObjNum = rawRecord.CashDepositRoutingObjNum;

      // Find and extract dependent records
      var innerRecords = ds.Find_CM_TEMPLATE_CLASS_List_By_CmReceptacleTemplateID( cmReceptacleTemplateID );
      // Each list is assigned even when its query yields no rows, so a template without classes,
      // PAR levels or exclusions ends with three empty lists.
      dbRecord.TemplateClasses = new List<DbCmTemplateClass>(  );

      foreach( var rawInnerRecord in innerRecords ) {
        var dbInnerRecord = new DbCmTemplateClass(  );
        // This copies the same field set as DbCmTemplateClassFactory.Create; keep the two mappings
        // in step when either changes.
        dbRecord.TemplateClasses.Add( dbInnerRecord );
        dbInnerRecord.CmTemplateClassID = new DbKey.CmTemplateClassID( rawInnerRecord.CmTemplateClassID );
        dbInnerRecord.HierStrucID = new DbKey.HierStrucID( rawInnerRecord.HierStrucID );
        dbInnerRecord.ObjectNumber = rawInnerRecord.ObjectNumber;
        dbInnerRecord.CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID( rawInnerRecord.CmReceptacleTemplateID );
        dbInnerRecord.CmItemObjNum = rawInnerRecord.CmItemObjNum;
        dbInnerRecord.StartAmount = rawInnerRecord.StartAmount;
        dbInnerRecord.StartAmtSourceReceptacleObjNum = rawInnerRecord.StartAmtSourceReceptacleObjNum;
        // Option bits are wrapped in a new Bits for each class row, as they are for the template
        // itself.
        dbInnerRecord.OptionBits = new Bits( rawInnerRecord.OptionBits );
        dbInnerRecord.CmCashPullThresholdObjNum = rawInnerRecord.CmCashPullThresholdObjNum;
        dbInnerRecord.DesignatedCashPullReceptObjNum = rawInnerRecord.DesignatedCashPullReceptObjNum;
        dbInnerRecord.Minimum = rawInnerRecord.Minimum;
        dbInnerRecord.Maximum = rawInnerRecord.Maximum;
        dbInnerRecord.CashDepositRoutingObjNum = rawInnerRecord.CashDepositRoutingObjNum;
      }

      // The three queries are independent, and each is keyed by the cmReceptacleTemplateID
      // argument, not by the ID read from the raw row.
      var innerRecords2 = ds.Find_CM_TEMPLATE_PAR_LEVEL_List_By_CmReceptacleTemplateID( cmReceptacleTemplateID );
      dbRecord.TemplatePARLevels = new List<DbCmTemplatePARLevel>(  );

      foreach( var rawInnerRecord in innerRecords2 ) {
        var dbInnerRecord = new DbCmTemplatePARLevel(  );
        dbRecord.TemplatePARLevels.Add( dbInnerRecord );
        // This mirrors DbCmTemplatePARLevelFactory.Create and carries only the par level's object
        // number, not a loaded par level record.
        dbInnerRecord.CmTemplatePARLevelID = new DbKey.CmTemplatePARLevelID( rawInnerRecord.CmTemplatePARLevelID );
        dbInnerRecord.HierStrucID = new DbKey.HierStrucID( rawInnerRecord.HierStrucID );
        dbInnerRecord.ObjectNumber = rawInnerRecord.ObjectNumber;
        dbInnerRecord.CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID( rawInnerRecord.CmReceptacleTemplateID );
        dbInnerRecord.CmParLevelObjNum = rawInnerRecord.CmParLevelObjNum;
      }

      var innerRecords3 = ds.Find_CM_TEMPLATE_CLASS_EXCLUDE_List_By_CmReceptacleTemplateID( cmReceptacleTemplateID );
      dbRecord.TemplateClassExclusions = new List<DbCmTemplateClassExclusion>(  );

      foreach( var rawInnerRecord in innerRecords3 ) {
        var dbInnerRecord = new DbCmTemplateClassExclusion(  );
        dbRecord.TemplateClassExclusions.Add( dbInnerRecord );
        // This mirrors DbCmTemplateClassExclusionFactory.Create; the excluded item is held only as
        // CmItemObjNum.
        dbInnerRecord.CmTemplateClassExclusionID = new DbKey.CmTemplateClassExclusionID( rawInnerRecord.CmTemplateClassExclusionID );
        dbInnerRecord.HierStrucID = new DbKey.HierStrucID( rawInnerRecord.HierStrucID );
        dbInnerRecord.ObjectNumber = rawInnerRecord.ObjectNumber;
        dbInnerRecord.CmReceptacleTemplateID = new DbKey.CmReceptacleTemplateID( rawInnerRecord.CmReceptacleTemplateID );
        dbInnerRecord.CmItemObjNum = rawInnerRecord.CmItemObjNum;
      }

      // We're done copying...
      return dbRecord;
    }
  }
}
