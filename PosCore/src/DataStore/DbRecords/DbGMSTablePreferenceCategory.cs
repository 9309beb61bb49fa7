/*
 * Maps a raw GMS_TBL_PREF_CAT_DEF row into a preference category record with a key, hierarchy
 * value, object number, name and exclusive flag. Create checks the source type first and then
 * copies each field once. Object number and name are exposed through the DbRecordBase overrides.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
   public class DbGMSTablePreferenceCategory : DbRecordBase
   {
      static public bool ReferencesFile(string args)
      {
         if (args.ToUpper() == "GMS_TBL_PREF_CAT_DEF") { return true; }
         return false;
      }

      // Attributes
       public DbKey.PreferenceCatDefID PreferenceCatDefID;		// CsnUI
       /// <summary>
       /// Held as a plain long copied straight from the row, unlike the DbKey.HierStrucID the other
       /// records here use.
       /// </summary>
       public long HierStrucID;		// FKey
       public int ObjectNumber;		// Counter
       public DbStringEntry Name;		// StringID
       public bool IsExclusive;		// MBool

      public override int GetObjectNumber() { return this.ObjectNumber; }
      public override bool SupportsObjectNumber() { return true; }

      public override DbStringEntry GetName() { return this.Name; } 
      public override bool SupportsName() { return true; }

        /// <summary>
        /// Any source that is not a RawRecords.GMS_TBL_PREF_CAT_DEF, null included, throws
        /// PartNotFound before result is filled.
        /// </summary>
        internal static DbGMSTablePreferenceCategory Create(DataStoreClient ds, long preferenceCatDefID, object source)
        {
            DbGMSTablePreferenceCategory result = new DbGMSTablePreferenceCategory();
            if (source is RawRecords.GMS_TBL_PREF_CAT_DEF)
            {
                RawRecords.GMS_TBL_PREF_CAT_DEF raw = (RawRecords.GMS_TBL_PREF_CAT_DEF)source;
                result.PreferenceCatDefID = new DbKey.PreferenceCatDefID(raw.PreferenceCatDefID);
                result.HierStrucID = raw.HierStrucID;
                result.ObjectNumber = raw.ObjectNumber;
                result.Name.Initialize(ds, raw.NameID);
                result.IsExclusive = raw.IsExclusive;
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GMS_TBL_PREF_CAT_DEF", RawFileType.GMS_TBL_PREF_CAT_DEF); }

            return result;
        }
    }

}
