namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.CASHIER" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbCashierFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="cashierID">
        /// The primary key for the Cashier.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbCashier" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbCashier Create(DataStoreClient ds, int cashierID, object source)
        {
            DbCashier dbCashier = new DbCashier();

            CASHIER cashier = null;

            // A supplied CASHIER row is used as is; otherwise the row is looked up by cashierID
            // and its absence raises PartNotFound.
            if (source is CASHIER)
            {
                cashier = (CASHIER)source;
            }
            else if ((cashier = ds.Find_CASHIER_By_CashierID(cashierID)) == null)
            {
                string errorMessage = "'Find_CASHIER_By_CashierID( cashierID )' called with " + cashierID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, errorMessage, RawFileType.CASHIER);
            }

            dbCashier.CashierID = new DbKey.CashierID(cashier.CashierID);
            dbCashier.HierStrucID = new DbKey.HierStrucID(cashier.HierStrucID);
            dbCashier.ObjectNumber = cashier.ObjectNumber;
            // The name is read separately by NameID, so this call touches the data store even on
            // the supplied-row path.
            dbCashier.Name.Initialize(ds, cashier.NameID);
            // TrkGrpID is stored only as a key; the tracking group itself is not loaded here.
            dbCashier.TrkGrpID = new DbKey.TrkGrpID(cashier.TrkGrpID);
            dbCashier.ShiftNumber = cashier.ShiftNumber;

            return dbCashier;
        }
    }
}
