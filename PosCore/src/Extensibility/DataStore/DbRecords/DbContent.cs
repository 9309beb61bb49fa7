/*
 * Holds a content record that links by id keys to a description string, a hierarchy structure and
 * an embedded content data record. It exposes its Name as the record key through the base-class
 * key overrides.
 */
#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbContent : DbRecordBase
    {
        public DbKey.ContentID ContentID = new DbKey.ContentID(); // Link
        public DbKey.ContentDataID ContentDataID = new DbKey.ContentDataID(); // Link

        public DbStringEntry Description = new DbStringEntry(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Link

        public string Name;

        public DbContentData ContentData = new DbContentData(); // Link


        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "CONTENT")
            {
                return true;
            }

            // CONTENT_DATA also matches, since ContentData embeds a DbContentData.
            if (args.ToUpper() == "CONTENT_DATA")
            {
                return true;
            }

            return false;
        }

        public override string GetKey()
        {
            // The key is the Name field itself, so it is null until something assigns Name.
            return Name;
        }

        public override bool SupportsKey()
        {
            return true;
        }
    }
}
