/*
 * Holds a revenue center's Taiwan GUI settings, a prefix string and a short threshold, with its id
 * and hierarchy key, under the TAIWAN_GUI file name.
 */
#region

using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRvcTaiwanGui : DbRecordBase
    {
        public DbKey.TaiwanGuiID TaiwanGuiID = new DbKey.TaiwanGuiID(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Link

        /// <summary>
        /// Prefix is null until assigned, and Threshold starts at 0.
        /// </summary>
        public string Prefix; // Key
        public short Threshold = 0;

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "TAIWAN_GUI")
            {
                return true;
            }

            return false;
        }
    }
}
