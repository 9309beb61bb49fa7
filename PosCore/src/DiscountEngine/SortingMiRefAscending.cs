/*
 * Orders item references by ascending absolute sales total under a fixed award allocation, putting
 * the lowest-value items first. Equal totals compare as 0, and IsAward is ignored.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;

namespace Elmetor.PosCore.DiscountEngine
{
    public class SortingMiRefAscending : IComparer<DEAlgorithmMenuItemReference>
    {
        private DiscountAwardAllocation mAwardAllocation;

        public SortingMiRefAscending(DiscountAwardAllocation awardAllocation)
        {
            mAwardAllocation = awardAllocation;
        }

        int IComparer<DEAlgorithmMenuItemReference>.Compare(DEAlgorithmMenuItemReference lhs, DEAlgorithmMenuItemReference rhs)
        {
            decimal lhsTotal = Math.Abs(lhs.GetCurrentSalesTotal(mAwardAllocation));
            decimal rhsTotal = Math.Abs(rhs.GetCurrentSalesTotal(mAwardAllocation));

            if (lhsTotal == rhsTotal)
            {
                return 0;
            }
            return (lhsTotal < rhsTotal) ? -1 : 1;
        }
    }
}
