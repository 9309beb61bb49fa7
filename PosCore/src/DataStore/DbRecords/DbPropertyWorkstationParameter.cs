using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Typed view of one WORKSTATION_PARAMETER row for a hierarchy structure, including the
    /// database credentials stored with it.
    /// </summary>
    public class DbPropertyWorkstationParameter : DbRecordBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DbPropertyWorkstationParameter"/> class.
        /// </summary>
        public DbPropertyWorkstationParameter()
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
            if (args.ToUpper() == "WORKSTATION_PARAMETER")
                return true;
            else
                return false;
        }

        //---------------------------------------------------
        // Public Data members.
        //---------------------------------------------------
        /**
         * Workstation Parameter ID for given Hierarchical Structural ID
         */
        public DbKey.WkstaParamID WkstaParamID;
        /**
         * Hierarchical Structural ID to which this Workstation Parameter is associated
         */
        public DbKey.HierStrucID HierStrucID;
        /**
         * Maximum number of lines that a check can have before receiving an error upon trying to
         add lines.  Default value = 200.
         */
        public int MaxCheckDetail;
        /**
         * Number of lines on printed output (reports) before page break occurs and header is
         printed on new page.
         */
        public int LinesPerPage;
        /**
         * Workstation keyboard file name.
         */
        public string KeyboardFile;
        /**
         * Frequency at which database is updated. This frequency is indicated in seconds.
         */
        public int DbUpdateFrequency;
        /**
         * Transaction limit for the EGateway system. Default = 0 which means no limit for
         auto transaction sent to ECC.
         */
        public int AutoOnlineTransLimit;
        /**
         * Flag to determine which mode of replaying the transactions to the ECC. 1 - wait
         before getting the next transaction 0 - transaction are being sent to the ECC continuosly
         */
        public short ReplayMode;
        /**
         * This field holds the username which is required to create a
         JDBC-ODBC connection in Java based web servers
         */
        public string DBUserName;
        /// <summary>
        /// The fields below have no description; they are copied unchanged from the raw row.
        /// </summary>
        public string DbPassword;
        public int OnDemandReplayFrequencyCheck;
        public int StatisticsPeriodicUpdateFreq;
        public int StatisticsInitialUpdateDelay;
        public string SAPassword;

        /// <summary>
        /// Looks up by hierarchy structure ID and ignores source. A missing row leaves numeric
        /// fields at zero and strings and keys null instead of failing.
        /// </summary>
        internal static DbPropertyWorkstationParameter Create(DataStoreClient ds, long id, object source)
        {
            DbPropertyWorkstationParameter record = new DbPropertyWorkstationParameter();
            WORKSTATION_PARAMETER raw;
            raw = ds.Find_WORKSTATION_PARAMETER_By_HierStrucID(id);
            if (raw != null)
            {
                record.WkstaParamID = new DbKey.WkstaParamID(raw.WkstaParamID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.MaxCheckDetail = raw.MaxCheckDetail;
                record.LinesPerPage = raw.LinesPerPage;
                record.KeyboardFile = raw.KeyboardFile;
                record.DbUpdateFrequency = raw.DbUpdateFrequency;
                record.AutoOnlineTransLimit = raw.AutoOnlineTransLimit;
                record.ReplayMode = raw.ReplayMode;
                record.DBUserName = raw.DBUserName;
                record.DbPassword = raw.DbPassword;
                record.OnDemandReplayFrequencyCheck = raw.OnDemandReplayFrequencyCheck;
                record.StatisticsPeriodicUpdateFreq = raw.StatisticsPeriodicUpdateFreq;
                record.StatisticsInitialUpdateDelay = raw.StatisticsInitialUpdateDelay;
                record.SAPassword = raw.SAPassword;
            }
            return record;
        }
    }
}
