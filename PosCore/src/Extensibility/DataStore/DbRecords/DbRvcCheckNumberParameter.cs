/*
 * Holds a revenue center's check number range as minimum, maximum and next values, with its id and
 * hierarchy key, and names CHECK_NUMBER_PARAMETER as its file.
 */
#region

using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRvcCheckNumberParameter : DbRecordBase
    {
        public DbKey.ChkNumParamID ChkNumParamID = new DbKey.ChkNumParamID(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Key

        /// <summary>
        /// All three values start at 0 and are plain fields, so any range rule is left to the code
        /// that sets them.
        /// </summary>
        public int MinCheck = 0;
        public int MaxCheck = 0;
        public int NextCheck = 0;

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "CHECK_NUMBER_PARAMETER")
            {
                return true;
            }

            return false;
        }
    }
}
