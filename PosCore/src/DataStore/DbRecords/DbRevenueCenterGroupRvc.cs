/*
 * Holds one revenue center group row linking a RevCtrID to a RvcGroupID; ReferencesFile matches
 * REVENUE_CENTER_GROUP_RVC in any letter case.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbRevenueCenterGroupRvc : DbRecordBase
    {
        public DbKey.RvcGroupRvcID RvcGroupRvcID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.RvcGroupID RvcGroupID;
        public DbKey.RevCtrID RevCtrID;
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "REVENUE_CENTER_GROUP_RVC") return true;
            return false;
        }
    }
}
