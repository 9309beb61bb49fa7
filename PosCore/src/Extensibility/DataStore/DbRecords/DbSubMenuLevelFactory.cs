/*
 * Builds a DbSubMenuLevel from a SUB_MENU_LEVEL row, which is supplied or looked up by id; a
 * missing row throws PartNotFound. The mapping follows DbMainMenuLevelFactory: Prefix and Suffix
 * are initialized through the data store, NameID is kept as a key and OptionBits is wrapped in
 * Bits.
 */
using System.Data.EMEADataSource;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbSubMenuLevelFactory
    {
        // Creates a <see cref="DbSubMenuLevel"/> object.
        internal static DbSubMenuLevel Create( DataStoreClient ds, int subMenuLvlID, object source )
        {
            DbSubMenuLevel result = new DbSubMenuLevel();

            SUB_MENU_LEVEL subMenuLevel = null;

            // A SUB_MENU_LEVEL source is used as is, so subMenuLvlID is ignored. Null or any other
            // type falls back to the lookup.
            if ( source is SUB_MENU_LEVEL )
            {
                subMenuLevel = ( SUB_MENU_LEVEL )source;
            }
            else if ( ( subMenuLevel = ds.Find_SUB_MENU_LEVEL_By_SubMenuLvlID( subMenuLvlID ) ) == null )
            {
                string info = "'Find_SUB_MENU_LEVEL_By_SubMenuLvlID( subMenuLvlID )' called with " + subMenuLvlID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, info, RawFileType.SUB_MENU_LEVEL );
            }

            result.SubMenuLvlID = new DbKey.SubMenuLvlID(subMenuLevel.SubMenuLvlID);
            result.HierStrucID = new DbKey.HierStrucID(subMenuLevel.HierStrucID);
            result.MenuLvlIndex = subMenuLevel.MenuLvlIndex;
            // Prefix and Suffix take the data store and their raw ids, while NameID on the next
            // line is wrapped only as a StringNumberID key.
            result.Prefix.Initialize(ds, subMenuLevel.PrefixID);
            result.NameID = new DbKey.StringNumberID(subMenuLevel.NameID);
            result.Suffix.Initialize(ds, subMenuLevel.SuffixID);
            result.EntryType = subMenuLevel.EntryType;
            result.OptionBits = new Bits(subMenuLevel.OptionBits);
            return result;
        }
    }   // End of class DbSubMenuLevelFactory

}   // End of namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
