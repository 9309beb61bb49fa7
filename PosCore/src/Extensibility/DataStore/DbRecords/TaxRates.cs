/*
 * Records which of the 64 tax rates apply to a tax class, tender, discount, service charge or menu
 * item class, as a bit set. Every Initialize overload sets one bit per row's TaxIndex and skips
 * rows whose TaxIndex is 0. RateIsActive reads a bit back by the same 1-to-64 number, and since
 * bits are never cleared, repeated calls accumulate.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    // bit field, each bit represents one tax rate when set
    public class TaxRates : Bits
    {
        /// <summary>
        /// Read by both constructors, so each instance gets 64 positions.
        /// </summary>
        public static int NumTaxRates = Taxes.NUM_TAX_RATES; // 1 - 64 [ 1-based ]

        //member functions
        public TaxRates() : base(TaxRates.NumTaxRates) { }
        /// <summary>
        /// Builds the set from packed bytes rather than from rows.
        /// </summary>
        public TaxRates(byte[] src) : base(TaxRates.NumTaxRates, src) { }

        public bool RateIsActive(int rate1to64)
        {
            return this.CheckBit(rate1to64);
        }

        // Tax classes
        internal void Initialize(DataStoreClient ds, DbTaxClass record, List<RawRecords.TAX_CLASS_TAX> list)
        {
            ds.ReadTaxes();

            foreach (var entry in list)
            {
                // Index 0 is skipped here and in each overload below, so an empty or
                // all-zero-index row list leaves every rate inactive.
                if (entry.TaxIndex != 0)
                {
                    this.SetBit(entry.TaxIndex);
                }
            }
        }

        // Tender/Media
        internal void Initialize(DataStoreClient ds, DbTenderMedia record, List<RawRecords.TENDER_MEDIA_TAX_EXEMPT> list)
        {
            ds.ReadTaxes();

            foreach (var entry in list)
            {
                int index = entry.TaxIndex;
                if (index != 0)
                {
                    this.SetBit(index);
                }
            }
        }

        // Discount
        internal void Initialize(DataStoreClient ds, DbDiscount record, List<RawRecords.TAX_CLASS_TAX> list)
        {
            foreach (var entry in list)
            {
                if (entry.TaxIndex != 0)
                {
                    this.SetBit(entry.TaxIndex);
                }
            }
        }

        // Service Charge
        internal void Initialize(DataStoreClient ds, DbServiceCharge record, List<RawRecords.TAX_CLASS_TAX> list)
        {
            foreach (var entry in list)
            {
                if (entry.TaxIndex != 0)
                {
                    this.SetBit(entry.TaxIndex);
                }
            }
        }

        // Menu Item
        internal void Initialize(DataStoreClient ds, DbMenuItemClass record, List<RawRecords.TAX_CLASS_TAX> list)
        {
            foreach (var entry in list)
            {
                // taxindex 0 is invalid
                if (entry.TaxIndex != 0) 
                {
                    this.SetBit(entry.TaxIndex);
                }
            }
        }
    }
}
