/*
 * Maps a raw GMS_TBL_PREF_ATTR_DEF row into a preference attribute record carrying two string
 * entries, Name and Code, both bound through the DataStoreClient. Create checks the source type,
 * wraps the attribute and hierarchy IDs as DbKey values and keeps the category ID as a plain long.
 * Object number and name are exposed through the DbRecordBase overrides.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
   public class DbGMSTablePreferenceAttribute : DbRecordBase
   {
      static public bool ReferencesFile(string args)
      {
         if (args.ToUpper() == "GMS_TBL_PREF_ATTR_DEF") { return true; }
         return false;
      }

      // Attributes
       public DbKey.PreferenceAttrDefID PreferenceAttrDefID;		// CsnUI
       public DbKey.HierStrucID HierStrucID;		// FKey
       /// <summary>
       /// Kept as the raw long instead of being wrapped in a DbKey type like the record's own IDs.
       /// </summary>
       public long PreferenceCatDefID;		// UKey
       public DbStringEntry Name;		// StringID
       public DbStringEntry Code;		// StringID
       public int ObjectNumber;		// Counter
       public bool IsExclusive;		// MBool

      public override int GetObjectNumber() { return this.ObjectNumber; }
      public override bool SupportsObjectNumber() { return true; }

      public override DbStringEntry GetName() { return this.Name; } 
      public override bool SupportsName() { return true; }

        /// <summary>
        /// Throws PartNotFound for null or any other source type. Name and Code are each bound to
        /// their own string ID from the same row: NameID for Name, CodeID for Code.
        /// </summary>
        internal static DbGMSTablePreferenceAttribute Create(DataStoreClient ds, long preferenceAttrDefID, object source)
        {
            DbGMSTablePreferenceAttribute result = new DbGMSTablePreferenceAttribute();
            if (source is RawRecords.GMS_TBL_PREF_ATTR_DEF)
            {
                RawRecords.GMS_TBL_PREF_ATTR_DEF raw = (RawRecords.GMS_TBL_PREF_ATTR_DEF)source;
                result.PreferenceAttrDefID = new DbKey.PreferenceAttrDefID(raw.PreferenceAttrDefID);
                result.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                result.PreferenceCatDefID = raw.PreferenceCatDefID;
                result.Name.Initialize(ds, raw.NameID);
                result.Code.Initialize(ds, raw.CodeID);
                result.ObjectNumber = raw.ObjectNumber;
                // The exclusive flag is copied straight from the row; nothing here compares it
                // with the flag on the category.
                result.IsExclusive = raw.IsExclusive;
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GMS_TBL_PREF_ATTR_DEF", RawFileType.GMS_TBL_PREF_ATTR_DEF); }

            return result;
        }
    }

}
