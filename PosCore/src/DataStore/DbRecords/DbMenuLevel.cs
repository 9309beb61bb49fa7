/*
 * Builds a menu level from a raw MENU_LEVEL record and loads its MENU_LEVEL_ENTRY rows into
 * MenuLevelEntries. The Find methods then search that list in memory. The DbRecordBase overrides
 * expose the level's object number and name to generic code. ReferencesFile claims both files
 * Create reads, because a change to either can make the loaded entries stale.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbMenuLevel : DbRecordBase
    {
        public DbKey.MenuLevelID MenuLevelID;
        public int ObjectNumber;
        public MenuLevelType MenuLevelType;
        /// <summary>
        /// Create replaces this with the record's bits. The value here only serves objects made
        /// without Create.
        /// </summary>
        public Bits OptionBits = new Bits(2);
        public DbKey.HierStrucID HierStrucID;
        public DbStringEntry Name;
        public int DefaultMasterGroupObjNum;
        /// <summary>
        /// Starts empty and is replaced by Create, so it is never null after construction.
        /// </summary>
        public List<DbMenuLevelEntry> MenuLevelEntries = new List<DbMenuLevelEntry>();

        /// <summary>
        /// Returns the first entry whose MenuLvlIndex equals entryIndex, or null if none does or
        /// the list is empty.
        /// </summary>
        public DbMenuLevelEntry Find(long entryIndex)
        {
            foreach (DbMenuLevelEntry e in this.MenuLevelEntries)
            {
                if (e.MenuLvlIndex == entryIndex)
                {
                    return e;
                }
            }
            return null;
        }
        /// <summary>
        /// True exactly when Find returns an entry.
        /// </summary>
        public bool Contains(long entryIndex)
        {
            return (this.Find(entryIndex) != null);
        }
        /// <summary>
        /// Same search as Find, with an int argument. For example, FindByIndex(2) and Find(2)
        /// return the same entry.
        /// </summary>
        public DbMenuLevelEntry FindByIndex(int number)
        {
            foreach (DbMenuLevelEntry e in this.MenuLevelEntries)
            {
                if (e.MenuLvlIndex == number)
                {
                    return e;
                }
            }

            return null;
        }
        /// <summary>
        /// Returns the first entry with its Default bit set. If several are set, later ones are
        /// never returned. Null if none is set.
        /// </summary>
        public DbMenuLevelEntry FindDefault()
        {
            foreach (DbMenuLevelEntry e in this.MenuLevelEntries)
            {
                if (e.Default)
                {
                    return e;
                }
            }
            return null;
        }
        /// <summary>
        /// Produces object number, name and level type separated by spaces.
        /// </summary>
        public override string ToString()
        {
            return this.ObjectNumber.ToString() + " " + this.Name.ToString() + " " + this.MenuLevelType.ToString();
        }
        /// <summary>
        /// Bits 1 and 2 of OptionBits.
        /// </summary>
        public bool RePressRevertsToDefault { get { return this.OptionBits.CheckBit(1); } }
        public bool BoundToParent { get { return this.OptionBits.CheckBit(2); } }
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MENU_LEVEL")
                return true;
            if (args.ToUpper() == "MENU_LEVEL_ENTRY")
                return true;
            return false;

        }
        public override int GetObjectNumber()
        {
            return this.ObjectNumber;
        }
        public override bool SupportsObjectNumber()
        {
            return true;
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
        /// menuLevelID, not rec.MenuLevelID, selects the child entries, so the two must belong to
        /// the same record. A wrong or null source throws before any entries are read.
        /// </summary>
        internal static DbMenuLevel Create(DataStoreClient ds, long menuLevelID, object source)
        {
            DbMenuLevel dbMenuLevel = new DbMenuLevel();
            if (source is MENU_LEVEL)
            {
                MENU_LEVEL rec = (MENU_LEVEL)source;
                dbMenuLevel.MenuLevelID = new DbKey.MenuLevelID(rec.MenuLevelID);
                dbMenuLevel.ObjectNumber = rec.ObjectNumber;
                dbMenuLevel.MenuLevelType = (Elmetor.PosCore.DataStore.MenuLevelType)rec.MenuLevelType;
                dbMenuLevel.OptionBits = new Bits(rec.OptionBits);
                dbMenuLevel.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                dbMenuLevel.Name.Initialize(ds, rec.NameID);
                dbMenuLevel.DefaultMasterGroupObjNum = rec.DefaultMasterGroupObjNum;

            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MENU_LEVEL", RawFileType.MENU_LEVEL);
            }
            
            //fetch the menu_level_entry records and create children
            List<MENU_LEVEL_ENTRY> recList = ds.Find_MENU_LEVEL_ENTRY_List_By_MenuLevelID(menuLevelID);

            // A new list on each call keeps entries from any earlier build out of the result.
            dbMenuLevel.MenuLevelEntries = new List<DbMenuLevelEntry>();
            foreach (MENU_LEVEL_ENTRY rec in recList)
            {

                DbMenuLevelEntry tgt = new DbMenuLevelEntry();
                dbMenuLevel.MenuLevelEntries.Add(tgt);
                tgt.MenuLevelEntryID    = new DbKey.MenuLevelEntryID (rec.MenuLevelEntryID);
                tgt.MenuLvlIndex = rec.MenuLvlIndex;
                // Each child entry is filled here with the same steps as DbMenuLevelEntry.Create,
                // including name lookups through ds.
                tgt.Prefix.Initialize(ds, rec.PrefixID);
                tgt.Suffix.Initialize(ds, rec.SuffixID);
                tgt.EntryType = rec.EntryType;
                tgt.OptionBits = new Bits(rec.OptionBits);
                tgt.HierStrucID = new DbKey.HierStrucID (rec.HierStrucID);
                tgt.MenuLevelID = new DbKey.MenuLevelID (rec.MenuLevelID);
                tgt.Name.Initialize(ds, rec.NameID);

            }

            return dbMenuLevel;
        }


    }
}
