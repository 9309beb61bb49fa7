/*
 * Builds a collection of tax records from the data store, sorted and keyed by each record's
 * TaxIndex, and maps tax IDs back to indexes.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbTaxes : SortedList<int, DbTax>
    {
        public static DbTaxes Create(DataStoreClient ds)
        {
            var taxes = new DbTaxes();
            taxes.Read(ds);
            return taxes;
        }

        private void Read(DataStoreClient ds)
        {
            IEnumerable<DbTax> list = ds.ReadTaxRecords();

            foreach(DbTax tax in list)
            {
                // Indexer assignment, not Add, so a repeated TaxIndex keeps the last record read
                // instead of throwing.
                this[tax.TaxIndex] = tax;
            }
        }

        /// <summary>
        /// Scans in ascending index order and returns the first match's TaxIndex, or 0 when no
        /// record has taxID.
        /// </summary>
        public int TaxIndexFromID(int taxID)
        {
            foreach (var tax in this.Values)
            {
                if (tax.TaxID == taxID)
                {
                    return tax.TaxIndex;
                }
            }
            return 0;
        }
    }
}
