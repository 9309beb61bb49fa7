/*
 * Holds per-index sales, tax and discount totals plus cover, discount, service-charge and tip
 * amounts for a guest check, and carries them as an XML-serialized extensibility detail.
 * GetCurrent and GetCurrentStandardInterface fill the instance from the check's current base
 * totals. The plain fill keeps only non-zero itemizer slots, while the standard-interface fill
 * always keeps the first four. Add, SubtractForFinalPayment and SubtractForVoid then combine two
 * instances field by field. Their dictionaries are merged key by key through private Add and
 * Subtract helpers, which create a missing key instead of failing, and RoundingFix pushes a
 * leftover amount onto one entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Checks
{
    public class PmsTotals
    {
        public const string ExtName = "PmsTotals";
        public int CoverCount;
        public int CoverCountRemaining;
        /// <summary>
        /// Keyed by itemizer or tax index; a missing key reads as zero through GetSales, GetTaxes
        /// and GetDiscounts.
        /// </summary>
        public SerializableDictionary<int, decimal> Sales = new SerializableDictionary<int, decimal>();
        public SerializableDictionary<int, decimal> Taxes = new SerializableDictionary<int, decimal>();
        public SerializableDictionary<int, decimal> Discounts = new SerializableDictionary<int, decimal>();
        public decimal ChargedTip;
        public decimal Discount;
        public decimal ServiceCharge;
        public decimal AutoServiceCharge;
        public decimal PostedServiceCharge;
        /// <summary>
        /// Number of slots the standard-interface fill reads, so SalesItemizer,
        /// DiscountSalesItemizer and, under VAT, TaxableSales need at least this many entries.
        /// </summary>
        private const int STANDARD_INTERFACE_ITEMIZER_LENGH = 4;

        public decimal GetSales(int index)
        {
            if (Sales.Keys.Contains(index))
            {
                return Sales[index];
            }
            else
            {
                return 0M;
            }
        }

        public decimal GetTaxes(int index)
        {
            if (Taxes.Keys.Contains(index))
            {
                return Taxes[index];
            }
            else
            {
                return 0M;
            }
        }

        public decimal GetDiscounts(int index)
        {
            if (Discounts.Keys.Contains(index))
            {
                return Discounts[index];
            }
            else
            {
                return 0M;
            }
        }

        public DbExtensibilityDataDetail ToExtensibility()
        {
            // Unlike CRMLink, no DisplayName or Seat is set on the detail.
            return new DbExtensibilityDataDetail(new ExtensibilityDataInfo { StringData = Serializer.ObjectToXml(this), ExtensibilityAppName = PmsTotals.ExtName });
        }

        public static PmsTotals FromExtensibility(DbExtensibilityDataDetail extDetail)
        {
            // Gives null for a detail of another extension or for StringData that fails to
            // deserialize.
            if (String.Compare(extDetail.ExtensibilityAppName, PmsTotals.ExtName) != 0)
            {
                return null;
            }

            PmsTotals pmsTotals = null;
            try
            {
                pmsTotals = (PmsTotals)Serializer.XmlToObject(extDetail.StringData, typeof(PmsTotals));
            }
            catch
            {
                pmsTotals = null;
            }

            return pmsTotals;
        }

        public void GetCurrent(GuestCheck check, DbTaxParameters taxParam)
        {
            GetCurrentCommon(check, taxParam, false);
        }

        public void GetCurrentStandardInterface(GuestCheck check, DbTaxParameters taxParam)
        {
            GetCurrentCommon(check, taxParam, true);
        }


        private void GetCurrentCommon(GuestCheck check, DbTaxParameters taxParam, bool StandardInterface)
        {
            BaseTotals bt = check.CurrentBaseTotals;
            // Only the scalar fields are overwritten here; the dictionaries are added to, so only
            // a fresh instance ends up holding exactly the check's totals.
            this.CoverCount = check.Covers;
            this.Discount = bt.DiscountTotal;
            this.ServiceCharge = bt.ServiceChargeTotal;
            this.AutoServiceCharge = bt.AutoSvcTotal;

            if (StandardInterface)
            {
                GetCurrentCommonStandardInterface(taxParam, bt);
            }
            else
            {
                GetCurrentCommonNonStandardInterface(taxParam, bt);
            }
        }

        private void GetCurrentCommonNonStandardInterface(DbTaxParameters taxParam, BaseTotals bt)
        {
            // Sales Itemizer
            for (int i = 0; i < bt.SalesItemizer.Length; i++)
            {
                // Zero slots are skipped, so SalesItemizer {5, 0, 3} leaves Sales with keys 0 and
                // 2 only.
                if (bt.SalesItemizer[i] != 0)
                {
                    Add(this.Sales, i, bt.SalesItemizer[i]);
                }
            }

            // Discount Item Itemizer
            for (int i = 0; i < bt.DiscountSalesItemizer.Length; i++)
            {
                if (bt.DiscountSalesItemizer[i] != 0)
                {
                    Add(this.Discounts, i, bt.DiscountSalesItemizer[i]);
                }
            }

            if (taxParam.TaxOpVat)
            {
                // Vat taxes use only the Taxable Sales
                for (int i = 0; i < bt.TaxableSales.Length; i++)
                {
                    if (bt.TaxableSales[i] != 0)
                    {
                        // Taxes uses the dictionary's own Add, which throws on an existing key, so
                        // these indexes must be absent beforehand; Sales and Discounts instead
                        // accumulate through the helper.
                        this.Taxes.Add(i, bt.TaxableSales[i]);
                    }
                }
            }
            else
            {
                for (int i = 0; i < bt.Tax.Length; i++)
                {
                    // Every tax index gets a key: the amount when it is non-zero and its rate is
                    // add-on, otherwise 0. TaxRate[i] is read only for non-zero amounts, because
                    // && stops at the first false test.
                    if (bt.Tax[i] != 0 && taxParam.Taxes.TaxRate[i].IsAddOn)
                    {
                        this.Taxes.Add(i, bt.Tax[i]);
                    }
                    else
                    {
                        this.Taxes.Add(i, 0);
                    } 
                }
            }
        }

        private void GetCurrentCommonStandardInterface(DbTaxParameters taxParam, BaseTotals bt)
        {
            // Sales Itemizer
            for (int i = 0; i < PmsTotals.STANDARD_INTERFACE_ITEMIZER_LENGH; i++)
            {
                // Slots 0 to 3 are written even when zero, so this fill always yields four sales
                // keys and four discount keys.
                Add(this.Sales, i, bt.SalesItemizer[i]);
            }

            // Discount Item Itemizer
            for (int i = 0; i < PmsTotals.STANDARD_INTERFACE_ITEMIZER_LENGH; i++)
            {
                Add(this.Discounts, i, bt.DiscountSalesItemizer[i]);
            }

            if (taxParam.TaxOpVat)
            {
                // Vat taxes use only the Taxable Sales
                for (int i = 0; i < PmsTotals.STANDARD_INTERFACE_ITEMIZER_LENGH; i++)
                {
                    this.Taxes.Add(i, bt.TaxableSales[i]);
                }
            }
            else
            {
                // Same tax rule as the non-standard fill, run over the whole Tax array and not
                // just four slots.
                for (int i = 0; i < bt.Tax.Length; i++)
                {
                    if (bt.Tax[i] != 0 && taxParam.Taxes.TaxRate[i].IsAddOn)
                    {
                        this.Taxes.Add(i, bt.Tax[i]);
                    }
                    else
                    {
                        this.Taxes.Add(i, 0);
                    }
                }
            }
        }

        public void SubtractForFinalPayment(PmsTotals pmsTotals)
        {
            SubtractCommon(pmsTotals);
            // The tip is taken away here but added back in SubtractForVoid.
            this.ChargedTip -= pmsTotals.ChargedTip;

        }

        public void SubtractForVoid(PmsTotals pmsTotals)
        {
            SubtractCommon(pmsTotals);
            this.ChargedTip += pmsTotals.ChargedTip;
            // In the void case the Discounts dictionary is added; SubtractCommon itself leaves
            // Discounts untouched.
            Add(this.Discounts, pmsTotals.Discounts);
            // Uses ServiceCharge after SubtractCommon reduced it: 10 less the other's 4 leaves 6,
            // and with the other's ChargedTip of 2 PostedServiceCharge becomes 4.
            this.PostedServiceCharge = this.ServiceCharge - pmsTotals.ChargedTip;
        }
        
        private void SubtractCommon(PmsTotals pmsTotals)
        {
            this.CoverCount -= pmsTotals.CoverCount;
            this.Discount -= pmsTotals.Discount;
            this.ServiceCharge -= pmsTotals.ServiceCharge;
            this.AutoServiceCharge -= pmsTotals.AutoServiceCharge;
            Subtract(this.Sales, pmsTotals.Sales);
            Subtract(this.Taxes, pmsTotals.Taxes);
        }

        public void Add(PmsTotals pmsTotals)
        {
            this.CoverCount += pmsTotals.CoverCount;
            this.Discount += pmsTotals.Discount;
            this.ServiceCharge += pmsTotals.ServiceCharge;
            this.ChargedTip += pmsTotals.ChargedTip;
            this.AutoServiceCharge += pmsTotals.AutoServiceCharge;
            Add(this.Sales, pmsTotals.Sales);
            // The Discounts dictionary, CoverCountRemaining and PostedServiceCharge are not
            // combined here.
            Add(this.Taxes, pmsTotals.Taxes);
        }

        private void Add(SerializableDictionary<int, decimal> list, SerializableDictionary<int, decimal> subtractList)
        {
            foreach (KeyValuePair<int,decimal> item in subtractList)
            {
                Add(list, item);
            }
        }

        private void Subtract(SerializableDictionary<int, decimal> list, SerializableDictionary<int, decimal> subtractList)
        {
            foreach (KeyValuePair<int, decimal> item in subtractList)
            {
                Subtract(list, item);
            }
        }

        private void Subtract(SerializableDictionary<int, decimal> list, KeyValuePair<int, decimal> item)
        {
            if (list.Keys.Contains(item.Key))
            {
                list[item.Key] -= item.Value;
            }
            else
            {
                // A key absent from the target is created with the negated value, so subtracting
                // (2, 5) from a list without key 2 leaves list[2] at -5.
                list.Add(item.Key, -item.Value);
            }
        }

        private void Add(SerializableDictionary<int, decimal> list, KeyValuePair<int, decimal> item)
        {
            if (list.Keys.Contains(item.Key))
            {
                list[item.Key] += item.Value;
            }
            else
            {
                list.Add(item.Key, item.Value);
            }
        }

        private void Add(SerializableDictionary<int, decimal> list, int index, decimal amount)
        {
            if ( list.Keys.Contains(index))
            {
                list[index] += amount;
            }
            else
            {
                list.Add(index, amount);
            }
        }

        public void RoundingFix(SerializableDictionary<int, decimal> list, decimal amount)
        {
            // Does nothing for a zero amount or an empty list; otherwise the whole amount lands on
            // the first key the dictionary enumerates, so if key 1 comes first in {1: 10.00, 3:
            // 5.00}, adding 0.01 makes it 10.01.
            if (amount != 0 && list.Count() > 0)
            {
                list[list.Keys.First()] += amount;
            }
        }
    }
}
