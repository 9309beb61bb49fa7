#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Links a content group to its data. The data object is contained in this record, which is why
    /// CONTENT_DATA is listed among its files.
    /// </summary>
    public class DbContentGroupData : DbRecordBase
    {
        public DbKey.ContentGroupDataID ContentGroupDataID = new DbKey.ContentGroupDataID(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Link

        /// <summary>
        /// The group id is a link only; the group itself is not loaded into this record.
        /// </summary>
        public DbKey.ContentGroupID ContentGroupID = new DbKey.ContentGroupID(); // Link

        public DbKey.ContentDataID ContentDataID = new DbKey.ContentDataID(); // Link

        public DbContentData
            ContentData = new DbContentData(); // Inquiry - this is a substructure entirely contained within DbContentGroupData


        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "CONTENT_GROUP_DATA")
            {
                return true;
            }

            if (args.ToUpper() == "CONTENT_DATA")
            {
                return true;
            }

            return false;
        }
    }
}
