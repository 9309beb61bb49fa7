/*
 * Describes one sub menu level entry stored under SUB_MENU_LEVEL. It has the same shape as
 * DbMainMenuLevel: an index, prefix, name and suffix, an entry type, and two flags.
 */
#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbSubMenuLevel : DbRecordBase
    {
        public DbKey.SubMenuLvlID SubMenuLvlID = new DbKey.SubMenuLvlID(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Link

        public short MenuLvlIndex = 0; // Key

        public DbStringEntry Prefix = new DbStringEntry(); // Link

        public DbKey.StringNumberID NameID = new DbKey.StringNumberID(); // Link

        public DbStringEntry Suffix = new DbStringEntry(); // Link

        public short EntryType = 0; // Inquiry

        /// <summary>
        /// Default and Anonymous read positions 1 and 2 of OptionBits, declared below; the getters
        /// read it at call time.
        /// </summary>
        public bool Default // Link
        {
            get { return OptionBits.CheckBit(1); }
        }

        public bool Anonymous // Link
        {
            get { return OptionBits.CheckBit(2); }
        }

        public Bits /* 2 */ OptionBits = new Bits(2);

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "SUB_MENU_LEVEL")
            {
                // Only SUB_MENU_LEVEL matches here; MAIN_MENU_LEVEL belongs to DbMainMenuLevel.
                return true;
            }

            return false;
        }
    }
}
