using System;

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Records the end date of a completed financial period or year.
    /// </summary>
    public class DbFinancialCalendarHist : DbRecordBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DbFinancialCalendarHist"/> class.
        /// </summary>
        public DbFinancialCalendarHist()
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
            if (args.ToUpper() == "FINANCIAL_CALENDAR_HIST")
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
        public DbKey.FinCalendarHistID FinCalendarHistID;
        /**
         * Object Number (of Calendar Unit Hierarchy Level) - Local Unique
        */
        public DbKey.HierStrucID HierStrucID;
        /**
         * End Date of Period (End of Year when EntryType = YEAR_ENTRY)
        */
        public System.DateTime EndDate;
        /**
         * Entry Type
        */
        public FinancialCalendarEntryType EntryType;
        /**
         * Date of when period/year ended
             Entries in this file describes type "value" pair defining the
         start of the year and the start of any numbered period.
        */
        public int EntryValue;

        /// <summary>
        /// Built only from the source row; ds and finCalendarHistID are not used. A null or
        /// wrong-typed source throws PartNotFound.
        /// </summary>
        internal static DbFinancialCalendarHist Create(DataStoreClient ds, int finCalendarHistID, object source)
        {
            DbFinancialCalendarHist record = new DbFinancialCalendarHist();
            if (source is FINANCIAL_CALENDAR_HIST)
            {
                FINANCIAL_CALENDAR_HIST raw = (FINANCIAL_CALENDAR_HIST)source;
                record.FinCalendarHistID = new DbKey.FinCalendarHistID(raw.FinCalendarHistID);
                record.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                record.EndDate = raw.EndDate;
                // Unchecked enum cast; unknown stored values pass through unchanged.
                record.EntryType = (FinancialCalendarEntryType)raw.EntryType;
                record.EntryValue = raw.EntryValue;
            }
            else
            {
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "FINANCIAL_CALENDAR_HIST",
                    RawFileType.FINANCIAL_CALENDAR_HIST);
            }
            return record;
        }
    }
}
