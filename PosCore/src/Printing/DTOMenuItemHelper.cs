using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Reporting;

namespace Elmetor.PosCore.Printing
{
    /// <summary>
    /// Counts items on the check for the chit's total item line.
    /// </summary>
    internal class DTOMenuItemHelper : DTOPrintCommon
    {
        private PrintDefinitions mPrintDefs;
        private List<SortedDetailBase> mSortedList;
        internal DTOMenuItemHelper(IPrintInfo printInfo, PrintDefinitions defs, DTOPrintParameters parameters)
            : base(defs, parameters)
        {
            this.mPrintDefs = defs;
        }

        /// <summary>
        /// Only items whose count flag is set are added. A top-level item counts when it has no
        /// order type or its order type matches the given one; condiments and children count
        /// whatever the order type.
        /// </summary>
        internal int GetMenuItemCount(RvcOrderType OrderType)
        {
            int itemCount = 0;

            SortCheckDetail();
            if (mSortedList != null)
            {
                foreach (SortedDetailBase item in mSortedList)
                {
                    MiSortedDetail miItem = item as MiSortedDetail;
                    if (miItem != null)
                    {
                        DbMenuItemDetail miDetailItem = miItem.MenuItem;
                        if (miDetailItem.CountMenuItem)
                        {
                            // An order type ID of 0 means the item applies to every order type.
                            if ((int)miDetailItem.OrderTypeID == 0 || (miDetailItem.OrderTypeID.Valid && miDetailItem.OrderType == OrderType))
                                itemCount += miItem.Count;
                        }

                        List<SortedDetailBase> flattenedList = miItem.GetFlattenedMenuItemList().ToList();
                        // The cast in the loop header assumes every flattened entry is a menu item
                        // detail; any other type throws.
                        foreach (MiSortedDetail flattenedMiSortedDetail in flattenedList)
                        {
                            DbMenuItemDetail flattenedMi = flattenedMiSortedDetail.MenuItem;
                            if (flattenedMi.CountMenuItem)
                            {
                                //  Check if the condiment is a sin quantity condiment and if its size detail is for the entire item
                                if (flattenedMi.Cndmnt && miDetailItem.CondimentEntryAssumesParentCount && Math.Abs(miItem.Count) > 1)
                                {
                                    //  Sin quantity condiment. As such if a size/prep code applies to the entire item, we should only count it once
                                    //  Sales Count = SalesCount / Item Count
                                    //  As the condiment could be multiplied by a quantity staging, lets divide the sales count by the menu quantity
                                    itemCount += (flattenedMi.SalesCount / Math.Abs(miItem.Count));
                                }
                                else
                                {
                                    itemCount += flattenedMi.SalesCount;
                                }
                            }
                        }
                    }
                }
            }

            return itemCount;
        }

        /// <summary>
        /// Fills mSortedList for the whole check; seat 0 is passed so no seat filter is applied.
        /// </summary>
        internal void SortCheckDetail()
        {
            CheckDetailSorter sorter = new CheckDetailSorter();
            SortAndConsolidateParameters sortAndConsolidateParams = new SortAndConsolidateParameters();
            sortAndConsolidateParams.SetForGuestCheck(mPrintDefs.Check.RvcParmDef, false);
            sorter.Seat = 0;

            
            sorter.Sort(sortAndConsolidateParams, gc, null, mPrintDefs.BaseCurrencyDp, out mSortedList, new PrintFmt(mPrintDefs.LangId, mPrintDefs).NumFmtInfo);
        }
    }
}
