using System;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Ars;
using POSCommonClasses.ErrorHandling;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Mapping class for RVC_STRUC_AUTOFIRE_PARAMETER
    /// </summary>
    public class DbRvcAutofireParameter : DbRecordBase
    {
        public DbKey.AutofireParamID AutofireParamID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// The workstation, tender media and employee keys are each wrapped in their own key type
        /// in Create. Without a row they remain unset.
        /// </summary>
        public DbKey.WorkstationID WorkstationID;
        public int MaxChecks;
        public DbKey.TendMedID TendMedID;
        /// <summary>
        /// The 3 matches the highest option read below (Opt 3), so EnableAutofire is the last
        /// position. Raise this count if an option is added.
        /// </summary>
        public Bits OptionBits = new Bits(3);
        public short MaxDays;
        public DbKey.EmployeeID EmployeeID;
        public int BackupDelay;

        /// <summary>
        /// Print Autofire Memo Check
        /// </summary>
        public bool PrntAutofireMemoChk
        {
            get
            {
                // Opt 1
                return (OptionBits.CheckBit(1));
            }
        }

        /// <summary>
        /// Print Autofire Guest Check
        /// </summary>
        public bool PrntAutofireGuestChk
        {
            get
            {
                // Opt 2
                return (OptionBits.CheckBit(2));
            }
        }

        /// <summary>
        /// Enable Autofire
        /// </summary>
        public bool EnableAutofire
        {
            // When no row exists this reads false, because the default 3-bit set is left in place.
            get
            {
                // Opt 3
                return (OptionBits.CheckBit(3));
            }
        }

        #region static methods

        /// <summary>
        /// This method is used to determine from the args of a command property if the ris command references a record in this
        /// file.
        /// </summary>
        /// <param name="args">
        /// 	  The args field from a command property table entry. 
        /// This should contain the file mnemonic of our file if it references the raw file.
        /// </param>
        /// <returns>
        /// true if the info in the command property table references this record file otherwise false.
        /// </returns>
        /// <seealso cref="S:Elmetor.PosCore.DataStore.Record" />
        public static bool ReferencesFile(string args)
        {
            // Exact match after culture-sensitive upper-casing, with no trimming. A null args
            // throws.
            if (args.ToUpper() == "AUTOFIRE_PARAMETER")
                return (true);
            else
                return false;
        }

        /// <summary>
        /// Always returns a record. Without a stored row all options read false and MaxChecks,
        /// MaxDays and BackupDelay read 0.
        /// </summary>
        internal static DbRvcAutofireParameter Create(DataStoreClient ds, long id, object source)
        {
            DbRvcAutofireParameter rec = new DbRvcAutofireParameter();

            // The row is looked up by the id passed in, which is matched as its HierStrucID.
            AUTOFIRE_PARAMETER raw_rec = ds.Find_AUTOFIRE_PARAMETER_By_HierStrucID(id);

            if (raw_rec != null)
            {
                rec.AutofireParamID = new DbKey.AutofireParamID(raw_rec.AutofireParamID);
                rec.HierStrucID = new DbKey.HierStrucID(raw_rec.HierStrucID);
                rec.WorkstationID = new DbKey.WorkstationID(raw_rec.WorkstationID);
                rec.MaxChecks = raw_rec.MaxChecks;
                rec.TendMedID = new DbKey.TendMedID(raw_rec.TendMedID);
                rec.OptionBits = new Bits(raw_rec.OptionBits);
                rec.MaxDays = raw_rec.MaxDays;
                rec.EmployeeID = new DbKey.EmployeeID(raw_rec.EmployeeID);
                rec.BackupDelay = raw_rec.BackupDelay;
            }

            return rec;
        }
        #endregion static methods

    }
}
