using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbComboGroupMenuItemPrice.
    /// </summary>
    internal class DbComboGroupMenuItemPriceFactory
    {
        /// <summary>
        /// Create an instance of DbComboGroupMenuItemPrice from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="comboGroupDetailPriceID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbComboGroupMenuItemPrice built from the referenced data.</returns>
        internal static DbComboGroupMenuItemPrice Create( DataStoreClient ds, int comboGroupDetailPriceID, object source )
        {
            // One new instance per call; fields are copied from the row, not linked to it.
            DbComboGroupMenuItemPrice change = new DbComboGroupMenuItemPrice();
            COMBO_GROUP_DETAIL_PRICE record = null;
            // A COMBO_GROUP_DETAIL_PRICE source is used as is and the key is ignored; otherwise
            // the key lookup must find a row or PartNotFound is thrown.
            if (source is COMBO_GROUP_DETAIL_PRICE)
                record = (COMBO_GROUP_DETAIL_PRICE)source;
            else if ((record = ds.Find_COMBO_GROUP_DETAIL_PRICE_By_ComboGroupDetailPriceID(comboGroupDetailPriceID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_COMBO_GROUP_DETAIL_PRICE_By_ComboGroupDetailPriceID( comboGroupDetailPriceID )' called with " + comboGroupDetailPriceID, RawFileType.COMBO_GROUP_DETAIL_PRICE);

            change.ComboGroupDetailPriceID = new DbKey.ComboGroupDetailPriceID( record.ComboGroupDetailPriceID );
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            // This is the parent detail key, kept typed so it cannot be confused with this price
            // row's own key.
            change.ComboGroupDetailID = new DbKey.ComboGroupDetailID( record.ComboGroupDetailID );
            change.SequenceNum = record.SequenceNum;
            change.MenuLvlIndex = record.MenuLvlIndex;
            // Price and PrepCost are copied unchanged, with no rounding or validation here.
            change.Price = record.Price;
            change.ChangeSetObjNum = record.ChangeSetObjNum;
            change.PrepCost = record.PrepCost;
            return change;
        }
    }
}
