/*
 * Holds one CM item POS item row linking a CmItemID to a POS object by number and byte-sized type;
 * ReferencesFile matches CM_ITEM_POS_ITEMS in any letter case.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbCmItemPosItems : DbRecordBase
    {
        public DbKey.CmItemItemsID CmItemItemsID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.CmItemID CmItemID;
        public int ObjectNumber;
        public int POSObjNum;
        public byte POSObjType;
        public DbKey.CmItemBehaviorID CmItemBehaviorID;
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_ITEM_POS_ITEMS") return true;
            return false;
        }
    }
}
