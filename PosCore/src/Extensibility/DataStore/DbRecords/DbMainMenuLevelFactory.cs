/*
 * Builds a DbMainMenuLevel from a MAIN_MENU_LEVEL row, which is passed in or looked up by id; a
 * missing row throws PartNotFound. Prefix and Suffix are initialized through the data store from
 * their raw ids. NameID is only wrapped as a key, and OptionBits is wrapped in a Bits value.
 */
using System.Data.EMEADataSource;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbMainMenuLevelFactory
    {
        // Creates a <see cref="DbMainMenuLevel"/> object.
        internal static DbMainMenuLevel Create( DataStoreClient ds, int mainMenuLvlID, object source )
        {
            DbMainMenuLevel result = new DbMainMenuLevel();

            MAIN_MENU_LEVEL mainMenuLevel = null;

            // A MAIN_MENU_LEVEL source bypasses the lookup and mainMenuLvlID is unused. Null or
            // any other type falls back to the lookup.
            if ( source is MAIN_MENU_LEVEL )
            {
                mainMenuLevel = ( MAIN_MENU_LEVEL )source;
            }
            else if ( ( mainMenuLevel = ds.Find_MAIN_MENU_LEVEL_By_MainMenuLvlID( mainMenuLvlID ) ) == null )
            {
                string info = "'Find_MAIN_MENU_LEVEL_By_MainMenuLvlID( mainMenuLvlID )' called with " + mainMenuLvlID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, info, RawFileType.MAIN_MENU_LEVEL );
            }

            result.MainMenuLvlID = new DbKey.MainMenuLvlID(mainMenuLevel.MainMenuLvlID);
            result.HierStrucID = new DbKey.HierStrucID(mainMenuLevel.HierStrucID);
            result.MenuLvlIndex = mainMenuLevel.MenuLvlIndex;
            // Prefix and Suffix receive the data store as well as the raw id, whereas NameID on
            // the next line is stored only as a key.
            result.Prefix.Initialize(ds, mainMenuLevel.PrefixID);
            result.NameID = new DbKey.StringNumberID(mainMenuLevel.NameID);
            result.Suffix.Initialize(ds, mainMenuLevel.SuffixID);
            result.EntryType = mainMenuLevel.EntryType;
            // The raw OptionBits column is handed to the Bits constructor rather than stored as a
            // plain number.
            result.OptionBits = new Bits(mainMenuLevel.OptionBits);
            return result;
        }
    }   // End of class DbMainMenuLevelFactory

}   // End of namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
