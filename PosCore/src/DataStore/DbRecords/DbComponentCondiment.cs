namespace Elmetor.PosCore.DataStore.DbRecords
{
    /**
     * The Component Condiment database record.
     */
    public class DbComponentCondiment : DbRecordBase
    {
        // === SCHEMA ===
        public DbKey.ComponentCondimentID ComponentCondimentID;     // COMP_CNDT_ID
        public DbKey.HierStrucID HierStrucID;                       // HSTR_ID 
        public long ComponentObjNum;                                // COMP_OBJ_NUM 
        public int MenuItemObjNum;                                  // MI_OBJ_NUM 
        public int MenuItemDefSeqNum;                               // MI_DEF_SEQ_NUM
        public DbKey.MenuItemDefID MenuItemDefID;                   // MI_DEF_ID

        /**
         * True if this is the target of the filename.
         * 
         * @param args The filename we are considering.
         * @return true if args is the filename, false otherwise.
         */
        public static bool ReferencesFile(string args)
        {
            // Matches regardless of case; the caller must not pass null.
            if (args.ToUpper() == "COMPONENT_CONDIMENT") return true;
            return false;
        }

        /**
         * Create a new instance from data store data.
         * 
         * External callers should use DataStoreClient.CreateRecord.
         * 
         * @param ds     Reference to the data store service - this is needed for helpers in 
         *               a few cases.
         * @param componentCondimentID Component Condiment Identifier.
         * @param source The raw record from the data store. Must not be null.
         * @return A reference to the new instance.
         */
        internal static DbComponentCondiment Create(DataStoreClient ds, long componentCondimentID, object source)
        {
            DbComponentCondiment newInstance = new DbComponentCondiment();

            // Only a COMPONENT_CONDIMENT raw row is accepted; null or any other type throws below.
            if (source is RawRecords.COMPONENT_CONDIMENT) {
                RawRecords.COMPONENT_CONDIMENT raw = (RawRecords.COMPONENT_CONDIMENT)source;

                newInstance.ComponentCondimentID = new DbKey.ComponentCondimentID(raw.ComponentCondimentID);
                newInstance.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                // The component object number is held as a long while the menu item object number
                // is an int, matching the raw row's fields.
                newInstance.ComponentObjNum = raw.ComponentObjNum;
                newInstance.MenuItemObjNum = raw.MenuItemObjNum;
                newInstance.MenuItemDefSeqNum = raw.MenuItemDefSeqNum;
                // The menu item definition is carried both as a key and as object number plus
                // sequence number.
                newInstance.MenuItemDefID = new DbKey.MenuItemDefID(raw.MenuItemDefID);
            }
            else
            {
                // No partial record is returned; a wrong source always ends in this exception.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "COMPONENT_CONDIMENT", RawFileType.COMPONENT_CONDIMENT);
            }

            return newInstance;
        }
    }
}
