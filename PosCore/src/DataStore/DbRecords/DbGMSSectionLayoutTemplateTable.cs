/*
 * Maps one raw GMS_SECTION_TEMPLATE_TBL row into a record of five keys: its own ID plus the
 * hierarchy, template, dining table and section links. Each key is wrapped in its DbKey type. This
 * class has no name or object number overrides, so those queries go to DbRecordBase.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
   public class DbGMSSectionLayoutTemplateTable : DbRecordBase
   {
      static public bool ReferencesFile(string args)
      {
         if (args.ToUpper() == "GMS_SECTION_TEMPLATE_TBL") { return true; }
         return false;
      }

      // Attributes
       public DbKey.ID ID;		// CsnUI
       public DbKey.HierStrucID HierStrucID;		// FKey
       public DbKey.TemplateID TemplateID;		// FKey
       public DbKey.DiningTableID DiningTableID;		// FKey
       public DbKey.SectionID SectionID;		// FKey

        /// <summary>
        /// Rejects with PartNotFound any source that is not a RawRecords.GMS_SECTION_TEMPLATE_TBL,
        /// null included. Otherwise it copies the four foreign keys and does not check that the
        /// rows they point at exist.
        /// </summary>
        internal static DbGMSSectionLayoutTemplateTable Create(DataStoreClient ds, long iD, object source)
        {
            DbGMSSectionLayoutTemplateTable result = new DbGMSSectionLayoutTemplateTable();
            if (source is RawRecords.GMS_SECTION_TEMPLATE_TBL)
            {
                RawRecords.GMS_SECTION_TEMPLATE_TBL raw = (RawRecords.GMS_SECTION_TEMPLATE_TBL)source;
                result.ID = new DbKey.ID(raw.ID);
                result.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                result.TemplateID = new DbKey.TemplateID(raw.TemplateID);
                result.DiningTableID = new DbKey.DiningTableID(raw.DiningTableID);
                result.SectionID = new DbKey.SectionID(raw.SectionID);
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GMS_SECTION_TEMPLATE_TBL", RawFileType.GMS_SECTION_TEMPLATE_TBL); }

            return result;
        }

    }

}
