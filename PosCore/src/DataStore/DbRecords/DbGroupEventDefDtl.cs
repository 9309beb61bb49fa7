namespace Elmetor.PosCore.DataStore.DbRecords
{
    /**
     * The GROUP_EVENT_DEF_DTL SnapshotRelatedClass - records contain information related 
     * to a specific component used in a composite menu item.
     */
    public class DbGroupEventDefDtl : DbRecordBase
    {
        // === SCHEMA ===
        public DbKey.GroupEventDefDtlID GroupEventDefDtlID;  //SLS_PRD_DTL_ID 
        public DbKey.HierStrucID HierStrucID;                //HSTR_ID 
        public DbKey.GroupEventDefID GroupEventDefID;        //SLS_PRD_ID 
        public DbKey.RevCtrID RevCtrID;                      //REV_CTR_ID 
        public DbKey.GroupEventAreaID GroupEventAreaID;      //EVENT_AREA_ID 

        /**
         * True if this is the target of the filename.
         * 
         * @args The filename we are considering.
         * @return true if args is the filename, false otherwise.
         */
        public static bool ReferencesFile(string args)
        {
            // The comparison is case-insensitive through ToUpper; a null filename throws.
            if (args.ToUpper() == "GROUP_EVENT_DEF_DTL") return true;
            return false;
        }

        /**
         * Create a new instance from data store data.
         * 
         * External callers should use DataStoreClient.CreateRecord.
         * 
         * @param ds     Reference to the data store service - this is needed for helpers in 
         *               a few cases.
         * @param groupEventDefDtlID Group event definition detail identifier.
         * @param source The raw record from the data store. Must not be null.
         * @return A reference to the new instance.
         */

        internal static DbGroupEventDefDtl Create(DataStoreClient ds, long groupEventDefDtlID, object source)
        {
            DbGroupEventDefDtl newInstance = new DbGroupEventDefDtl();

            // A null source or a row of another table type falls through to the exception below.
            if (source is RawRecords.GROUP_EVENT_DEF_DTL) {
                RawRecords.GROUP_EVENT_DEF_DTL raw = (RawRecords.GROUP_EVENT_DEF_DTL)source;

                // Each raw ID is wrapped in its typed key, so keys from different tables cannot be
                // mixed up by type.
                newInstance.GroupEventDefDtlID = new DbKey.GroupEventDefDtlID(raw.GroupEventDefDtlID);
                newInstance.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                newInstance.GroupEventDefID = new DbKey.GroupEventDefID(raw.GroupEventDefID);
                newInstance.RevCtrID = new DbKey.RevCtrID(raw.RevCtrID);
                // The event area key ties this detail row to a DbGroupEventArea record.
                newInstance.GroupEventAreaID = new DbKey.GroupEventAreaID(raw.GroupEventAreaID);
            }
            else {
                // The thrown status and file type name this table, so the error identifies which
                // record failed to build.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "GROUP_EVENT_DEF_DTL", RawFileType.GROUP_EVENT_DEF_DTL);
            }

            return newInstance;
        }
    }
}
