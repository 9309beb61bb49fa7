/*
 * Holds one printer group detail row linking a PrinterID to a PrinterGroupID; its ReferencesFile
 * matches PRINTER_GROUP_DETAIL, not a name shaped like the class.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbPrinterGroupPrinters : DbRecordBase
    {
        public DbKey.PrinterGroupDetailID PrinterGroupDetailID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.PrinterGroupID PrinterGroupID;
        public DbKey.PrinterID PrinterID;
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PRINTER_GROUP_DETAIL") return true;
            return false;
        }
    }
}
