/*
 * Orders item references so those flagged IsAward come after the rest, each part sorted by
 * descending absolute sales total under a fixed award allocation. Example: totals of 10, -12 and
 * an IsAward item at 20 sort as -12, 10, 20.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;

namespace Elmetor.PosCore.DiscountEngine
{
    public class SortingMiRefDescending : IComparer<DEAlgorithmMenuItemReference>
    {
        private DiscountAwardAllocation mAwardAllocation;

        public SortingMiRefDescending(DiscountAwardAllocation awardAllocation)
        {
            mAwardAllocation = awardAllocation;
        }

        int IComparer<DEAlgorithmMenuItemReference>.Compare(DEAlgorithmMenuItemReference lhs, DEAlgorithmMenuItemReference rhs)
        {
            decimal lhsTotal = Math.Abs(lhs.GetCurrentSalesTotal(mAwardAllocation));
            decimal rhsTotal = Math.Abs(rhs.GetCurrentSalesTotal(mAwardAllocation));

            // items that are also awards go to the end
            if (lhs.IsAward && !rhs.IsAward)
            {
                return 1;
            }
            if (rhs.IsAward && !lhs.IsAward)
            {
                return -1;
            }

            if (lhsTotal == rhsTotal)
            {
                return 0;
            }
            return (lhsTotal > rhsTotal) ? -1 : 1;
        }
    }
}
