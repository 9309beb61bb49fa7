/***********************************************************
 *   DbCmItemBehavior
 *     Defines POS behavior that may apply to a cash management item
 * 
 ***********************************************************/
using wsDataStoreTaskLib;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Cash management item behavior built from one CM_ITEM_BEHAVIOR record and the
    /// CM_ITEM_POS_ITEMS rows that belong to it. Two option flags are exposed as properties.
    /// </summary>
    public class DbCmItemBehavior : DbRecordBase
    {
        public DbKey.CmItemBehaviorID CmItemBehaviorID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.CmItemID CmItemID;
        public int ObjectNumber;
        /// <summary>
        /// This default is replaced by the record's bits in Create. CanBeAddedToDeposit reads bit 1
        /// and DisplayOnStatus reads bit 2.
        /// </summary>
        public Bits OptionBits = new Bits(2);

        /// <summary>
        /// Create always assigns a new list, so PosItems is empty rather than null when no rows
        /// match.
        /// </summary>
        public List<DbCmItemPosItems> PosItems = new List<DbCmItemPosItems>();


        /// <summary>
        /// Either file name matches, because Create reads from both. The comparison is
        /// case-insensitive; a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {

            if (args.ToUpper() == "CM_ITEM_BEHAVIOR")
            {
                return true;
            }
            if (args.ToUpper() == "CM_ITEM_POS_ITEMS")
            {
                return true;
            }
            return false;
        }

        override public int GetObjectNumber()
        {
            return ObjectNumber;
        }

        override public bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// Copies the behavior fields first and throws PartNotFound if source is not a
        /// CM_ITEM_BEHAVIOR, then attaches the POS item rows.
        /// </summary>
        internal static DbCmItemBehavior Create(DataStoreClient ds, long cmItemBehaviorID, object source)
        {
            var newRec = new DbCmItemBehavior();

            if (source is CM_ITEM_BEHAVIOR)
            {

                var record = (CM_ITEM_BEHAVIOR)source;

                newRec.CmItemBehaviorID = new DbKey.CmItemBehaviorID(record.CmItemBehaviorID);
                newRec.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                newRec.CmItemID = new DbKey.CmItemID(record.CmItemID);
                newRec.ObjectNumber = record.ObjectNumber;
                newRec.OptionBits = new Bits(record.OptionBits);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_ITEM_BEHAVIOR", RawFileType.CM_ITEM_BEHAVIOR);
            }


            // Rows are found by the cmItemBehaviorID argument rather than by the CmItemBehaviorID
            // read from source, so the two must agree.
            var List_CM_ITEM_POS_ITEMS = ds.Find_CM_ITEM_POS_ITEMS_List_By_CmItemBehaviorID(cmItemBehaviorID);

            newRec.PosItems = new System.Collections.Generic.List<DbCmItemPosItems>();
            foreach (var record in List_CM_ITEM_POS_ITEMS)
            {
                // Each row becomes a DbCmItemPosItems. The POS object number and type are stored
                // as plain values, next to keys back to the cash management item and to this
                // behavior.
                var dbRecord = new DbCmItemPosItems();
                newRec.PosItems.Add(dbRecord);

                dbRecord.CmItemItemsID = new DbKey.CmItemItemsID(record.CmItemItemsID);
                dbRecord.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                dbRecord.CmItemID = new DbKey.CmItemID(record.CmItemID);
                dbRecord.ObjectNumber = record.ObjectNumber;
                dbRecord.POSObjNum = record.POSObjNum;
                dbRecord.POSObjType = record.POSObjType;
                dbRecord.CmItemBehaviorID = new DbKey.CmItemBehaviorID(record.CmItemBehaviorID);
            }
            return newRec;
        }

        /// <summary>
        /// Reads bit 1 of OptionBits.
        /// </summary>
        public bool CanBeAddedToDeposit { get { return OptionBits.CheckBit(1); } }

        /// <summary>
        /// Reads bit 2 of OptionBits.
        /// </summary>
        public bool DisplayOnStatus { get { return OptionBits.CheckBit(2); } }


    }
}
