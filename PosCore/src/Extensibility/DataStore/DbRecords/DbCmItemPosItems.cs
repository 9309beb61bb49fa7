/*
 * Holds one CM_ITEM_POS_ITEMS row, which ties an item's keys to a POS object given by its number
 * and a type byte. ReferencesFile tests a table name against it without regard to case.
 */
using System;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbCmItemPosItems : DbRecordBase
    {
        public int ObjectNumber;
        public int POSObjNum;
        /// <summary>
        /// A byte, so only values 0 to 255 fit.
        /// </summary>
        public byte POSObjType;

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CM_ITEM_POS_ITEMS")
            {
                return true;
            }

               return false;
        }

        /// <summary>
        /// All four key objects are created with the record and start at their default value.
        /// </summary>
        public DbKey.CmItemItemsID CmItemItemsID = new DbKey.CmItemItemsID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.CmItemID CmItemID = new DbKey.CmItemID();
        public DbKey.CmItemBehaviorID CmItemBehaviorID = new DbKey.CmItemBehaviorID();
    }
}
