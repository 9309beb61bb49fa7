/*
 * Turns a raw KDS_RVCHIER row into a typed record that pairs a KDS controller with a hierarchy
 * entry. HierStrucID and RvcHierStrucID share the DbKey.HierStrucID type, so only the field tells
 * them apart.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbKdsRevenueCenter : DbRecordBase
    {
        public DbKey.KdsRvcID KdsRvcID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.KdsControllerID KdsControllerID;
        public DbKey.HierStrucID RvcHierStrucID;

        /// <summary>
        /// This matches KDS_RVCHIER in any letter case, a table name that differs from the class
        /// name. A null args throws NullReferenceException.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "KDS_RVCHIER") return true;
            return false;
        }


        internal static DbKdsRevenueCenter Create(DataStoreClient ds, long kdsRvcID, object source)
        {
            var item = new DbKdsRevenueCenter();
            // A null source, or any other source type, throws PartNotFound.
            if (source is KDS_RVCHIER)
            {
                var raw = (KDS_RVCHIER)source;
                item.KdsRvcID = new DbKey.KdsRvcID(raw.KdsRvcID);
                item.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                item.KdsControllerID = new DbKey.KdsControllerID(raw.KdsControllerID);
                item.RvcHierStrucID = new DbKey.HierStrucID(raw.RvcHierStrucID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "KDS_RVCHIER", RawFileType.KDS_RVCHIER);
            }
            return item;
        }        
    }
}
