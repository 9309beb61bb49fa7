/*
 * Describes one main menu level entry, keyed by its index, with prefix, name and suffix strings,
 * an entry type, and two flags decoded from a two-position bit set.
 */
#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbMainMenuLevel : DbRecordBase
    {
        public DbKey.MainMenuLvlID MainMenuLvlID = new DbKey.MainMenuLvlID(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Link

        public short MenuLvlIndex = 0; // Key

        public DbStringEntry Prefix = new DbStringEntry(); // Link

        public DbKey.StringNumberID NameID = new DbKey.StringNumberID(); // Link

        public DbStringEntry Suffix = new DbStringEntry(); // Link

        public short EntryType = 0; // Inquiry

        /// <summary>
        /// This property is declared above OptionBits, but as a getter it reads the field at call
        /// time, so the field order does not matter here.
        /// </summary>
        public bool Default // Link
        {
            get { return OptionBits.CheckBit(1); }
        }

        public bool Anonymous // Link
        {
            get { return OptionBits.CheckBit(2); }
        }

        /// <summary>
        /// Positions 1 and 2 back Default and Anonymous; nothing in this class sets the bits.
        /// </summary>
        public Bits /* 2 */ OptionBits = new Bits(2);

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "MAIN_MENU_LEVEL")
            {
                return true;
            }

            return false;
        }
    }
}
