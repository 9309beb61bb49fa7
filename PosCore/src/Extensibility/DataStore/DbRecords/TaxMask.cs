/*
 * Builds a tax bit set sized by the tax rate count and fills it from a tax class's raw tax
 * entries.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Tax set with 64 one-based bits.
    /// </summary>
    public class TaxMask : Bits
    {
        public static int NumTaxRates = Taxes.NUM_TAX_RATES;    // 1 - 64 [ 1-based ]

        public TaxMask() : base(TaxMask.NumTaxRates) { }

        internal void Initialize(DataStoreClient ds, DbTaxClass record, List<RawRecords.TAX_CLASS_TAX> list)
        {
            ds.ReadTaxes();

            foreach(RawRecords.TAX_CLASS_TAX entry in list)
            {
                int index = entry.TaxIndex;
                // Index zero is skipped because bits here are one-based (1 to 64), so an entry
                // with index 0 sets no bit.
                if (index != 0)
                {
                    this.SetBit(index);
                }
            }
        }
    }
}
