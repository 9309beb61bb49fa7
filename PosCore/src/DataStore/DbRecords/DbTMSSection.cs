/*
 * Maps a raw GMS_SECTION row into a section record with a key, hierarchy link, object number, name
 * and colour value. ReferencesFile matches only GMS_SECTION, the same file Create reads. Object
 * number and name are exposed through the DbRecordBase overrides.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
   public class DbTMSSection : DbRecordBase
   {
      static public bool ReferencesFile(string args)
      {
         if (args.ToUpper() == "GMS_SECTION") { return true; }
         return false;
      }

      // Attributes
       public DbKey.SectionID SectionID;		// CsnUI
       public DbKey.HierStrucID HierStrucID;		// FKey
       public int ObjectNumber;		// Counter
       public DbStringEntry Name;		// StringID
       /// <summary>
       /// Copied as an int; its encoding is not interpreted here.
       /// </summary>
       public int SectionColor;		// Int2

      public override int GetObjectNumber() { return this.ObjectNumber; }
      public override bool SupportsObjectNumber() { return true; }

      public override DbStringEntry GetName() { return this.Name; } 
      public override bool SupportsName() { return true; }

        /// <summary>
        /// Throws PartNotFound for null or any source other than a RawRecords.GMS_SECTION;
        /// otherwise it copies each field once.
        /// </summary>
        internal static DbTMSSection Create(DataStoreClient ds, long sectionID, object source)
        {
            DbTMSSection result = new DbTMSSection();
            if (source is RawRecords.GMS_SECTION)
            {
                RawRecords.GMS_SECTION raw = (RawRecords.GMS_SECTION)source;
                result.SectionID = new DbKey.SectionID(raw.SectionID);
                result.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                result.ObjectNumber = raw.ObjectNumber;
                result.Name.Initialize(ds, raw.NameID);
                result.SectionColor = raw.SectionColor;
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GMS_SECTION", RawFileType.GMS_SECTION); }

            return result;
        }
    }

}
