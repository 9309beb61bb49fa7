namespace Elmetor.PosCore.DataStore.DbRecords
{
    /**
     * The MenuItem component database record.
     */
    public class DbMenuItemComponent : DbRecordBase
    {
        // === SCHEMA ===
        public DbKey.MenuItemComponentID MenuItemComponentID;       // COMP_ID
        public DbKey.HierStrucID HierStrucID;                       // HSTR_ID 
        public DbKey.MenuItemDefID MenuItemDefID;                   // MI_DEF_ID 
        public long ObjectNumber;                                   // OBJ_NUM                  
        public int MenuItemObjNum;                                  // MI_OBJ_NUM 
        public int MenuItemDefSeqNum;                               // MI_DEF_SEQ_NUM 

        /**
         * True if this is the target of the filename.
         * 
         * @param args The filename we are considering.
         * @return true if args is the filename, false otherwise.
         */
        public static bool ReferencesFile(string args)
        {
            // The match is case-insensitive; null throws.
            if (args.ToUpper() == "MENU_ITEM_COMPONENT") return true;
            return false;
        }

        /**
         * Create a new instance from data store data.
         * 
         * External callers should use DataStoreClient.CreateRecord.
         * 
         * @param ds     Reference to the data store service - this is needed for helpers in 
         *               a few cases.
         * @param menuItemComponentID Menu item component Identifier.
         * @param source The raw record from the data store. Must not be null.
         * @return A reference to the new instance.
         */
        internal static DbMenuItemComponent Create(DataStoreClient ds, long menuItemComponentID, object source)
        {
            DbMenuItemComponent newInstance = new DbMenuItemComponent();

            // Only a MENU_ITEM_COMPONENT raw row is accepted; anything else, null included, throws
            // below.
            if (source is RawRecords.MENU_ITEM_COMPONENT) {
                RawRecords.MENU_ITEM_COMPONENT raw = (RawRecords.MENU_ITEM_COMPONENT)source;

                newInstance.MenuItemComponentID = new DbKey.MenuItemComponentID(raw.MenuItemComponentID);
                newInstance.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                newInstance.MenuItemDefID = new DbKey.MenuItemDefID(raw.MenuItemDefID);
                // The object number is a long here, while the menu item object and sequence
                // numbers are ints.
                newInstance.ObjectNumber = raw.ObjectNumber;
                newInstance.MenuItemObjNum = raw.MenuItemObjNum;
                newInstance.MenuItemDefSeqNum = raw.MenuItemDefSeqNum;
            }
            else
            {
                // No partially filled record leaves this method; a wrong source always throws.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MENU_ITEM_COMPONENT", RawFileType.MENU_ITEM_COMPONENT);
            }

            return newInstance;
        }
    }
}
