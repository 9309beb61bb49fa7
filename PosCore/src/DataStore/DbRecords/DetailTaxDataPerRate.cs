/*
 * Keeps tax and taxable amounts per tax rate index, keyed by that index.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    internal class DetailTaxDataPerRateItem
    {
        internal decimal Tax = 0;
        internal decimal Taxable = 0;
        internal bool Inclusive = false;
    }
    
    internal class DetailTaxDataPerRate : Dictionary<int, DetailTaxDataPerRateItem>
    {
        /// <summary>
        /// Overwrites any entry already stored for the index instead of adding to it.
        /// </summary>
        internal void AddTax(int index, decimal tax, decimal taxable, bool inclusive)
        {
            this[index] = new DetailTaxDataPerRateItem 
            {
                Tax = tax, 
                Taxable = taxable,
                Inclusive = inclusive
            };
        }

        /// <summary>
        /// Adds to the existing totals, keeping the first Inclusive value: AppendTax(1, 2, 20,
        /// true) then AppendTax(1, 3, 30, false) leaves Tax 5, Taxable 50, Inclusive true.
        /// </summary>
        internal void AppendTax(int index, decimal tax, decimal taxable, bool inclusive)
        {
            if (!ContainsKey(index))
            {
                this[index] = new DetailTaxDataPerRateItem 
                {
                    Tax = tax,
                    Taxable = taxable,
                    Inclusive = inclusive
                };
            }
            else
            {
                this[index].Tax += tax;
                this[index].Taxable += taxable;
            }
        }
    }
}
