using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Checks
{
    /// <summary>
    /// Controls the sorting of detail
    /// </summary>
    public class SortParameters
    {
        /// <summary>
        /// True to sort the previous round detail and the current round
        /// detail separately. Default: false (intermix).
        /// </summary>
        public bool SortPreviousRoundsOnly { get; set; }

        /// <summary>
        /// True to sort the current round condiments along with the other
        /// current round detail. Default: false
        /// </summary>
        public bool SortCurrentRoundCondiments { get; set; }

        public bool CondimentsCanOverrideParentOutput { get; set; }
        public bool PrefixPrintsOnCondimentLine { get; set; }
        public bool SortConfigurableDetail { get; set; }

        public SortType SortType;

        /// <summary>
        /// Only exposed for refillable items. Used to sort refillable items in the new out refillable section apart from all other order detail.        
        /// </summary>
        public bool SortRefillableItemsOnly { get; set; }

        /// <summary>
        /// Type of condiment sorting
        /// </summary>
        public CondimentSortType CondimentSortType;

        public SortParameters()
        {
            SortType = SortType.NoSort;
            PrefixPrintsOnCondimentLine = true;
            SortPreviousRoundsOnly = false;
            SortCurrentRoundCondiments = false;
            CondimentsCanOverrideParentOutput = false;
            SortRefillableItemsOnly = false;
            SortConfigurableDetail = false;
            CondimentSortType = CondimentSortType.NoCondimentSort;
        }
    }

    /// <summary>
    /// Containing some masking to display all, current, or previous round check detail.
    /// </summary>
    public class SortMasking
    {
        public int StartRoundNumber;
        public int EndRoundNumber;

        public bool IncludeCurrentRoundOnly;
        public bool IncludeCurrentRoundVoids;
        public bool IncludeEndorsementOnly;

        public bool IncludeValidationOnly;

        public bool IncludeEmployeeMeal;

        public bool IncludeTaxExempt;

        public bool IncludeMenuItemsOnly;

        public bool IncludeReturnValidation;

        public bool IncludeVoidValidation;

        /// <summary>
        /// Whether re-fired items will get included or excluded in order detail
        /// </summary>
        internal bool IncludeRefireItemsOnly;

        public bool ExcludeVoidedItems;

        public bool ExcludeReturns;

        public bool ExcludeUnpricedFixedPriceMealCourses;

        public bool ExcludePreviousRoundCondiments;

        public bool ExcludeAnonymousItems;

        public bool ExcludeDomIncompleteItems;

        public bool ExcludePlaceholders;

        public bool ExcludeUnpricedComboMealSides;

        public bool ExcludeComboMeals;

        public bool CheckHoldAndFireItems;

        public bool DisplayHoldnFireTime;

        public bool IncludeAuthorizedVoidsOnly;

        public bool ExcludeMenuItemsWithCondiments;

        public bool ExcludeMenuItemsWithoutCondiments;

        public bool ExcludeContainers;

        public bool ExcludeTenders;

        public bool ExcludeAutomaticDiscounts;

        public bool IncludeVoidItemsOnGuestCheck;

        public bool IncludeVoidItemsOnVoidedClosedCheck;

        // If true, allows fees to show on orders. (GCF Only)
        internal bool IncludeFees = true;

        public void SetRoundbyRound(int startRoundNumber, int endRoundNumber)
        {
            StartRoundNumber = startRoundNumber;
            EndRoundNumber = endRoundNumber;
        }

        // Used for external applications only
        public bool ExcludeCreditAuth = true;

        // Used for external applications only
        public bool ExcludeDefaultCondiments = true;

        // Used for external applications only
        public bool ExcludeDiscountCoupons = true;

        // Used for external applications only
        public bool ExcludeFiredItems = true;

        // Used for external applications only
        public bool ExcludeHeldItems = true;

        // Used when Order Detail Needs Get Fired on Waste Devices
        internal List<int> CheckDetailLinks = null;

    }

    /// <summary>
    /// Containing some parameters to consolidate check detail.
    /// </summary>
    public class ConsolidateParameters
    {
        /// <summary>
        /// True to consolidate rows with the same values in as many
        /// fields as it can.
        /// </summary>
        public bool Consolidate;

        /// <summary>
        /// True to consolidate identical condiments.
        /// </summary>
        public bool ConsolidateCondiments;

        /// <summary>
        /// True to consolidate menu items and condiments with the
        /// same condiment lists.
        /// </summary>
        public bool ConsolidateMenuItemsWithMatchedCondiments;

        /// <summary>
        /// True to consolidate menu item and condiments with different
        /// condiment lists so that all the condiments will be combined into
        /// one row.  Ignored if ConsolidateMenuItemsWithMatchedCondiments is
        /// false.
        /// </summary>
        public bool ConsolidateMenuItemsWithMismatchedCondiments;

        /// <summary>
        /// True to look for matching prices from the price
        /// level.
        /// </summary>
        public bool CheckPriceLevels;

        /// <summary>
        /// True to roll condiment prices into the list of condiments.
        /// </summary>
        public bool RollupCondimentPrice;

        /// <summary>
        /// True to consolidate only items in the same round - for GC/receipt.
        /// </summary>
        public bool ConsolidateSameRoundOnly;

        /// <summary>
        /// True if Consolidation can not cross round boundaries and the round is round by round.
        /// </summary>
        public bool DoNotConsolidateCurentRound;

        /// <summary>
        /// True to require seat matches when consolidating.
        /// </summary>
        public bool SeatsMustMatch;

        /// <summary>
        /// True to not consolidate Combo Meal accessories with their a la carte equivalents.
        /// </summary>
        public bool DoNotConsolidateAlacarteAndComboMealItems;

        /// <summary>
        /// True to consolidate condiments for different seats
        /// </summary>
        public bool ConsolidateCondimentsOnDifferentSeats = true;

        public bool ConsolidateVoidsAndReturns = true;

        public bool ConsolidateHoldAndFireMismatch = true;

        public bool RollupComboMealPrice = true;
    }

    /// <summary>
    /// Sorting implementaion by condiment.
    /// </summary>
    public class CondimentSorting : IComparer<MiSortedDetail>
    {
        int IComparer<MiSortedDetail>.Compare(MiSortedDetail lhs, MiSortedDetail rhs)
        {
            // Equal hash codes are treated as the same entry and compare equal, so this check runs
            // before any field is read.
            if (lhs.GetHashCode() == rhs.GetHashCode())
            {
                return 0;
            }

            int g = lhs.PrintGroup - rhs.PrintGroup;
            // Orders by print group and then by the first detail's link. For example, print groups
            // 3 and 5 give -2 before the link is even looked at.
            return g != 0 ? g : (lhs.DetailList[0].DetailLink - rhs.DetailList[0].DetailLink);
        }
    }

    /// <summary>
    /// Sorting implementation by dining course
    /// </summary>
    public class SortingByDiningCourse : IComparer<SortedDetailBase>
    {
        int IComparer<SortedDetailBase>.Compare(SortedDetailBase lhs, SortedDetailBase rhs)
        {
            // Matching hash codes end the comparison at once; every later step reads
            // DetailList[0], so each entry must hold at least one detail.
            if (lhs.GetHashCode() == rhs.GetHashCode())
            {
                return 0;
            }

            // In this comparer the course always comes first, because course sorting is passed as
            // true whatever the device has configured.
            int ret = DiningCourseCompare(true, lhs, rhs);
            if (ret != 0)
            {
                return ret;
            }

            // Seat decides the order only when TryCompareSeat can compare the two and they differ;
            // otherwise the detail type decides next.
            if (CheckDetailSorter.TryCompareSeat(lhs, rhs, out ret) && ret != 0)
            {
                return ret;
            }

            ret = lhs.DetailTypeSortOrder - rhs.DetailTypeSortOrder;
            if (ret != 0)
            {
                return ret;
            }

            ret = CheckDetailSorter.CompareDecorationDetail(lhs, rhs);
            if (ret != 0)
            {
                return ret;
            }

            // The final tie-break on the first detail link keeps entries that match on every other
            // key in a fixed order. It throws if either DetailList is empty.
            return lhs.DetailList[0].DetailLink - rhs.DetailList[0].DetailLink;
        }

        /// <summary>
        /// Returns the course difference only when course sorting is on and both entries are
        /// non-null; otherwise returns 0 so the caller moves on to its next key.
        /// </summary>
        public static int DiningCourseCompare(bool KDSCourseSorting, SortedDetailBase lhs, SortedDetailBase rhs)
        {
            int ret = 0;
            if (KDSCourseSorting && (lhs != null) && (rhs != null))
            {
                ret = lhs.KdsCourseNum - rhs.KdsCourseNum;
                return ret;
            }
            return ret;
        }
    }

    /// <summary>
    /// Sorting implementation by seat number.
    /// </summary>
    public class SortingBySeat : IComparer<SortedDetailBase>
    {
        /// <summary>
        /// The flag chooses whether dining course takes part as a tie-break after seat and detail
        /// type.
        /// </summary>
        public SortingBySeat(bool KDSCourseSorting)
        {
            this.mKDSCourseSorting = KDSCourseSorting;
        }

        int IComparer<SortedDetailBase>.Compare(SortedDetailBase lhs,
            SortedDetailBase rhs)
        {
            // Entries with the same hash code are treated as one and compare equal.
            if (lhs.GetHashCode() == rhs.GetHashCode())
            {
                return 0;
            }

            int ret = 0;
            if (CheckDetailSorter.TryCompareSeat(lhs, rhs, out ret) && ret != 0)
            {
                return ret;
            }

            // Detail type is compared after seat, so within a seat the lines are grouped by type
            // before course is considered.
            ret = lhs.DetailTypeSortOrder - rhs.DetailTypeSortOrder;
            if (ret != 0)
            {
                return ret;
            }

            ret = SortingByDiningCourse.DiningCourseCompare(mKDSCourseSorting,
                lhs, rhs);
            if (ret != 0)
            {
                return ret;
            }

            ret = CheckDetailSorter.CompareDecorationDetail(lhs, rhs);
            if (ret != 0)
            {
                return ret;
            }

            return lhs.DetailList[0].DetailLink - rhs.DetailList[0].DetailLink;
        }

        private bool mKDSCourseSorting;
    }

    /// <summary>
    /// Sorting implementation by print group.
    /// </summary>
    public class SortingByPrintGroup : IComparer<SortedDetailBase>
    {
        public SortingByPrintGroup(bool KDSCourseSorting)
        {
            this.mKDSCourseSorting = KDSCourseSorting;
        }

        int IComparer<SortedDetailBase>.Compare(SortedDetailBase lhs,
            SortedDetailBase rhs)
        {
            if (lhs.GetHashCode() == rhs.GetHashCode())
            {
                return 0;
            }

            int result = 0;

            //first sort by PrintGroup
            if (CheckDetailSorter.TryComparePrintGroup(lhs as MiSortedDetail, rhs as MiSortedDetail,
                out result) && result != 0)
            {
                return result;
            }

            result = lhs.DetailTypeSortOrder - rhs.DetailTypeSortOrder;
            if (result != 0)
            {
                return result;
            }

            result = SortingByDiningCourse.DiningCourseCompare(mKDSCourseSorting,
                lhs, rhs);
            if (result != 0)
            {
                return result;
            }

            result = CheckDetailSorter.CompareDecorationDetail(lhs, rhs);
            if (result != 0)
            {
                return result;
            }

            // This is the only comparer here that checks for an empty DetailList; if either list
            // is empty it returns the current result, which is 0 at this point.
            return lhs.DetailList.Any() && rhs.DetailList.Any() ?
                lhs.DetailList[0].DetailLink - rhs.DetailList[0].DetailLink : result;
        }

        private bool mKDSCourseSorting;
    }

    /// <summary>
    /// Sorting implementation by seat number and print group.
    /// </summary>
    public class SortingBySeatAndPrintGroup : IComparer<SortedDetailBase>
    {
        public SortingBySeatAndPrintGroup(bool KDSCourseSorting)
        {
            this.mKDSCourseSorting = KDSCourseSorting;
        }

        int IComparer<SortedDetailBase>.Compare(SortedDetailBase lhs,
            SortedDetailBase rhs)
        {
            if (lhs.GetHashCode() == rhs.GetHashCode())
            {
                return 0;
            }

            int ret = 0;
            if (CheckDetailSorter.TryCompareSeat(lhs, rhs, out ret) && ret != 0)
            {
                return ret;
            }

            //then sort by PrintGroup
            if (CheckDetailSorter.TryComparePrintGroup(lhs as MiSortedDetail, rhs as MiSortedDetail,
                out ret) && ret != 0)
            {
                return ret;
            }

            // Detail type is compared after seat and print group, so within each seat and print
            // group the lines are grouped by type.
            ret = lhs.DetailTypeSortOrder - rhs.DetailTypeSortOrder;
            if (ret != 0)
            {
                return ret;
            }

            ret = SortingByDiningCourse.DiningCourseCompare(mKDSCourseSorting,
                lhs, rhs);
            if (ret != 0)
            {
                return ret;
            }

            ret = CheckDetailSorter.CompareDecorationDetail(lhs, rhs);
            if (ret != 0)
            {
                return ret;
            }

            //ordering of condiments must be consistent
            return lhs.DetailList[0].DetailLink - rhs.DetailList[0].DetailLink;
        }

        private bool mKDSCourseSorting;
    }


    /// <summary>
    /// Implementation of sorting by print group as primary type, condiment print group as secondary type and seat as lowest type.
    /// Special case for hold and fire, meals, condimensts.
    /// </summary>
    public class SortingByPrintGroupTypeAndSeat : IComparer<SortedDetailBase>
    {
        /// <summary>
        /// Key order is print group, then detail type, then seat, then course (when enabled), then
        /// decoration, and last the first detail link.
        /// </summary>
        public SortingByPrintGroupTypeAndSeat(bool KDSCourseSorting)
        {
            this.mKDSCourseSorting = KDSCourseSorting;
        }

        int IComparer<SortedDetailBase>.Compare(SortedDetailBase lhs,
            SortedDetailBase rhs)
        {
            if (lhs.GetHashCode() == rhs.GetHashCode())
            {
                return 0;
            }

            int result = 0;

            //first sort by PrintGroup
            if (CheckDetailSorter.TryComparePrintGroup(lhs as MiSortedDetail, rhs as MiSortedDetail,
                out result) && result != 0)
            {
                return result;
            }

            result = lhs.DetailTypeSortOrder - rhs.DetailTypeSortOrder;
            if (result != 0)
            {
                return result;
            }

            //then sort by seat
            if (CheckDetailSorter.TryCompareSeat(lhs, rhs, out result) && result != 0)
            {
                return result;
            }

            result = SortingByDiningCourse.DiningCourseCompare(mKDSCourseSorting,
                lhs, rhs);

            if (result != 0)
            {
                return result;
            }

            result = CheckDetailSorter.CompareDecorationDetail(lhs, rhs);
            if (result != 0)
            {
                return result;
            }

            //ordering of condiments must be consistent
            return lhs.DetailList[0].DetailLink - rhs.DetailList[0].DetailLink;
        }

        private bool mKDSCourseSorting;
    }

}
