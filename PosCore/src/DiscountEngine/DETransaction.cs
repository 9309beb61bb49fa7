/*
 * Holds the transaction's menu items for the discount engine, with language, decimal places and
 * culture used for display. Algorithms add applied-discount entries to the items. This class
 * reserves room for those entries, logs totals and discounts per item and child, removes an
 * algorithm's most recent entries on rollback, and sums or detects applied discounts over the
 * top-level items.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using System.Globalization;

namespace Elmetor.PosCore.DiscountEngine
{
    public class DETransaction
    {
        public List<DETransactionMenuItem> MenuItems = new List<DETransactionMenuItem>();
        public long CurrentAppliedDiscountMask;
        public long LangId;
        public int DecimalPlaces;
        private DELogger mLogger;
        protected CultureInfo DETCultureInfo;
        
        public DETransaction(DELogger logger, long langId, int decimalPlaces, System.Globalization.CultureInfo culInfo)
        {
            mLogger = logger;
            CurrentAppliedDiscountMask = 0; 
            LangId = langId;
            DecimalPlaces = decimalPlaces;
            DETCultureInfo = culInfo;
        }

        /// <summary>
        /// Reserves room for the expected entries on top-level items only, so adding them does not
        /// regrow each list; items added later get no reservation.
        /// </summary>
        public void Initialize(int numberOfDiscounts)
        {
            for (int i=0; i<MenuItems.Count; i++)
            {
                MenuItems[i].AppliedDiscounts.Capacity += numberOfDiscounts;
            }
        }

        /// <summary>
        /// Formatting uses the stored decimal places and the culture's number format.
        /// </summary>
        public string CurrencyToString(decimal data)
        {
            return MathUtils.CurrencyToString(data, DecimalPlaces, DETCultureInfo.NumberFormat);
        }

        public void AddMenuItem(DETransactionMenuItem transactionMenuItem)
        {
            this.MenuItems.Add(transactionMenuItem);
        }

        /// <summary>
        /// Per-item formatting is skipped entirely when LogAny returns false. Net figures subtract
        /// every entry from the item's own total, trigger-only entries adding 0. Original price and
        /// discount lines print only for items with entries.
        /// </summary>
        public void Dump(int level)
        {
            if (DELogger.LogAny())
            {
                for (int i = 0; i < MenuItems.Count; i++)
                {
                    DETransactionMenuItem item = MenuItems[i];
                    decimal total = item.GetSalesLessDiscountsIgnoringAttachedCondiments();

                    mLogger.Write(level, String.Format("   [{0} {1}] {2}",
                                                        item.GetNumber(),
                                                        item.DetailPtr.Name.GetText(LangId),
                                                        CurrencyToString(total))
                    );

                    if (item.AppliedDiscounts.Count > 0)
                    {
                        total = item.GetOriginalSalesTotal();

                        mLogger.Write(level, String.Format("\t  Original Price {0}",
                                            CurrencyToString(total))
                        );

                        for (int j = 0; j < item.AppliedDiscounts.Count; j++)
                        {
                            total = item.AppliedDiscounts[j].DiscountedTotal;

                            mLogger.Write(level, String.Format("\t  [{0} {1}] {2}  {3}",
                                        item.AppliedDiscounts[j].DiscountReference.Definition.ObjectNumber,
                                        DEDatabase.GetDiscountName(item.AppliedDiscounts[j].DiscountReference.Definition, LangId),
                                        CurrencyToString(total),
                                        item.AppliedDiscounts[j].DiscountReference.Definition.ItemExclusivityMask));
                        }
                    }
                    if (item.ChildItems.Count > 0)
                    {
                        mLogger.Write(level, "       --------Combo Meal Sides and Condiments--------");
                        for (int k = 0; k < item.ChildItems.Count; k++)
                        {
                            total = item.ChildItems[k].GetSalesLessDiscountsIgnoringAttachedCondiments();
                            mLogger.Write(level, String.Format("\t [{0} {1}] {2}", item.ChildItems[k].GetNumber(),
                                                            item.ChildItems[k].DetailPtr.Name.GetText(LangId),
                                                            CurrencyToString(total)));
                            if (item.ChildItems[k].AppliedDiscounts.Count > 0)
                            {
                                 total = item.ChildItems[k].GetOriginalSalesTotal();

                                 mLogger.Write(level, String.Format("\t         Original Price {0}",
                                                    CurrencyToString(total)));

                                 for (int j = 0; j < item.ChildItems[k].AppliedDiscounts.Count; j++)
                                 {
                                     total = item.ChildItems[k].AppliedDiscounts[j].DiscountedTotal;

                                     mLogger.Write(level, String.Format("\t         [{0} {1}] {2}  {3}", 
                                                item.ChildItems[k].AppliedDiscounts[j].DiscountReference.Definition.ObjectNumber,
                                                DEDatabase.GetDiscountName(item.ChildItems[k].AppliedDiscounts[j].DiscountReference.Definition, LangId),
                                                CurrencyToString(total),
                                                item.ChildItems[k].AppliedDiscounts[j].DiscountReference.Definition.ItemExclusivityMask));
                                 }
                            }
                        }
                    }

                }
            }
        }

        // Rollback all the discounts associated with a particular discount algo
        public void RollbackDiscount(DEDiscountAlgorithm dsc)
        {
            // go through all item lists
            for (int i = 0; i < MenuItems.Count; i++)
            {
                // Child items are rolled back as well as each top-level item.
                DETransactionMenuItem item = MenuItems[i];
                RollbackDiscount(dsc, item);
                foreach (var child in item.ChildItems)
                {
                    RollbackDiscount(dsc, child);
                }
            }
        }
        /// <summary>
        /// Removes at most one entry, and only if it is the item's last. Example: entries A then B
        /// are left as they are when rolling back A, and become just A when rolling back B.
        /// </summary>
        public void RollbackDiscount(DEDiscountAlgorithm dsc, DETransactionMenuItem mi)
        {
            var count = mi.AppliedDiscounts.Count;
            if (count > 0 && mi.AppliedDiscounts[count-1].DiscountReference == dsc)
            {
                mi.AppliedDiscounts.RemoveAt(count-1);
            }
        }

        // Find the discount applied to the transaction
        public decimal GetTotalDiscount()
        {
            // Only top-level items are summed; discounts on child items are not included.
            decimal totalDiscount = 0;

            for (int i = 0; i < MenuItems.Count; i++)
            {
                decimal value = MenuItems[i].GetCurrentDiscountedTotal();
                totalDiscount += value;
            }

            return totalDiscount;
        }

        // Does the transaction have any discounts applied
        public bool AnyDiscountsApplied()
        {
            // Trigger-only entries count, so an item marked only as a trigger makes this true;
            // child items are not checked.
            for (int i = 0; i < MenuItems.Count; i++)
            {
                if (MenuItems[i].AppliedDiscounts.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
