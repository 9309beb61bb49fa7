using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbMenuLevel.
    /// </summary>
    internal class DbMenuLevelFactory
    {
        /// <summary>
        /// Create an instance of DbMenuLevel from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="menuLevelID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbMenuLevel built from the referenced data.</returns>
        internal static DbMenuLevel Create( DataStoreClient ds, long menuLevelID, object source )
        {
            // Builds the level and all its entries into one new object per call.
            DbMenuLevel change = new DbMenuLevel();
            MENU_LEVEL record = null;
            // A MENU_LEVEL source is used directly and menuLevelID ignored; otherwise the lookup
            // must succeed or PartNotFound is thrown.
            if (source is MENU_LEVEL)
                record = (MENU_LEVEL)source;
            else if ((record = ds.Find_MENU_LEVEL_By_MenuLevelID(menuLevelID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_MENU_LEVEL_By_MenuLevelID( menuLevelID )' called with " + menuLevelID, RawFileType.MENU_LEVEL);

            change.MenuLevelID = new DbKey.MenuLevelID( record.MenuLevelID );
            change.ObjectNumber = record.ObjectNumber;
            // The raw value is cast straight to MenuLevelType; a value with no named member still
            // casts without error.
            change.MenuLevelType = (MenuLevelType)record.MenuLevelType;
            change.OptionBits = new Bits( record.OptionBits );
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            change.Name.Initialize( ds, record.NameID );
            change.DefaultMasterGroupObjNum = record.DefaultMasterGroupObjNum;

            // Entries come from the row's own MenuLevelID, so a passed source brings its own
            // entries, not those of the argument.
            List<MENU_LEVEL_ENTRY> menuLevelEntries = ds.Find_MENU_LEVEL_ENTRY_List_By_MenuLevelID( record.MenuLevelID );
            // Always assigned, so a level with no entries has an empty list, never null.
            change.MenuLevelEntries = new List<DbMenuLevelEntry>();
            foreach (MENU_LEVEL_ENTRY mle in menuLevelEntries)
            {
                DbMenuLevelEntry item = new DbMenuLevelEntry();
                change.MenuLevelEntries.Add( item );
                // Mirrors the menu level entry factory field for field, including the ds lookups
                // for the text fields.
                item.MenuLevelEntryID = new DbKey.MenuLevelEntryID( mle.MenuLevelEntryID );
                item.MenuLvlIndex = mle.MenuLvlIndex;
                item.Prefix.Initialize( ds, mle.PrefixID );
                item.Suffix.Initialize( ds, mle.SuffixID );
                item.EntryType = mle.EntryType;
                item.OptionBits = new Bits( mle.OptionBits );
                item.HierStrucID = new DbKey.HierStrucID( mle.HierStrucID );
                item.MenuLevelID = new DbKey.MenuLevelID( mle.MenuLevelID );
                item.Name.Initialize( ds, mle.NameID );
            }
            return change;
        }
    }
}
