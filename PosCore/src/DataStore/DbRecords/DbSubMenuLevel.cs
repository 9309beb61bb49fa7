/*
 * Maps a raw SUB_MENU_LEVEL row to a logical sub menu level whose prefix, name and suffix text are
 * resolved from string IDs. Create copies the IDs, index and entry type and initializes the three
 * DbStringEntry fields through the data store. It also replaces the initial OptionBits with the
 * raw bits, which Default and Anonymous then test.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// sub level record for a given hier associated with a main or sub menu level
    /// </summary>
    public class DbSubMenuLevel : DbRecordBase
    {
        #region referenced records

        /// <summary>
        /// String representing the name of this main/sub level
        /// </summary>
        public DbStringEntry Name = new DbStringEntry();

        /// <summary>
        /// Filled in Create from the raw PrefixID, before Name.
        /// </summary>
        public DbStringEntry Prefix = new DbStringEntry();

        
        /// <summary>
        /// Filled from the raw SuffixID, after Name.
        /// </summary>
        public DbStringEntry Suffix = new DbStringEntry();

        #endregion

        #region exposed raw properties

        /// <summary>
        /// Unique identifier for this menu level
        /// </summary>
        public DbKey.SubMenuLvlID SubMenuLvlID;

        /// <summary>
        /// Focus hierarchy to which this main level belongs
        /// </summary>
        public DbKey.HierStrucID HierStrucID;

        /// <summary>
        /// Copied as is from the raw MenuLvlIndex.
        /// </summary>
        public short MenuLvlIndex;

        /// <summary>
        /// Raw EntryType, copied without interpretation.
        /// </summary>
        public short EntryType;

        /// <summary>
        /// Starts as Bits(2) and is replaced in Create by Bits built from the raw OptionBits.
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
        /// Upper-cases args first, so matching ignores case. SUB_MENU_LEVEL is the only name that
        /// returns true; a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "SUB_MENU_LEVEL") return true;

            return false;
        }

        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }

        /// <summary>
        /// Throws DataStoreFailedException with PartNotFound when source is not a SUB_MENU_LEVEL,
        /// null included.
        /// </summary>
        internal static DbSubMenuLevel Create(DataStoreClient ds,int subMenuLvlID,object source)
        {
            DbSubMenuLevel record = new DbSubMenuLevel();

            if (source is SUB_MENU_LEVEL)
            {
                SUB_MENU_LEVEL rawRecord = (SUB_MENU_LEVEL)source;
                record.SubMenuLvlID =           new DbKey.SubMenuLvlID(rawRecord.SubMenuLvlID);
                record.HierStrucID =            new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.MenuLvlIndex =           rawRecord.MenuLvlIndex;
                record.Prefix.Initialize        (ds, rawRecord.PrefixID);
                record.Name.Initialize          (ds, rawRecord.NameID);
                record.Suffix.Initialize        (ds, rawRecord.SuffixID);
                record.EntryType =              rawRecord.EntryType;
                record.OptionBits =             new Bits(rawRecord.OptionBits);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "SUB_MENU_LEVEL", RawFileType.SUB_MENU_LEVEL);
            }
            return record;
        }
    }
}
