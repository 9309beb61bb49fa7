using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbCondimentSet.
    /// </summary>
    internal class DbCondimentSetFactory
    {
        /// <summary>
        /// Create an instance of DbCondimentSet from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="condimentSetID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbCondimentSet built from the referenced data.</returns>
        internal static DbCondimentSet Create( DataStoreClient ds, long condimentSetID, object source )
        {
            // The set and its condiment list are built together into one new object per call.
            DbCondimentSet change = new DbCondimentSet();
            CONDIMENT_SET record = null;
            // A CONDIMENT_SET source is used directly; otherwise the key lookup must find a row or
            // PartNotFound is thrown.
            if (source is CONDIMENT_SET)
                record = (CONDIMENT_SET)source;
            else if ((record = ds.Find_CONDIMENT_SET_By_CondimentSetID(condimentSetID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_CONDIMENT_SET_By_CondimentSetID( condimentSetID )' called with " + condimentSetID, RawFileType.CONDIMENT_SET);

            change.CondimentSetID = new DbKey.CondimentSetID( record.CondimentSetID );
            change.ObjectNumber = record.ObjectNumber;
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            // Name is filled in place through the store, so it must already exist on the new
            // object.
            change.Name.Initialize( ds, record.NameID );

            // Child rows come from the set's own stored key, not the condimentSetID argument, so a
            // passed source yields its own children. The variable name does not reflect the row
            // type.
            List<CONDIMENT_SET_CONDIMENT> comboGroupMenuItems = ds.Find_CONDIMENT_SET_CONDIMENT_List_By_CondimentSetID( record.CondimentSetID );
            // Always assigned, so a set without condiments gets an empty list, never null.
            change.Condiments = new List<DbCondimentSetCondiment>();
            foreach (CONDIMENT_SET_CONDIMENT detail in comboGroupMenuItems)
            {
                DbCondimentSetCondiment item = new DbCondimentSetCondiment();
                // The item is added before its fields are set; this is harmless because the list
                // is not read until return.
                change.Condiments.Add( item );
                // Mirrors the single-row condiment factory field for field; keep the two copies in
                // step.
                item.CondimentSetCondID = new DbKey.CondimentSetCondID( detail.CondimentSetCondID );
                item.OptionBits = new Bits( detail.OptionBits );
                item.DefaultCount = detail.DefaultCount;
                item.PriceLevel = detail.PriceLevel;
                item.SortOrder = detail.SortOrder;
                item.HierStrucID = new DbKey.HierStrucID( detail.HierStrucID );
                item.CondimentSetID = new DbKey.CondimentSetID( detail.CondimentSetID );
                item.DefLevel = detail.DefLevel;
                item.MenuItemMasterObjNum = detail.MenuItemMasterObjNum;
            }
            return change;
        }
    }
}
