/*
 * Maps one raw GMS_SECTION_TEMPLATE row into a section layout template record holding its key,
 * hierarchy link, object number, name and last-accessed date. Create checks the source type, then
 * copies each field once. It rejects any other type with a PartNotFound DataStoreFailedException,
 * and object number and name are exposed through the DbRecordBase overrides.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
   public class DbGMSSectionLayoutTemplate : DbRecordBase
   {
      /// <summary>
      /// True only for "GMS_SECTION_TEMPLATE" in any letter case; a null args throws, because
      /// ToUpper is called on it.
      /// </summary>
      static public bool ReferencesFile(string args)
      {
         if (args.ToUpper() == "GMS_SECTION_TEMPLATE") { return true; }
         return false;
      }

      // Attributes
       public DbKey.TemplateID TemplateID;		// CsnUI
       public DbKey.HierStrucID HierStrucID;		// FKey
       public int ObjectNumber;		// Counter
       public DbStringEntry Name;		// StringID
       public System.DateTime LastAccessedDate;		// date_time

      public override int GetObjectNumber() { return this.ObjectNumber; }
      public override bool SupportsObjectNumber() { return true; }

      public override DbStringEntry GetName() { return this.Name; } 
      public override bool SupportsName() { return true; }

        /// <summary>
        /// Any source other than a RawRecords.GMS_SECTION_TEMPLATE throws PartNotFound, null
        /// included, since the is check fails on null.
        /// </summary>
        internal static DbGMSSectionLayoutTemplate Create(DataStoreClient ds, long templateID, object source)
        {
            DbGMSSectionLayoutTemplate result = new DbGMSSectionLayoutTemplate();
            if (source is RawRecords.GMS_SECTION_TEMPLATE)
            {
                RawRecords.GMS_SECTION_TEMPLATE raw = (RawRecords.GMS_SECTION_TEMPLATE)source;
                result.TemplateID = new DbKey.TemplateID(raw.TemplateID);
                result.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                result.ObjectNumber = raw.ObjectNumber;
                result.Name.Initialize(ds, raw.NameID);
                // The date is copied as is, with no time zone conversion here.
                result.LastAccessedDate = raw.LastAccessedDate;
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GMS_SECTION_TEMPLATE", RawFileType.GMS_SECTION_TEMPLATE); }

            return result;
        }
    }

}
