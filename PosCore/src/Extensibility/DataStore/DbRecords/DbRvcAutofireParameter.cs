/*
 * Holds one autofire parameter row: four key objects, a three-flag option set and count, day and
 * delay limits. The static ReferencesFile test needs no instance. The three boolean getters all
 * read the shared OptionBits field, so changing that field changes what every getter returns.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRvcAutofireParameter : DbRecordBase
    {
        /// <summary>
        /// Upper-cases args and then compares exactly, so "autofire_parameter" matches but a name
        /// with added spaces does not, and a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "AUTOFIRE_PARAMETER")
            {
                return true;
            }
            return false;
        }

        public DbKey.AutofireParamID AutofireParamID = new DbKey.AutofireParamID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.WorkstationID WorkstationID = new DbKey.WorkstationID();
        public DbKey.TendMedID TendMedID = new DbKey.TendMedID();

        public Bits OptionBits = new Bits(3);

        public int MaxChecks;
        public short MaxDays;
        public DbKey.EmployeeID EmployeeID = new DbKey.EmployeeID();
        public int BackupDelay;

        #region Autofire Parameter OptionBits

        public bool PrntAutofireMemoChk
        {
            get { return OptionBits.CheckBit(1); }
        }

        public bool PrntAutofireGuestChk
        {
            get { return OptionBits.CheckBit(2); }
        }

        public bool EnableAutofire
        {
            get { return OptionBits.CheckBit(3); }
        }

        #endregion
    }
}
