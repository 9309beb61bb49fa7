using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Typed view of one TIMECLOCK_PARAMETER row for a hierarchy structure; the clock window
    /// minutes and break limits are stored as shorts and copied as they are.
    /// </summary>
    public class DbPropertyTimeclockParameter : DbRecordBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DbPropertyTimeclockParameter"/> class.
        /// </summary>
        public DbPropertyTimeclockParameter()
        {
        }

        //---------------------------------------------------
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
        //---------------------------------------------------- 
        public static bool ReferencesFile(string args)
        {
            // Match is case-insensitive only through ToUpper; a null argument throws rather than
            // returning false.
            if (args.ToUpper() == "TIMECLOCK_PARAMETER")
                return true;
            else
                return false;
        }

        //---------------------------------------------------
        // Public Data members.
        //---------------------------------------------------
        /**
         * Timeclock Parameter ID
         */
        public DbKey.TmClkParmID TmClkParmID;
        /**
         * Hierarchical Structural ID
         */
        public DbKey.HierStrucID HierStrucID;
        /**
         * Indicates if timeclock is enabled for this property
         */
        public bool TimeClockEnabled;
        /**
         * Number of minutes before clock-in time that employee can clock in - Grace period is
         before this time
         */
        public short EarlyIn;
        /**
         * Number of minutes after clock-in time that employee can clock - Grace period is after
         this time
         */
        public short LateIn;
        /**
         * Number of minutes before clock-out time that employee can clock out - Grace period
         is before this time
         */
        public short EarlyOut;
        /**
         * Number of minutes after clock-out time that employee can clock out - Grace period is
         after this time
         */
        public short LateOut;
        /**
         * Minimum number of minutes required to make a minor unpaid break - calls to minor
         paid breaks are not made within the unpaid window.
        */
        public short MinorUnpaidMin;
        /**
         * Maximum number of minutes allowed to make a minor unpaid break
        */
        public short MinorUnpaidMax;
        /**
         * Minimum number of minutes required to make a minor paid break
        */
        public short MinorPaidMin;
        /**
         * Maximum number of minutes required to make a minor paid break
        */
        public short MinorPaidMax;
        /**
         * Minimum number of minutes required to make an unpaid break
        */
        public short UnpaidMin;
        /**
         * Maximum number of minutes required to make an unpaid break
        */
        public short UnpaidMax;
        /**
         * Minimum number of minutes required to make a paid break
        */
        public short PaidMin;
        /**
         * Maximum number of minutes required to make a paid break
        */
        public short PaidMax;
        /**
         * Starting time of 24 hour day - decimal hour
        */
        public short StartOfDay;
        /**
         * Starting day or week integer - 0-Sunday, 6-Saturday
        */
        public byte StartOfWeek;
        /**
         * Lines printed on each report page
        */
        public short LinesPerCard;
        /**
         * Lines printed after each timeclock ticket printed by revenue center system
        */
        public short LineFeeds;

        /// <summary>
        /// Starts with 18 bits so the flag getters below have something to read when no row is
        /// found; Create replaces it with the stored bits.
        /// </summary>
        public Bits OptionBits = new Bits(18);

        /// <summary>
        /// Flag positions start at 1 and position 7 is not read by any getter here, so keep these
        /// indexes in step with the stored bit layout.
        /// </summary>
        public bool PromptForBreak
        {
            get { return OptionBits.CheckBit(1); }
        }
        public bool AuthEarlyBreak
        {
            get { return OptionBits.CheckBit(2); }
        }
        public bool AuthLateBreak
        {
            get { return OptionBits.CheckBit(3); }
        }
        public bool PromptForPaidBreak
        {
            get { return OptionBits.CheckBit(4); }
        }
        public bool AuthEarlyPaidBreak
        {
            get { return OptionBits.CheckBit(5); }
        }
        public bool AuthLatePaidBreak
        {
            get { return OptionBits.CheckBit(6); }
        }
        public bool UseTmClkSched
        {
            // Gap in numbering: position 7 is skipped between AuthLatePaidBreak and this flag.
            get { return OptionBits.CheckBit(8); }
        }
        public bool EarlyClkInGrace
        {
            get { return OptionBits.CheckBit(9); }
        }
        public bool AuthEarlyClkIn
        {
            get { return OptionBits.CheckBit(10); }
        }
        public bool LateClkInGrace
        {
            get { return OptionBits.CheckBit(11); }
        }
        public bool AuthLateClkIn
        {
            get { return OptionBits.CheckBit(12); }
        }
        public bool EarlyClkOutGrace
        {
            get { return OptionBits.CheckBit(13); }
        }
        public bool AuthEarlyClkOut
        {
            get { return OptionBits.CheckBit(14); }
        }
        public bool LateClkOutGrace
        {
            get { return OptionBits.CheckBit(15); }
        }
        public bool AuthLateClkOut
        {
            get { return OptionBits.CheckBit(16); }
        }
        public bool EditPrevPayPd
        {
            get { return OptionBits.CheckBit(17); }
        }
        public bool PrintWeekTotal
        {
            get { return OptionBits.CheckBit(18); }
        }

        /// <summary>
        /// Looks up by hierarchy structure ID; source is ignored. With no matching row the record
        /// keeps default zero values, null keys and the 18-bit default flags, and no exception is
        /// raised.
        /// </summary>
        internal static DbPropertyTimeclockParameter Create(DataStoreClient ds, long id, object source)
        {
            DbPropertyTimeclockParameter record = new DbPropertyTimeclockParameter();
            TIMECLOCK_PARAMETER raw;
            raw = ds.Find_TIMECLOCK_PARAMETER_By_HierStrucID(id);
            if (raw != null)
            {
                record.TmClkParmID = new DbKey.TmClkParmID(raw.TmClkParmID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.TimeClockEnabled = raw.TimeClockEnabled;
                // OptionBits is replaced as a whole, so every flag getter above reflects the
                // stored value only after this line runs.
                record.OptionBits = new Bits(raw.OptionBits);
                record.EarlyIn = raw.EarlyIn;
                record.LateIn = raw.LateIn;
                record.EarlyOut = raw.EarlyOut;
                record.LateOut = raw.LateOut;
                record.MinorUnpaidMin = raw.MinorUnpaidMin;
                record.MinorUnpaidMax = raw.MinorUnpaidMax;
                record.MinorPaidMin = raw.MinorPaidMin;
                record.MinorPaidMax = raw.MinorPaidMax;
                record.UnpaidMin = raw.UnpaidMin;
                record.UnpaidMax = raw.UnpaidMax;
                record.PaidMin = raw.PaidMin;
                record.PaidMax = raw.PaidMax;
                record.StartOfDay = raw.StartOfDay;
                record.StartOfWeek = raw.StartOfWeek;
                record.LinesPerCard = raw.LinesPerCard;
                record.LineFeeds = raw.LineFeeds;
            }
            return record;
        }
    }
}
