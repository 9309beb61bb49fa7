namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.COMBO" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbComboFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="comboID">
        /// The primary key for the Combo.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbCombo" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbCombo Create(DataStoreClient ds, int comboID, object source)
        {
            DbCombo dbCombo = new DbCombo();

            COMBO combo = null;

            // A supplied COMBO row bypasses the lookup; otherwise a missing row raises
            // PartNotFound.
            if (source is COMBO)
            {
                combo = (COMBO)source;
            }
            else if ((combo = ds.Find_COMBO_By_ComboID(comboID)) == null)
            {
                string errorMessage = "'Find_COMBO_By_ComboID( comboID )' called with " + comboID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, errorMessage, RawFileType.COMBO);
            }

            dbCombo.ComboID = new DbKey.ComboID(combo.ComboID);
            dbCombo.HierStrucID = new DbKey.HierStrucID(combo.HierStrucID);
            dbCombo.ObjectNumber = combo.ObjectNumber;
            dbCombo.Name.Initialize(ds, combo.NameID);
            dbCombo.OptionBits = new Bits(combo.OptionBits);
            dbCombo.Priority = combo.Priority;
            dbCombo.MenuItemMasterObjNum = combo.MenuItemMasterObjNum;
            dbCombo.MainItemComboGroupObjNum = combo.MainItemComboGroupObjNum;
            // The cast does not validate, so an unknown stored algorithm value becomes an
            // undefined ComboAlgorithm rather than an error.
            dbCombo.AutoComboAlgorithm = (ComboAlgorithm)combo.AutoComboAlgorithm;
            return dbCombo;
        }
    }
}
