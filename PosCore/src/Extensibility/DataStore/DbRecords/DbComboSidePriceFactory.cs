using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbComboSidePrice.
    /// </summary>
    internal class DbComboSidePriceFactory
    {
        /// <summary>
        /// Create an instance of DbComboSidePrice from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="comboGroupPriceID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbComboSidePrice built from the referenced data.</returns>
        internal static DbComboSidePrice Create( DataStoreClient ds, int comboGroupPriceID, object source )
        {
            // The key parameter is named for the group price row, while the result type is the
            // side price; the row type COMBO_GROUP_PRICE decides what is read.
            DbComboSidePrice change = new DbComboSidePrice();
            COMBO_GROUP_PRICE record = null;
            // A source of that row type is taken directly; anything else falls back to the lookup,
            // which throws PartNotFound when nothing matches.
            if (source is COMBO_GROUP_PRICE)
                record = (COMBO_GROUP_PRICE)source;
            else if ((record = ds.Find_COMBO_GROUP_PRICE_By_ComboGroupPriceID(comboGroupPriceID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_COMBO_GROUP_PRICE_By_ComboGroupPriceID( comboGroupPriceID )' called with " + comboGroupPriceID, RawFileType.COMBO_GROUP_PRICE);

            change.ComboGroupPriceID = new DbKey.ComboGroupPriceID( record.ComboGroupPriceID );
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            // Links this price back to its combo side through the typed side key.
            change.ComboSideID = new DbKey.ComboSideID( record.ComboSideID );
            change.SequenceNum = record.SequenceNum;
            change.MenuLvlIndex = record.MenuLvlIndex;
            change.Price = record.Price;
            change.PrepCost = record.PrepCost;
            return change;
        }
    }
}
