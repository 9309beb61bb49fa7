/*
 * Builds a menu item definition from a raw MENU_ITEM_DEFINITION record together with its child
 * menu level entries and default condiments, which Create looks up by definition ID and copies
 * into two lists. Option, main level and sub level flags are kept in Bits objects and read through
 * bool properties. ReferencesFile claims all three files Create reads, so a change to any of them
 * concerns this object. Lookups such as ContainsMenuLevel and GetPrintClass work only on data
 * Create has already loaded, or on the DataStoreClient passed in.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;


namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// The debugger shows the text of Name1 for each instance.
    /// </summary>
    [DebuggerDisplay("{Name1.ToString()}")]
    public class DbMenuItemDefinition : DbRecordBase
    {
        public DbKey.MenuItemDefID MenuItemDefID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.MenuItemMasterID MenuItemMasterID;
        public int SequenceNum;
        public DbStringEntry Name1;
        public DbStringEntry Name2;
        public int SluSort;
        public long NluNumber;
        public decimal Tare;
        public decimal Surcharge;
        public int IconNumber;
        /// <summary>
        /// Seven '0' characters by default; NameOptionsValueLast has the value 7, the same as this
        /// string's length. Create does not assign this field.
        /// </summary>
        public string NameOptions = new string('0', 7);
        /// <summary>
        /// Create replaces these three Bits objects with ones built from the record, so these
        /// initializers only matter for an object made without Create.
        /// </summary>
        public Bits OptionBits = new Bits(2);
        public Bits MainLevels = new Bits(1);
        public Bits SubLevels = new Bits(1);
        public int SpecialCount;
        public int PrepTime;
        public DbStringEntry Name3;
        public DbStringEntry LongDescriptor;
        public int MenuItemClassObjNum;
        public int NluGroupIndex;
        public int SluIndex;
        public int HhtSluIndex;
        /// <summary>
        /// Both child lists start empty and Create replaces them with new lists, so they are empty
        /// rather than null when the record has no children.
        /// </summary>
        public List<DbMenuItemMenuLevelEntry> MenuLevelEntries = new List<DbMenuItemMenuLevelEntry>();
        public List<DbMenuItemDefaultCondiment> DefaultCondiments = new List<DbMenuItemDefaultCondiment>();
        public long PosRef;
        public int PrintClassObjNum;
        public int PrefixLevelOverride;
        public int GuestCount;
        public enum NameOptionsValue
        {
            MiClassOpt17PrintName1And2OnChecks,
            MiClassOpt18PrintName2OnOutput,
            MiClassOpt19PrintName2OnTouchscreen,
            MiClassOpt66PrintName3OnOutput,
            MiClassOpt67PrintName3OnTouchscreen,
            MiNotCurrentlyActive,
            MiNotAvailable,
            NameOptionsValueLast
        }

        public KeyValuePair<int, string> NextScreen { get; set; }
        /// <summary>
        /// Linear scan that needs both the level object number and the entry index to match on the
        /// same entry. For example, level 3 with index 2 does not match an entry holding level 3
        /// with index 1. An empty list gives false.
        /// </summary>
        public bool ContainsMenuLevel(int menuLevelObjNum, int menuLvlEntryIndex)
        {
            foreach (DbMenuItemMenuLevelEntry e in this.MenuLevelEntries)
            {

                if ((e.MenuLevelObjNum == menuLevelObjNum) && (e.MenuLvlEntryIndex == menuLvlEntryIndex))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Combines the caller's rvcID with this item's PrintClassObjNum and returns whatever
        /// ReadPrintClassByNum gives for that pair.
        /// </summary>
        public DbPrintClass GetPrintClass(DataStoreClient ds, int rvcID)
        {
            return ds.ReadPrintClassByNum(rvcID, this.PrintClassObjNum);
        }
        public static void ReloadFile(DataStoreClient ds)
        {
            ds.ReloadFile("MENU_ITEM_DEFINITION");
        }

        public int MiMasterObjNum
        {
            get;
            set;
        }

        /// <summary>
        /// Reads and writes bit 1 of OptionBits. The setter changes only the in-memory Bits object.
        /// </summary>
        public bool CheckAvailability { 
            get 
            { 
                return this.OptionBits.CheckBit(1); 
            } 
            set
            {
                if (value)
                    this.OptionBits.SetBit(1);
                else
                    this.OptionBits.ResetBit(1);
            } 
        }
        /// <summary>
        /// Uses bit 2 of the same OptionBits object as CheckAvailability.
        /// </summary>
        public bool OutOfMenuItem
        { 
            get 
            { 
                return this.OptionBits.CheckBit(2); 
            } 
            set
            {
                if (value) this.OptionBits.SetBit(2);
                else this.OptionBits.ResetBit(2);
            }
        }

        /// <summary>
        /// Bit 1 of the level masks that Create builds from the record's MainLvl and SubLvl values.
        /// </summary>
        public bool MainLevel1 { get { return this.MainLevels.CheckBit(1); } }
        public bool SubLevel1 { get { return this.SubLevels.CheckBit(1); } }

        /// <summary>
        /// Compares after ToUpper, so letter case does not matter. A null args throws on the first
        /// ToUpper call.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MENU_ITEM_DEFINITION")
                return true;
            if (args.ToUpper() == "MENU_ITEM_MENU_LEVEL_ENTRY")
                return true;
            if (args.ToUpper() == "MENU_ITEM_DEFAULT_CONDIMENT")
                return true;
            return false;
        }

            /// <summary>
            /// The menuItemDefID parameter, not rec.MenuItemDefID, selects the child rows, so
            /// callers must pass the ID of the same record given as source. A source of the wrong
            /// type or null throws PartNotFound before any child lookup.
            /// </summary>
            internal static DbMenuItemDefinition Create(DataStoreClient ds, long menuItemDefID, object source)
            {
                    DbMenuItemDefinition dbMenuItemDefinition = new DbMenuItemDefinition();
                if (source is MENU_ITEM_DEFINITION)
                {
                    MENU_ITEM_DEFINITION rec = (MENU_ITEM_DEFINITION)source;

                    dbMenuItemDefinition.MenuItemDefID = new DbKey.MenuItemDefID(rec.MenuItemDefID);
                    dbMenuItemDefinition.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                    dbMenuItemDefinition.MenuItemMasterID = new DbKey.MenuItemMasterID(rec.MenuItemMasterID);
                    dbMenuItemDefinition.SequenceNum = rec.SequenceNum;
                    // The four name fields are filled by Initialize with the record's string IDs
                    // and ds, not copied as text.
                    dbMenuItemDefinition.Name1.Initialize(ds, rec.Name1ID);
                    dbMenuItemDefinition.Name2.Initialize(ds, rec.Name2ID);
                    dbMenuItemDefinition.SluSort = rec.SluSort;
                    dbMenuItemDefinition.NluNumber = rec.NluNumber;
                    dbMenuItemDefinition.Tare = rec.Tare;
                    dbMenuItemDefinition.Surcharge = rec.Surcharge;
                    dbMenuItemDefinition.IconNumber = rec.IconNumber;
                    dbMenuItemDefinition.OptionBits = new Bits(rec.OptionBits);
                    dbMenuItemDefinition.SpecialCount = rec.SpecialCount;
                    dbMenuItemDefinition.PrepTime = rec.PrepTime;
                    dbMenuItemDefinition.Name3.Initialize(ds, rec.Name3ID);
                    dbMenuItemDefinition.LongDescriptor.Initialize(ds, rec.LongDescriptorID);
                    dbMenuItemDefinition.MenuItemClassObjNum = rec.MenuItemClassObjNum;
                    dbMenuItemDefinition.NluGroupIndex = rec.NluGroupIndex;
                    dbMenuItemDefinition.SluIndex = rec.SluIndex;
                    dbMenuItemDefinition.HhtSluIndex = rec.HhtSluIndex;
                    dbMenuItemDefinition.MainLevels = new Bits(rec.MainLvl);
                    dbMenuItemDefinition.SubLevels = new Bits(rec.SubLvl);
                    dbMenuItemDefinition.PosRef = rec.PosRef;
                    dbMenuItemDefinition.PrintClassObjNum = rec.PrintClassObjNum;
                    dbMenuItemDefinition.PrefixLevelOverride = rec.PrefixLevelOverride;
                    dbMenuItemDefinition.GuestCount = rec.GuestCount;
                }
                else
                {
                    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MENU_ITEM_DEFINITION",
                        RawFileType.MENU_ITEM_DEFINITION);
                }

                // Create each MenuItemMenuLevelEntry
                List<MENU_ITEM_MENU_LEVEL_ENTRY> meRecs = ds.Find_MENU_ITEM_MENU_LEVEL_ENTRY_List_By_MenuItemDefID(menuItemDefID);
                // Fresh lists are made on each call, so children from an earlier build can never
                // carry over.
                dbMenuItemDefinition.MenuLevelEntries = new List<DbMenuItemMenuLevelEntry>();
                foreach (var ItemMenuLevelEntryRec in meRecs)
                {
                    DbMenuItemMenuLevelEntry tgt = new DbMenuItemMenuLevelEntry();
                    // Adding the entry before setting its fields is harmless because the list
                    // holds a reference to the same object.
                    dbMenuItemDefinition.MenuLevelEntries.Add(tgt);
                    tgt.MenuItemMenuLevelEntryID = new DbKey.MenuItemMenuLevelEntryID (ItemMenuLevelEntryRec.MenuItemMenuLevelEntryID);
                    tgt.HierStrucID = new DbKey.HierStrucID (ItemMenuLevelEntryRec.HierStrucID);
                    tgt.MenuItemDefID = new DbKey.MenuItemDefID (ItemMenuLevelEntryRec.MenuItemDefID);
                    tgt.MenuLvlEntryIndex = ItemMenuLevelEntryRec.MenuLvlEntryIndex;
                    tgt.MenuLevelObjNum = ItemMenuLevelEntryRec.MenuLevelObjNum;
                }

                // Create each MenuItemDefaultCondiment
                List<MENU_ITEM_DEFAULT_CONDIMENT> miDcRecs = ds.Find_MENU_ITEM_DEFAULT_CONDIMENT_List_By_MenuItemDefID(menuItemDefID);
                dbMenuItemDefinition.DefaultCondiments = new List<DbMenuItemDefaultCondiment>();
                foreach (MENU_ITEM_DEFAULT_CONDIMENT miDcRec in miDcRecs)
                {
                    DbMenuItemDefaultCondiment tgt = new DbMenuItemDefaultCondiment();
                    dbMenuItemDefinition.DefaultCondiments.Add(tgt);
                    tgt.MenuItemDefaultCondID = new DbKey.MenuItemDefaultCondID (miDcRec.MenuItemDefaultCondID);
                    tgt.DefLevelOverride = miDcRec.DefLevelOverride;
                    tgt.SortGroup = miDcRec.SortGroup;
                    tgt.PriceLevelOverride = miDcRec.PriceLevelOverride;
                    tgt.HierStrucID = new DbKey.HierStrucID (miDcRec.HierStrucID);
                    tgt.MenuItemDefID = new DbKey.MenuItemDefID (miDcRec.MenuItemDefID);
                    tgt.OptionBits = new Bits (miDcRec.OptionBits);
                    tgt.CondimentSetObjNum = miDcRec.CondimentSetObjNum;
                }

                return dbMenuItemDefinition;
            }

    }

}
