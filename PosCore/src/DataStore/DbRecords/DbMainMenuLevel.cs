/*
 * Maps a raw MAIN_MENU_LEVEL row to a logical menu level whose prefix, name and suffix strings are
 * resolved through the data store. Create copies the identifiers, index and entry type, and
 * initializes the three DbStringEntry fields from their raw IDs. It also replaces the initial
 * OptionBits with one built from the raw bits. Default and Anonymous then read single bits from
 * that value.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Menu Level in a Main Menu Hierarchy
    /// </summary>
    public class DbMainMenuLevel : DbRecordBase
    {
        #region referenced records

        /// <summary>
        /// String representing the name of this main level
        /// </summary>
        public DbStringEntry Name = new DbStringEntry();

        /// <summary>
        /// Resolved in Create from the raw PrefixID, before Name and Suffix.
        /// </summary>
        public DbStringEntry Prefix = new DbStringEntry();

        /// <summary>
        /// Resolved in Create from the raw SuffixID.
        /// </summary>
        public DbStringEntry Suffix = new DbStringEntry();

        #endregion

        #region exposed raw properties

        /// <summary>
        /// Unique identifier for this menu level
        /// </summary>
        public DbKey.MainMenuLvlID MainMenuLvlID;

        /// <summary>
        /// Focus hierarchy to which this main level belongs
        /// </summary>
        public DbKey.HierStrucID HierStrucID;

        /// <summary>
        /// Array index of menu level defined (greater than 0 usually)
        /// </summary>
        public short MenuLvlIndex;

        /// <summary>
        /// Copied from the raw EntryType without interpretation.
        /// </summary>
        public short EntryType;

        /// <summary>
        /// Starts as Bits(2). Create replaces it with Bits built from the raw OptionBits, so the
        /// flag properties reflect stored data only after Create.
        /// </summary>
        public Bits OptionBits = new Bits(2);

        #endregion


        #region exposed convience properties

        /// <summary>
        /// True when CheckBit reports bit 1 of OptionBits set.
        /// </summary>
        public bool Default
        {
            get { return OptionBits.CheckBit(1); }
        }

        /// <summary>
        /// True when CheckBit reports bit 2 of OptionBits set.
        /// </summary>
        public bool Anonymous
        {
            get { return OptionBits.CheckBit(2); }
        }

        #endregion

        /// <summary>
        /// Upper-cases args first, so matching ignores case. MAIN_MENU_LEVEL is the only name that
        /// returns true; a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MAIN_MENU_LEVEL") return true;

            return false;
        }

        public override DbStringEntry GetName() { return Name; }

        public override bool SupportsName() { return true; }

        /// <summary>
        /// Throws DataStoreFailedException with PartNotFound when source is not a MAIN_MENU_LEVEL,
        /// null included.
        /// </summary>
        internal static DbMainMenuLevel Create(DataStoreClient ds,int mainMenuLvlID,object source)
        {
            DbMainMenuLevel record = new DbMainMenuLevel();

            if (source is MAIN_MENU_LEVEL)
            {
                MAIN_MENU_LEVEL rawRecord = (MAIN_MENU_LEVEL)source;
                record.MainMenuLvlID =          new DbKey.MainMenuLvlID(rawRecord.MainMenuLvlID);
                record.HierStrucID =            new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.MenuLvlIndex =           rawRecord.MenuLvlIndex;
                record.Prefix.Initialize        (ds, rawRecord.PrefixID);
                record.Name.Initialize          (ds, rawRecord.NameID);
                record.Suffix.Initialize        (ds, rawRecord.SuffixID);
                record.EntryType =              rawRecord.EntryType;
                // Overwrites the field-initialized Bits with one built from the stored bits.
                record.OptionBits =             new Bits(rawRecord.OptionBits);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MAIN_MENU_LEVEL", RawFileType.MAIN_MENU_LEVEL);
            }
            return record;
        }
    }
}
