/*
 * Carries the same four fields as DbInterfaceLink, and its ReferencesFile matches the same
 * INTERFACE_LINK name in any letter case.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbInterfaceLinks : DbRecordBase
    {
        public DbKey.InterfaceLinkID InterfaceLinkID;
        public DbKey.HierStrucID HierStrucID;
        public int LinkIndex;
        public DbKey.InterfaceID InterfaceID;
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "INTERFACE_LINK") return true;
            return false;
        }
    }
}
