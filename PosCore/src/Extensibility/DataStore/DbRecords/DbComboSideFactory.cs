using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbComboSide.
    /// </summary>
    internal class DbComboSideFactory
    {
        /// <summary>
        /// Create an instance of DbComboSide from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="comboSideID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbComboSide built from the referenced data.</returns>
        internal static DbComboSide Create( DataStoreClient ds, int comboSideID, object source )
        {
            // The returned record is a new instance on every call; nothing is cached or shared
            // between callers.
            DbComboSide change = new DbComboSide();
            COMBO_SIDE record = null;
            // A source of the right row type wins and comboSideID is ignored; a source of any
            // other type, or null, falls through to the key lookup instead of failing.
            if (source is COMBO_SIDE)
                record = (COMBO_SIDE)source;
            else if ((record = ds.Find_COMBO_SIDE_By_ComboSideID(comboSideID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_COMBO_SIDE_By_ComboSideID( comboSideID )' called with " + comboSideID, RawFileType.COMBO_SIDE);

            // Keys are wrapped in their typed DbKey so a side key cannot be passed where a combo
            // key is expected.
            change.ComboSideID = new DbKey.ComboSideID( record.ComboSideID );
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            change.ComboID = new DbKey.ComboID( record.ComboID );
            change.SideNumber = record.SideNumber;
            change.ComboGroupObjNum = record.ComboGroupObjNum;
            change.SideCount = record.SideCount;
            return change;
        }
    }
}
