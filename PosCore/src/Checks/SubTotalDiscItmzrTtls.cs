/*
 * Accumulates menu item totals into fifteen discount itemizer slots, chosen by each item's
 * one-based discount itemizer index; Clear zeroes every slot so the object can be reused.
 */
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Checks
{
    public class SubTotalDiscItmzrTtls
    {
        internal void Add(DbMenuItemDetail miDtl)
        {
            // A zero, negative or above-15 index is silently skipped; index 3 adds the item total
            // to slot 2.
            if (miDtl.DscntItmzrIndex > 0 && miDtl.DscntItmzrIndex <= SalesItemizer.Length)
            {
                SalesItemizer[miDtl.DscntItmzrIndex - 1] += miDtl.Total;
            }
        }

        internal void Clear()
        {
            Clear(SalesItemizer);
        }

        private void Clear(decimal[] arr)
        {
            for (int i = 0; i < arr.Length; i++) { arr[i] = 0; }
        }

        public decimal[] SalesItemizer = new decimal[15];
    }
}
