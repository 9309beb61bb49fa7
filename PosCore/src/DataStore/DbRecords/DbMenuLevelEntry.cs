/*
 * Represents one entry of a menu level: its index within the level, prefix, suffix and name
 * strings, entry type, and the Default and Anonymous flags in OptionBits. It is built either alone
 * by Create or as a child inside DbMenuLevel.Create, which copies the same fields. ToString shows
 * the index, the name and the set flags.
 */
using System;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbMenuLevelEntry : DbRecordBase
    {
        public DbKey.MenuLevelEntryID MenuLevelEntryID;
        public int MenuLvlIndex;
        public DbStringEntry Prefix;
        public DbStringEntry Suffix;
        public short EntryType;
        /// <summary>
        /// Create replaces this with Bits built from the record.
        /// </summary>
        public Bits OptionBits = new Bits(2);
        public DbKey.HierStrucID HierStrucID;
        public DbKey.MenuLevelID MenuLevelID;
        public DbStringEntry Name;

        /// <summary>
        /// For example, index 2 named Large with only the Default bit set gives "2 Large, Default".
        /// When both flags are set, Default comes before Anonymous.
        /// </summary>
        public override string ToString()
        {
            string s = this.MenuLvlIndex.ToString() + " " + this.Name.ToString();
            if (this.Default)
                s += ", Default";
            if (this.Anonymous)
                s += ", Anonymous";
            return s;
        }

        /// <summary>
        /// Bit 1 and bit 2 of OptionBits.
        /// </summary>
        public bool Default { get { return this.OptionBits.CheckBit(1); } }
        public bool Anonymous { get { return this.OptionBits.CheckBit(2); } }
        /// <summary>
        /// Case-insensitive match. Unlike DbMenuLevel, this class names only its own file.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MENU_LEVEL_ENTRY")
                return true;
            return false;
        }
        public override DbStringEntry GetName()
        {
            return this.Name;
        }
        public override bool SupportsName()
        {
            return true;
        }
        /// <summary>
        /// menuLevelEntryID is not read. A source of the wrong type, or null, throws PartNotFound
        /// tagged with MENU_LEVEL_ENTRY.
        /// </summary>
        internal static DbMenuLevelEntry Create(DataStoreClient ds, int menuLevelEntryID, object source)
        {
            DbMenuLevelEntry dbMenuLevelEntry = new DbMenuLevelEntry();
            if (source is MENU_LEVEL_ENTRY)
            {
                MENU_LEVEL_ENTRY rec = (MENU_LEVEL_ENTRY)source;
                dbMenuLevelEntry.MenuLevelEntryID = new DbKey.MenuLevelEntryID(rec.MenuLevelEntryID);
                dbMenuLevelEntry.MenuLvlIndex = rec.MenuLvlIndex;
                dbMenuLevelEntry.Prefix.Initialize(ds, rec.PrefixID);
                dbMenuLevelEntry.Suffix.Initialize(ds, rec.SuffixID);
                dbMenuLevelEntry.EntryType = rec.EntryType;
                dbMenuLevelEntry.OptionBits = new Bits(rec.OptionBits);
                dbMenuLevelEntry.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                dbMenuLevelEntry.MenuLevelID = new DbKey.MenuLevelID(rec.MenuLevelID);
                dbMenuLevelEntry.Name.Initialize(ds, rec.NameID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MENU_LEVEL_ENTRY", RawFileType.MENU_LEVEL_ENTRY);
            }
            return dbMenuLevelEntry;
        }
    }

}
