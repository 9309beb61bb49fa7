using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// One start-of-year or start-of-period entry of a financial calendar, as an EntryType and
    /// EntryValue pair.
    /// </summary>
    public class DbFinancialCalendar : DbRecordBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DbFinancialCalendar"/> class.
        /// </summary>
        public DbFinancialCalendar()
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
            // Case-insensitive table name match; a null argument throws.
            if (args.ToUpper() == "FINANCIAL_CALENDAR")
                return true;
            else
                return false;
        }

        //---------------------------------------------------
        // Public Data members.
        //---------------------------------------------------
        /**
         * Financial Calendar Identification ID
         */
        public DbKey.FinCalendarID FinCalendarID;
        /**
         * Object Number (of Calendar Unit Hierarchy Level) - Local Unique
        */
        public DbKey.HierStrucID HierStrucID;
        /**
         * Entry Type
             Entries in this file describes type "value" pair defining the
         start of the year and the start of any numbered period.
        */
        public FinancialCalendarEntryType EntryType;
        /**
         * Entry value - contains either month-of-year when EntryType contains YEAR_VALUE or
         PERIOD_#[HH] - where # is numberic from [0..9] and [HH] is a value from [01..13]
        */
        public int EntryValue; // Entry value
        /**
         * Sequence Number when Created or Last Edited - 0 = not a valid value
        */
        public DbKey.AseqID AseqID;
        /**
         * Property Controller Serial Number (Machines S/N) - H = EEEE....EEEEE
        */
        public DbKey.AseqID PcAseqID;
        /**
         * Sequential Info about Day that Menu was Sent on - 0 = not a valid value
        */
        public DbKey.aseq_sched_id aseq_sched_id;

        /// <summary>
        /// Builds only from the row passed in as source; ds and finCalendarID are not used.
        /// Anything other than a FINANCIAL_CALENDAR, including null, throws PartNotFound instead of
        /// returning an empty record.
        /// </summary>
        internal static DbFinancialCalendar Create(DataStoreClient ds, int finCalendarID, object source)
        {
            DbFinancialCalendar record = new DbFinancialCalendar();
            if (source is FINANCIAL_CALENDAR)
            {
                FINANCIAL_CALENDAR raw = (FINANCIAL_CALENDAR)source;
                record.FinCalendarID = new DbKey.FinCalendarID(raw.FinCalendarID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                // Plain cast: a stored type with no matching enum member still converts, so code
                // reading EntryType should not assume it is a named value.
                record.EntryType = (FinancialCalendarEntryType)raw.EntryType;
                record.EntryValue = raw.EntryValue;
                record.AseqID = new DbKey.AseqID(raw.AseqID);
                record.PcAseqID = new DbKey.AseqID(raw.PcAseqID);
                record.aseq_sched_id = new DbKey.aseq_sched_id(raw.aseq_sched_id);
            }
            else
            {
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "FINANCIAL_CALENDAR",
                    RawFileType.FINANCIAL_CALENDAR);
            }
            return record;
        }
    }
}
