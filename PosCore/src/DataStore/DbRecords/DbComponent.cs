namespace Elmetor.PosCore.DataStore.DbRecords
{
    /**
     * The Component database record.
     */
    public class DbComponent : DbRecordBase
    {
        // === SCHEMA ===
        public DbKey.ComponentID ComponentID;                       // ID 
        public DbKey.HierStrucID HierStrucID;                       // HSTR_ID 
        public long ObjectNumber;                                   // OBJ_NUM 
        public DbStringEntry Name;                                  // UI_NAME  
        public int PrepTime;                                        // PREP_TIME 
        public Bits OptionBits = new Bits(1);                       // OPTN_BITS 
        public int PrintClassObjNum;                                // PRNT_CLS_OBJ_NUM 
        public DbStringEntry DisplayName;                           // UI_DSPL_NAME 

        /// <summary>
        /// Bit 1 of the option bits drives DisplayAll; the default holds a one-bit set until Create
        /// replaces it with the raw value.
        /// </summary>
        public bool DisplayAll { get { return OptionBits.CheckBit(1); } }

        /**
         * True if this is the target of the filename.
         * 
         * @param args The filename we are considering.
         * @return true if args is the filename, false otherwise.
         */
        public static bool ReferencesFile(string args)
        {
            // Matches "COMPONENT" in any case; a null argument throws.
            if (args.ToUpper() == "COMPONENT") return true;
            return false;
        }

        /*
         * Name accessors.
         */
        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }

        /**
         * Create a new instance from data store data.
         * 
         * External callers should use DataStoreClient.CreateRecord.
         * 
         * @param ds     Reference to the data store service - this is needed for helpers in 
         *               a few cases.
         * @param componentID Component Identifier.
         * @param source The raw record from the data store. Must not be null.
         * @return A reference to the new instance.
         */
        internal static DbComponent Create(DataStoreClient ds, long componentID, object source)
        {
            DbComponent newInstance = new DbComponent();

            // Null or a raw row of another type skips filling and throws below.
            if (source is RawRecords.COMPONENT) {
                RawRecords.COMPONENT raw = (RawRecords.COMPONENT)source;

                newInstance.ComponentID = new DbKey.ComponentID(raw.ComponentID);
                newInstance.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                newInstance.ObjectNumber = raw.ObjectNumber;
                // Both Name and DisplayName are resolved through the data store from their raw
                // string IDs.
                newInstance.Name.Initialize(ds, raw.NameID);
                newInstance.PrepTime = raw.PrepTime;
                // The option bits are rebuilt from the raw value, replacing the default set.
                newInstance.OptionBits = new Bits(raw.OptionBits);
                newInstance.PrintClassObjNum = raw.PrintClassObjNum;
                newInstance.DisplayName.Initialize(ds, raw.DisplayName);
            }
            else
            {
                // The exception names this table so the caller can see which record kind was not
                // found.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "COMPONENT", RawFileType.COMPONENT);
            }

            return newInstance;
        }
    }
}
