/*
 * Holds one add-transfer revenue center row as typed key fields plus XferIndex; ReferencesFile
 * upper-cases its argument, so the table name matches in any letter case.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbAddTransferRevenueCenter : DbRecordBase
    {
        public DbKey.AddTransRevCtrID AddTransRevCtrID;
        public DbKey.HierStrucID HierStrucID;
        public int XferIndex;
        public DbKey.RevCtrID RevCtrID;
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "ADD_TRANSFER_REVENUE_CENTER") return true;
            return false;
        }
    }
}
