using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbMenuLevelEntry.
    /// </summary>
    internal class DbMenuLevelEntryFactory
    {
        /// <summary>
        /// Create an instance of DbMenuLevelEntry from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="menuLevelEntryID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbMenuLevelEntry built from the referenced data.</returns>
        internal static DbMenuLevelEntry Create( DataStoreClient ds, int menuLevelEntryID, object source )
        {
            // One fresh instance per call; the key is an int.
            DbMenuLevelEntry change = new DbMenuLevelEntry();
            MENU_LEVEL_ENTRY record = null;
            // A MENU_LEVEL_ENTRY source wins over the key; otherwise a failed lookup throws
            // PartNotFound.
            if (source is MENU_LEVEL_ENTRY)
                record = (MENU_LEVEL_ENTRY)source;
            else if ((record = ds.Find_MENU_LEVEL_ENTRY_By_MenuLevelEntryID(menuLevelEntryID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_MENU_LEVEL_ENTRY_By_MenuLevelEntryID( menuLevelEntryID )' called with " + menuLevelEntryID, RawFileType.MENU_LEVEL_ENTRY);

            change.MenuLevelEntryID = new DbKey.MenuLevelEntryID( record.MenuLevelEntryID );
            change.MenuLvlIndex = record.MenuLvlIndex;
            // Prefix, suffix and name are each resolved through ds by ID, so ds is needed even
            // with a source row.
            change.Prefix.Initialize( ds, record.PrefixID );
            change.Suffix.Initialize( ds, record.SuffixID );
            change.EntryType = record.EntryType;
            change.OptionBits = new Bits( record.OptionBits );
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            // Parent level key; the menu level factory builds these entries inline as well, so
            // keep both mappings alike.
            change.MenuLevelID = new DbKey.MenuLevelID( record.MenuLevelID );
            change.Name.Initialize( ds, record.NameID );
            return change;
        }
    }
}
