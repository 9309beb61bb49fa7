using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Typed view of one TAIWAN_GUI row for a hierarchy structure.
    /// </summary>
    public class DbPropertyTaiwanGui : DbRecordBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DbPropertyTaiwanGui"/> class.
        /// </summary>
        public DbPropertyTaiwanGui()
        {
        }

        //! <summary>
        //! This method tells whether or not the line passed in
        //! references the declared file.
        //! </summary>
        //!
        //! <param name="args">
        //! The arguments.
        //! </param>
        //!
        //! <returns>
        //! True if it succeeds, false if it fails.
        //! </returns>
        public static bool ReferencesFile(string args)
        {
            // Case-insensitive table name match; a null argument throws.
            if (args.ToUpper() == "TAIWAN_GUI")
                return true;
            else
                return false;
        }

        //---------------------------------------------------
        // Public Data members.
        //---------------------------------------------------
        /**
         * Taiwan GUI Identification ID
         */
        public DbKey.TaiwanGuiID TaiwanGuiID;
        /**
         * Hierarchal Structure ID
         */
        public DbKey.HierStrucID HierStrucID;
        public string Prefix;
        public short Threshold;

        /// <summary>
        /// Looks up by hierarchy structure ID and ignores source; a missing row yields an empty
        /// record with a null Prefix and zero Threshold.
        /// </summary>
        internal static DbPropertyTaiwanGui Create(DataStoreClient ds, long id, object source)
        {
            DbPropertyTaiwanGui record = new DbPropertyTaiwanGui();
            TAIWAN_GUI raw;
            raw = ds.Find_TAIWAN_GUI_By_HierStrucID(id);
            if (raw != null)
            {
                record.TaiwanGuiID = new DbKey.TaiwanGuiID(raw.TaiwanGuiID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.Prefix = raw.Prefix;
                record.Threshold = raw.Threshold;
            }
            return record;
        }
    }
}
