namespace Elmetor.PosCore.DataStore.DbRecords
{
    /**
     * The Group Event Area Defn database record.
     */
    public class DbGroupEventArea : DbRecordBase
    {
        // === SCHEMA ===
        public DbKey.GroupEventAreaID GroupEventAreaID;     // ID  
        public DbKey.HierStrucID HierStrucID;               // HSTR_ID
        public int ObjectNumber;                            // OBJ_NUM
        public DbStringEntry Name;                          // UI_NAME

        /**
         * True if this is the target of the filename.
         */
        public static bool ReferencesFile(string args)
        {
            // The match ignores case, so "group_event_area" also matches; a null argument throws
            // before any comparison.
            if (args.ToUpper() == "GROUP_EVENT_AREA") return true; 
            return false;
        }

        /*
         * Object number accessors.
         */
        public override int GetObjectNumber() { return ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }

        /*
         * Name accessors.
         */
        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }

        /**
         * Create a new instance from data store data.
         * 
         * External callers should use DataStoreClient.CreateRecord.
         */

        internal static DbGroupEventArea Create(DataStoreClient ds, long groupEventAreaID, object source)
        {
            DbGroupEventArea newInstance = new DbGroupEventArea();

            // Any other raw type, or a null source, is rejected here rather than producing a
            // half-filled record.
            if (source is RawRecords.GROUP_EVENT_AREA) {
                RawRecords.GROUP_EVENT_AREA raw = (RawRecords.GROUP_EVENT_AREA)source;

                newInstance.GroupEventAreaID = new DbKey.GroupEventAreaID(raw.GroupEventAreaID);
                newInstance.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                newInstance.ObjectNumber = raw.ObjectNumber;
                // Name is filled through the data store so the string entry can be looked up by
                // its ID.
                newInstance.Name.Initialize(ds, raw.NameID);
            }
            else
            {
                // The failure reports the expected table name and file type so the caller can tell
                // which record kind was missing.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GROUP_EVENT_AREA", RawFileType.GROUP_EVENT_AREA);
            }

            return newInstance;
        }
    }
}
