/*
 * Builds the ordered list of rows that a screen, guest check or order device shows for one guest
 * check, from that check's detail items. Sort is the single entry point. It stores the parameters,
 * check, datastore and formatting in fields that every private method reads, so all other instance
 * methods rely on Sort having set them first. Sort picks which parent details to take and filters
 * each through the masking options. Each detail becomes a typed sorted row with its nested
 * condiments, combo sides, fees, components, extensibility children and discounts, and decoration
 * rows are interleaved. Parents and condiments are then sorted, discounts attached, rows
 * consolidated, coupons moved to the top and combo prices rolled up.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.PosCore.Banker;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.PosExtensibility;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Words;
using Elmetor.Ops;
using ESortedDetailFormattingIds = Elmetor.Ops.PosCoreText.ESortedDetailFormattingIds;

using SimphonyUtilities.Common;

namespace Elmetor.PosCore.Checks
{
    /// <summary>
    /// A sorter instance accumulates output in its own fields (List, decoration keys, skipped combo
    /// parents), and the static helpers near the end compare decoration keys, seats and print
    /// groups for other code in the assembly.
    /// </summary>
    public class CheckDetailSorter
    {
        /// <summary>
        /// Keys of decoration rows already emitted, so each seat, course, major-group or
        /// family-group header is added at most once; all four kinds of key share this one list.
        /// </summary>
        private List<int> mDecorationsAdded = new List<int>();

        internal bool CheckPickUp = false;
        /// <summary>
        /// Seat to keep when SortBySeat is set: menu items and service charges on other seats are
        /// dropped, and discounts are cut down to this seat's share.
        /// </summary>
        public int Seat { get; set; }
        /// <summary>
        /// When true, AddMenuItem, AddServiceCharge and AddDiscount filter by the Seat property;
        /// Sort itself never sets it.
        /// </summary>
        internal bool SortBySeat = false;
        internal bool NeedToNotifyChkDtlAreaAfterOrderTypeInfoChange;
        /// <summary>
        /// Passed to the constructor of most sorted rows; component copies and extensibility child
        /// rows are built with null instead.
        /// </summary>
        public CheckDetailFormatOverride CheckDetailFormatOverride;

        /// <summary>
        /// The following fields are assigned at the start of Sort and read by every add, sort and
        /// decoration method afterwards.
        /// </summary>
        private SortAndConsolidateParameters mParameters;
        private CheckDetail mCheckDetail;
        private DataStoreClient mDS;
        private GuestCheck guestCheck;
        /// <summary>
        /// The output rows, built in place by the Add methods and rearranged by the sort, associate
        /// and move steps; Sort hands out this same list object through its out parameter.
        /// </summary>
        private List<SortedDetailBase> List = new List<SortedDetailBase>();
        /// <summary>
        /// DetailLinks of combo parents to hide, filled by SkipComboParent when it meets a void of
        /// a moved previous-round combo parent, so the copy it points to is hidden as well.
        /// </summary>
        private List<int> mSkippedComboParents = new List<int>();
        /// <summary>
        /// Chosen in Sort from the sort type; when it stays null, SortParents leaves the parent
        /// order as added.
        /// </summary>
        private IComparer<SortedDetailBase> mParentSorter = null; // determined by sort type
        private CondimentSorting mCondimentSorter = null;  // determined by  sort type
        /// <summary>
        /// Replaced by the value passed to Sort; used for every currency string this class formats.
        /// </summary>
        private int mBaseCurrencyDp = 2;  // attempt actual value
        public NumberFormatInfo mNumFmtInfo;

        /// <summary>
        /// Set only by the one-argument constructor; when present, Sort adds just this item instead
        /// of reading the check's parent lists.
        /// </summary>
        private DbMenuItemDetail mSingleMenuItemToSort;
        /// <summary>
        /// Set by Sort when the condiment sort type is AllowedCondimentSort; makes condiment
        /// sorting keep required condiments in place through SortAllowedCondiments.
        /// </summary>
        private bool mSortAllowedCondimentsOnly = false;
        /// <summary>
        /// Number of rows in List after the previous-but-not-last-round parents were added;
        /// SortParents sorts the range [0, this count) on its own.
        /// </summary>
        private int mPreviousRoundParentCount;
        /// <summary>
        /// Number of rows added for the last round, sorted as a second range directly after the
        /// previous-round range.
        /// </summary>
        private int mLastRoundParentCount;
        /// <summary>
        /// Read once from the POS client registry when the type is first used; when true,
        /// AddCondiments shows default condiments that would otherwise be hidden.
        /// </summary>
        internal static bool DetailDebug = RegistryUtils.GetPosClientBoolValue(RegistryKeyConstants.DEBUG_DETAIL, false);

        /// <summary>
        /// Name lookups for decoration rows, keyed by object number and loaded in Sort for the
        /// current language; course names are loaded for the NoSort case with KDS course sorting,
        /// major and family groups for their own sort types.
        /// </summary>
        private Dictionary<int, DbDiningCourse> mDiningCourses;
        private Dictionary<int, DbMajorGroup> mMajorGroups;
        private Dictionary<int, DbFamilyGroup> mFamilyGroups;

        /// <summary>
        /// The default constructor sorts the whole check; its detail lists are chosen later by Sort
        /// from the parameters.
        /// </summary>
        public CheckDetailSorter()
        {
            this.mDecorationsAdded = new List<int>();
        }

        /// <summary>
        /// Puts the sorter in single-item mode: Sort will add only this menu item, and the
        /// previous-rounds tail step is skipped.
        /// </summary>
        public CheckDetailSorter(DbMenuItemDetail mi)
            : this()
        {
            this.mSingleMenuItemToSort = mi;
        }

        /// <summary>
        /// Returns the milliseconds since startTicks and moves startTicks to now; unsigned
        /// subtraction keeps the result right across a TickCount wrap, e.g. start 4294967290 and
        /// now 5 give 11.
        /// </summary>
        private uint TestTicks(ref uint startTicks)
        {
            var ticks = (uint)Environment.TickCount;
            uint aLap = ticks - startTicks;
            startTicks = ticks;
            return aLap;
        }

        public void Sort(
            SortAndConsolidateParameters parameters,
            GuestCheck check,
            DataStoreClient datastore,
            int baseCurrencyDp,
            out List<SortedDetailBase> list,
            NumberFormatInfo numFmtInfo)
        {
            // Lap timers for the detail-flow log line; they stay zero unless the corresponding
            // timing steps run.
            var ticks1 = (uint)Environment.TickCount;
            uint ticksToAddDetail = 0;
            uint ticksToAssociateDiscounts = 0;
            uint ticksToMoveDiscounts = 0;
            uint ticksToSortCondiments = 0;
            uint ticksToAddDetail2 = 0;

            // Store the call's inputs in fields before anything else, since every helper below
            // reads them instead of taking parameters.
            this.mParameters = parameters;
            this.mCheckDetail = check.Detail;
            this.mDS = datastore;
            this.guestCheck = check;
            this.mBaseCurrencyDp = baseCurrencyDp;
            // Clear sorters left from an earlier call so that a sort type without a comparer
            // leaves parents in their added order.
            this.mParentSorter = null;
            this.mCondimentSorter = null;
            this.mNumFmtInfo = numFmtInfo;

            // Pick the parent comparer for the sort type; MajorGroup and FamilyGroup set no
            // comparer and only load their group names, and an unlisted sort type leaves both
            // unchanged.
            switch (this.mParameters.Sorting.SortType)
            {
                case SortType.NoSort:
                    // With no sort requested, parents are still ordered by dining course when KDS
                    // course sorting is on, and the course names are loaded for course
                    // decorations.
                    if (this.mParameters.KDSCourseSorting)
                    {
                        this.mParentSorter = new SortingByDiningCourse();

                        this.mDiningCourses = this.mDS.GetDiningCourseList(parameters.CurrentLangId);
                    }
                    break;
                case SortType.Seat:
                    this.mParentSorter = new SortingBySeat(this.mParameters.KDSCourseSorting);
                    break;
                case SortType.PrintGroup:
                    this.mParentSorter = new SortingByPrintGroup(this.mParameters.KDSCourseSorting);
                    break;
                case SortType.SeatAndPrintGroup:
                    this.mParentSorter = new SortingBySeatAndPrintGroup(this.mParameters.KDSCourseSorting);
                    break;
                case SortType.PrintGroupAndSeat:
                    this.mParentSorter = new SortingByPrintGroupTypeAndSeat(this.mParameters.KDSCourseSorting);
                    break;
                case SortType.MajorGroup:
                    // Group names are loaded here for use by GetMajorGroupDecoration and
                    // GetFamilyGroupDecoration when decorators are added.
                    this.mMajorGroups = this.mDS.GetMajorGroupList(parameters.CurrentLangId);
                    break;
                case SortType.FamilyGroup:
                    this.mFamilyGroups = this.mDS.GetFamilyGroupList(parameters.CurrentLangId);
                    break;
            }

            // if sorting type is print group then need a condiment sorter
            if (this.mParameters.Sorting.SortType == SortType.PrintGroup ||
                this.mParameters.Sorting.SortType == SortType.PrintGroupAndSeat ||
                this.mParameters.Sorting.SortType == SortType.SeatAndPrintGroup ||
                this.mParameters.Sorting.CondimentSortType == CondimentSortType.AllCondimentSort ||
                this.mParameters.Sorting.CondimentSortType == CondimentSortType.AllowedCondimentSort)
            {
                // A condiment sorter is needed for the print-group sort types and for either
                // condiment sort type; otherwise it stays null and both SortCondiments calls
                // return at once.
                this.mCondimentSorter = new CondimentSorting();
            }


            // Allowed-only condiment sorting keeps required condiments as fixed separators; see
            // SortAllowedCondiments.
            if (this.mParameters.Sorting.CondimentSortType == CondimentSortType.AllowedCondimentSort)
            {
                this.mSortAllowedCondimentsOnly = true;
            }

            // When viewing by seat without an active filter, the headers for the current seat and
            // the next available seat go first, even if no item is on them yet; AddSeatDecoration
            // drops a repeat when both are the same seat.
            if (this.mParameters.ViewBySeat && !guestCheck.FilteringActive)
            {
                this.AddSeatDecoration(guestCheck.Seat);
                this.AddSeatDecoration(guestCheck.GetNextAvailableSeat());
            }

            // The seat-filter indicator row is added before any detail; MoveDiscountCouponsToTop
            // relies on this to keep index 0 in place while filtering is active.
            if (this.mParameters.SeatFilteringActive)
            {
                this.AddSeatFilteringIndicatorText();
            }

            // The source of parent details is chosen by the first match in this order: single
            // item, explicit round range, current round only, previous rounds only, refillable
            // items, then every active parent.
            if (this.mSingleMenuItemToSort != null)
            {
                this.AddMenuItem(null, this.mSingleMenuItemToSort, 1, null);
            }
            else if (this.mParameters.Masking.StartRoundNumber > 0)
            {
                // Round-range masking takes the active parents of rounds StartRoundNumber through
                // EndRoundNumber, then optionally the current-round voids.
                this.AddParentDetail(this.mCheckDetail.GetActiveParentListByRound(this.mParameters.Masking.StartRoundNumber,
                    this.mParameters.Masking.EndRoundNumber));
                // Voids are added for an open or non-voided check when
                // IncludeVoidItemsOnGuestCheck is set, or for any check when
                // IncludeVoidItemsOnVoidedClosedCheck is set.
                if ((this.mParameters.Masking.IncludeVoidItemsOnGuestCheck && !check.ClosedCheckVoid) ||
                    this.mParameters.Masking.IncludeVoidItemsOnVoidedClosedCheck)
                {
                    this.AddVoidedItems(parameters);
                }
            }
            else if (this.mParameters.Masking.IncludeCurrentRoundOnly)
            {
                // Order devices use their own current-round parent list; other devices use the
                // general current-round list.
                IEnumerable<CheckDetailItem> parentDetails =
                    this.mParameters.Device.IsOrderDevice()
                        ? this.mCheckDetail.GetActiveCurrentRoundParentListForOrderDevicePrinting()
                        : this.mCheckDetail.GetActiveCurrentRoundParentList();
                this.AddParentDetail(parentDetails);

                // For KDS, current-round combo sides are handled too: if there are no
                // current-round parents, all sides are added as parents; otherwise only sides
                // whose parent is not in this round's list are added.
                if (parameters.IsForKds)
                {
                    IEnumerable<CheckDetailItem> sideItems =
                    this.mCheckDetail.GetActiveCurrentRoundComboSidesListForOrderDevicePrinting();

                    if (parentDetails.Count() == 0 && sideItems.Count() > 0)
                    {
                        this.AddParentDetail(sideItems);
                    }
                    else
                    {
                        // An orphan side is one whose ParentDetailLink matches no DetailLink in
                        // parentDetails, so it would otherwise not appear under any parent.
                        List<CheckDetailItem> orphanSides = new List<CheckDetailItem>();
                        foreach (CheckDetailItem sideItem in sideItems)
                        {
                            if (!parentDetails.Any(d => d.DetailLink == sideItem.ParentDetailLink))
                            {
                                orphanSides.Add(sideItem);
                            }
                        }
                        this.AddParentDetail(orphanSides);
                    }
                }

                // AddVoidedItems applies its own mask checks, so this call adds nothing unless
                // current-round voids are requested.
                this.AddVoidedItems(parameters);
            }
            else if (this.mParameters.Sorting.SortPreviousRoundsOnly)
            {
                // Previous-round parents are added first and their count recorded, then last-round
                // parents; SortParents uses the two counts to sort each block separately so the
                // blocks never mix.
                this.AddParentDetail(this.mCheckDetail.GetPreviousRoundButNotLastRoundParentList());
                this.mPreviousRoundParentCount = this.List.Count;
                this.AddParentDetail(this.mCheckDetail.GetLastRoundParentList());
                this.mLastRoundParentCount = this.List.Count - this.mPreviousRoundParentCount;
            }
            else if (this.mParameters.Sorting.SortRefillableItemsOnly)
            {
                // Refillable items are looked up against the check's current round number.
                this.AddParentDetail(this.mCheckDetail.GetRefillableItemList(this.guestCheck.RoundNumber));
            }
            else
            {
                IEnumerable<CheckDetailItem> parentDetails = null;

                // KDS output takes parents without the seat filter, so a filtered view on the
                // workstation does not hide items from the kitchen.
                if (parameters.IsForKds)
                {
                    parentDetails = this.mCheckDetail.GetParentListIgnoringSeatFilter();
                }
                else
                {
                    parentDetails = this.mCheckDetail.GetActiveParentList();
                }

                this.AddParentDetail(parentDetails);
            }

            // Post-processing runs only when something was added; the consolidator works on the
            // same List object, so the sorting and discount moves below are visible to it.
            if (this.List.Count > 0)
            {
                CheckDetailConsolidator consolidator = new CheckDetailConsolidator(this.mParameters, this.List, this.mDS, this.mBaseCurrencyDp,
                    numFmtInfo);

                // In current-round mode, items that were only moved into this round without a
                // change are removed before sorting.
                if (parameters.Masking.IncludeCurrentRoundOnly)
                {
                    consolidator.RemoveItemsMovedToCurrentRoundButNotChanged();
                }

                // Parents are sorted before discounts are associated, so AssociateDiscount
                // searches the already sorted list.
                SortParents();
                // This early condiment sort runs only when current-round condiment sorting is off
                // and the output is not an order device; the later pass handles the other cases.
                if (!mParameters.Sorting.SortCurrentRoundCondiments
                    && !mParameters.IsForOrderDevice
                    && mCondimentSorter != null) // Sort condiments for current round detail only
                {
                    SortCondiments(mCondimentSorter);
                }

                // Item discounts are moved into their menu item's Discounts before consolidation,
                // and NoConsolidation is set on those items.
                AssociateDiscounts();
                // Consolidation runs after sorting and discount association; ordered-time rows are
                // inserted only afterwards, so they follow the consolidated rows.
                consolidator.Consolidate();

                // Fire and sent time rows are inserted directly after each previous-round menu
                // item.
                if (mParameters.ViewFireTimes)
                {
                    AddDecorationOrderedTimes();
                }
            }

            // In previous-rounds mode for a whole check, current-round parents are appended after
            // the sort, so they stay at the end in their added order, and discounts are associated
            // again so the new items can take theirs.
            if (this.mParameters.Sorting.SortPreviousRoundsOnly &&
                this.mParameters.Masking.StartRoundNumber == 0 && this.mSingleMenuItemToSort == null)
            {
                ticksToAddDetail = this.TestTicks(ref ticks1);

                // add current round items to the back
                this.AddParentDetail(this.mCheckDetail.GetCurrentRoundParentList());

                ticksToAssociateDiscounts = this.TestTicks(ref ticks1);
                // reassociate discount w/ new last round items
                AssociateDiscounts();

                ticksToMoveDiscounts = this.TestTicks(ref ticks1);
            }

            // Coupons are rearranged after all rows, including the appended current round, are in
            // place.
            MoveDiscountCouponsToTop();

            ticksToSortCondiments = this.TestTicks(ref ticks1);
            // The second condiment pass covers current-round condiment sorting and both condiment
            // sort types; SortCondiments returns at once when no condiment sorter was created.
            if (this.mParameters.Sorting.SortCurrentRoundCondiments ||
                this.mParameters.Sorting.CondimentSortType == CondimentSortType.AllCondimentSort ||
                this.mParameters.Sorting.CondimentSortType == CondimentSortType.AllowedCondimentSort)
            {
                SortCondiments(mCondimentSorter);
            }

            // Combo prices are rolled up last, so the parent amount includes every side row added
            // above.
            RollupComboMealPrices();

            // The caller receives the same List instance this sorter built.
            list = this.List;

            ticksToAddDetail2 = this.TestTicks(ref ticks1);

            // Timing output goes to the detail-flow log zone only; it does not affect the returned
            // list.
            LogUtils.LogDetailFlow(
                "Init: " + ticksToAddDetail + " Add: " + ticksToAssociateDiscounts + " Assoc: " + ticksToMoveDiscounts + " MoveDisc: " +
                ticksToSortCondiments + " Done: " +
                ticksToAddDetail2, EGatewayAppParams.LOG_ZONE_INDEX.EGATEWAY_DETAIL);
        }

        /// <summary>
        /// Adds current-round voided items, and with void validation also current-round voided
        /// service charges, only when current-round voids are included and voided items are not
        /// excluded; empty lists are skipped.
        /// </summary>
        private void AddVoidedItems(SortAndConsolidateParameters parameters)
        {
            if (parameters.Masking.IncludeCurrentRoundVoids && !parameters.Masking.ExcludeVoidedItems)
            {
                IEnumerable<CheckDetailItem> parentDetails = this.mCheckDetail.GetCurrentRoundVoidedList();
                if (parentDetails.Count() > 0)
                {
                    this.AddParentDetail(parentDetails);
                }

                if (parameters.Masking.IncludeVoidValidation)
                {
                    parentDetails = this.mCheckDetail.GetCurrentRoundVoidedServiceChargeList();
                    if (parentDetails.Count() > 0)
                    {
                        this.AddParentDetail(parentDetails);
                    }
                }
            }
        }

        /// <summary>
        /// Passes each detail through a chain of mask checks; a detail that passes every check goes
        /// to AddParent, or to AddDiscount when it is a discount that only prints on this device by
        /// its own rule, or its separately printing condiments and combo sides are added when a
        /// menu item does not print here.
        /// </summary>
        private void AddParentDetail(IEnumerable<CheckDetailItem> detailList)
        {
            foreach (CheckDetailItem curDetail in detailList)
            {
                // Details flagged as not displayable are dropped before any mask is tested.
                if (!curDetail.CanDisplay)
                {
                    continue;
                }

                // Each nested test is written as "mask off or detail lacks the property", so a
                // mask only removes details that have the matching property.
                if (!this.mParameters.Masking.ExcludeVoidedItems || !curDetail.LineNumVoid)
                {
                    if (!this.mParameters.Masking.ExcludeReturns || !curDetail.Return)
                    {
                        if (!this.mParameters.Masking.ExcludeMenuItemsWithCondiments || !curDetail.HasCondiments)
                        {
                            if (!this.mParameters.Masking.ExcludeMenuItemsWithoutCondiments || curDetail.HasCondiments)
                            {
                                if (!this.mParameters.Masking.ExcludeTenders || !(curDetail is DbTenderMediaDetail))
                                {
                                    // In validation-only mode a detail is kept if it requires
                                    // validation itself, or if it matches one of the enabled extra
                                    // cases: employee meal discount or tip, tax-exempt validation,
                                    // return, or a non-discount, non-system void.
                                    if (this.mParameters.Masking.IncludeValidationOnly)
                                    {
                                        bool showValidationOnly = curDetail.ValidationRequired;

                                        if (this.mParameters.Masking.IncludeEmployeeMeal)
                                        {
                                            if (curDetail.IsEmployeeMealDiscount() ||
                                                curDetail.IsEmployeeMealTip())
                                            {
                                                showValidationOnly = true;
                                            }
                                        }

                                        if (this.mParameters.Masking.IncludeTaxExempt && curDetail.RequiresTaxExemptValidation())
                                        {
                                            showValidationOnly = true;
                                        }

                                        if (this.mParameters.Masking.IncludeReturnValidation && curDetail.Return)
                                        {
                                            showValidationOnly = true;
                                        }

                                        if (this.mParameters.Masking.IncludeVoidValidation && curDetail.Void && !curDetail.IsDsc && !curDetail.SystemVoid)
                                        {
                                            showValidationOnly = true;
                                        }

                                        if (!showValidationOnly)
                                        {
                                            continue;
                                        }
                                    }

                                    // With endorsement-only masking, details that do not require
                                    // endorsement drop out here.
                                    if (!this.mParameters.Masking.IncludeEndorsementOnly || curDetail.EndorsementRequired)
                                    {
                                        if (!this.mParameters.Masking.ExcludeDiscountCoupons || !curDetail.DiscountCoupon)
                                        {
                                            // A null CheckDetailLinks means no link filter;
                                            // otherwise only details whose DetailLink is in the
                                            // collection pass.
                                            if (this.mParameters.Masking.CheckDetailLinks == null ||
                                                this.mParameters.Masking.CheckDetailLinks.Contains(curDetail.DetailLink))
                                            {
                                                // Menu items get the hold-and-fire, DOM, anonymous
                                                // and combo checks below; any other detail type is
                                                // dropped when only menu items or refire items are
                                                // requested.
                                                DbMenuItemDetail mi = curDetail as DbMenuItemDetail;
                                                if (mi != null)
                                                {
                                                    // Refire-only masking keeps just items whose status
                                                    // is ReFire, and it takes the place of the fired and
                                                    // held checks.
                                                    if (this.mParameters.Masking.IncludeRefireItemsOnly)
                                                    {
                                                        if (mi.HoldAndFireStatus != HOLD_N_FIRE_STATUS.ReFire)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                    else if (this.mParameters.Masking.CheckHoldAndFireItems)
                                                    {
                                                        if ((this.mParameters.Masking.ExcludeFiredItems && mi.HasFired) ||
                                                            (this.mParameters.Masking.ExcludeHeldItems && mi.OnHold))
                                                        {
                                                            continue;
                                                        }
                                                    }

                                                    // Items marked not to be sent to DOM on the next
                                                    // send are left out when ExcludeDomIncompleteItems
                                                    // is set.
                                                    if (this.mParameters.Masking.ExcludeDomIncompleteItems && mi.DontSendToDomOnNext)
                                                    {
                                                        continue;
                                                    }

                                                    if (this.mParameters.Masking.ExcludeAnonymousItems && mi.IsAnonymousItem)
                                                    {
                                                        continue;
                                                    }

                                                    // ExcludeComboMeals removes combo parents only; this
                                                    // check does not remove their sides.
                                                    if ((this.mParameters.Masking.ExcludeComboMeals &&
                                                         mi.IsComboMealParent))
                                                    {
                                                        continue;
                                                    }
                                                }
                                                else
                                                {
                                                    // Non-menu details are dropped when only menu items
                                                    // or refire items are requested.
                                                    if ((this.mParameters.Masking.IncludeMenuItemsOnly ||
                                                         this.mParameters.Masking.IncludeRefireItemsOnly))
                                                    {
                                                        continue;
                                                    }
                                                }

                                                // A deposit is skipped only when it is a
                                                // current-round deposit, both current-round-only and
                                                // current-round-void masks are on, and
                                                // SkipCurrentRoundDeposits returns true; every other
                                                // detail passes this test.
                                                if ((curDetail as DbDepositDetail) == null ||
                                                    curDetail.PrevRnd ||
                                                    !this.mParameters.Masking.IncludeCurrentRoundOnly ||
                                                    !this.mParameters.Masking.IncludeCurrentRoundVoids ||
                                                    !this.SkipCurrentRoundDeposits(curDetail as DbDepositDetail))
                                                {
                                                    // Skip command for include void item
                                                    if (this.mParameters.Masking.IncludeCurrentRoundVoids && curDetail.LineNumVoid)
                                                    {
                                                        // With current-round voids, a voided line is kept
                                                        // only if it is a current-round void entry whose
                                                        // target was a previous-round item or cannot be
                                                        // found; voids of current-round items are dropped.
                                                        if (curDetail.PrevRnd || !curDetail.Void)
                                                        {
                                                            continue;
                                                        }

                                                        // Did this void 'void' a previous round item?
                                                        var checkDetailItem = this.guestCheck.Detail.GetItemFromDetailLink(curDetail.VoidLink);
                                                        if (checkDetailItem != null &&
                                                            !checkDetailItem.PrevRnd &&
                                                            !checkDetailItem.TreatAsPreviousRound)
                                                        {
                                                            // Do nothing - voiding a current round item
                                                            continue;
                                                        }
                                                    }

                                                    // skip Void item if request non authorized void
                                                    if (this.mParameters.Masking.IncludeAuthorizedVoidsOnly &&
                                                        (curDetail.EmployeeID == 0L || !curDetail.Void))
                                                    {
                                                    }
                                                    else
                                                    {
                                                        // Reached only when the authorized-voids-only mask
                                                        // is off, or when the detail is a void with a
                                                        // nonzero EmployeeID; the empty branch above is how
                                                        // other details are left out. The detail must then
                                                        // be for KDS, on an active seat, or an automatic
                                                        // discount.
                                                        if (this.mParameters.IsForKds || this.guestCheck.SeatActive(curDetail.Seat)
                                                            || curDetail.AutoDiscount)
                                                        {
                                                            // Automatic discounts are removed here when
                                                            // ExcludeAutomaticDiscounts is set.
                                                            if (!this.mParameters.Masking.ExcludeAutomaticDiscounts ||
                                                                !curDetail.AutoDiscount)
                                                            {
                                                                // ParentPrintsOnThisDevice fills componentList when
                                                                // components are included; AddParent hands it on to
                                                                // the component rows.
                                                                List<DbComponent> componentList = null;

                                                                // SkipComboParent is called with mi, which is null
                                                                // for non-menu details, and in that case it returns
                                                                // false.
                                                                if (ParentPrintsOnThisDevice(curDetail, ref componentList)
                                                                    && !SkipComboParent(mi))
                                                                {
                                                                    this.AddParent(curDetail, componentList);
                                                                }
                                                                else if (curDetail is DbDiscountDetail)
                                                                {
                                                                    // A discount that failed the parent test is still
                                                                    // added when its own PrintsOnThisDevice accepts the
                                                                    // device.
                                                                    DbDiscountDetail discountDtl = curDetail as DbDiscountDetail;
                                                                    if (discountDtl.PrintsOnThisDevice(this.mParameters.Device))
                                                                    {
                                                                        this.AddDiscount(discountDtl);
                                                                    }
                                                                }
                                                                else if (mi != null)
                                                                {
                                                                    // not printed on this device
                                                                    // check if any condiments print by themselves
                                                                    this.AddCondimentsThatPrintByThemselves(mi);
                                                                    // Combo sides of a non-printing parent are added
                                                                    // with a null parent row, so they become top-level
                                                                    // rows at indent level 1.
                                                                    this.AddComboMealSides(null, mi);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a detail prints on the current device: the condiment override, or else
        /// the detail's own device flags, then the service-total exception, then the order-type
        /// filter; finally any component routed to this device can switch it back on.
        /// </summary>
        private bool ParentPrintsOnThisDevice(CheckDetailItem item, ref List<DbComponent> componentList)
        {
            bool printsOnThisDevice = false;
            componentList = null;

            // check if parent printing is overridden by its condiments
            if (!this.PrintingOverriddenByItsCondiments(item, out printsOnThisDevice))
            {
                // Only when no condiment overrides the parent's output are the parent's own device
                // flags consulted.
                printsOnThisDevice = item.PrintsOnThisDevice(this.mParameters.Device);
            }

            // SRS 0206490 – See if PMS service charge gets printed to the guest check
            if (!printsOnThisDevice && item is DbTenderMediaDetail && mParameters.Device == EDevice.PL_GST_CHK)
            {
                // A service-total tender that would not print on the guest check printer prints
                // there when it is tax exempt.
                DbTenderMediaDetail tmDetail = item as DbTenderMediaDetail;

                if (tmDetail.IsServiceTotal())
                {                    
                    printsOnThisDevice = tmDetail.TaxExempt;
                }
            }

            if (item is DbMenuItemDetail
                && mParameters.OrderTypeList != null)
            {
                // A menu item with its own order type is tested against the allowed list by that
                // type; an item with the default type is tested using the order type in the
                // parameters.
                if (((DbMenuItemDetail)item).OrderType != default(RvcOrderType))
                {
                    if (!mParameters.OrderTypeList.Contains(((DbMenuItemDetail)item).OrderType))
                    {
                        printsOnThisDevice = false;
                    }
                }
                else if (!mParameters.OrderTypeList.Contains(mParameters.OrderType))
                {
                    printsOnThisDevice = false;
                }
            }

            // When components are included, each of the item's components with a print class is
            // checked against the device, and each matching component is collected and marks the
            // item as having components available.
            if (mDS != null
                && item is DbMenuItemDetail
                && mParameters.IncludeComponent)
            {
                List<DbMenuItemComponent> menuItemComponents = mDS.ReadMenuItemComponentByMiDef(guestCheck.RevenueCenterID.Value,
                    ((DbMenuItemDetail)item).MenuItemDefID);

                componentList = new List<DbComponent>();
                if (menuItemComponents.Count > 0)
                {
                    foreach (DbMenuItemComponent menuItemComp in menuItemComponents)
                    {
                        DbComponent comp = mDS.ReadComponentByObjectNumber(guestCheck.RevenueCenterID.Value, (int)menuItemComp.ObjectNumber);
                        if (comp.PrintClassObjNum != 0)
                        {
                            DbPrintClass printClass = mDS.ReadPrintClassByNum(guestCheck.RevenueCenterID.Value,
                                comp.PrintClassObjNum);

                            // OrderDeviceOutput is read as a string of at least 32 '0'/'1'
                            // characters where position i stands for device KDS_01 + i; for
                            // example, a '1' at position 2 matches only when the current device is
                            // KDS_01 + 2.
                            for (int i = 0; i < 32; i++)
                            {
                                if (printClass.OrderDeviceOutput.ToCharArray()[i] == '1')
                                {
                                    if ((int)EDevice.KDS_01 + i == (int)this.mParameters.Device)
                                    {
                                        printsOnThisDevice = true;
                                        item.IsComponentAvailable = true;
                                        componentList.Add(comp);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // componentList is an empty list rather than null whenever the component branch ran,
            // even if nothing matched.
            return printsOnThisDevice;
        }

        /// <summary>
        /// Check to see if we need to skip a combomeal parent because we're consolidating the current round and the
        /// previous round combomeal parent was void'd out so there's no difference.
        /// </summary>
        /// <param name="mi">The parent detail item</param>
        private bool SkipComboParent(DbMenuItemDetail mi)
        {
            // Applies only in current-round-only mode to combo parents; it relies on the void
            // being visited before the copy it points to, because the skip list is filled while
            // the same pass walks the details.
            if(mParameters.Masking.IncludeCurrentRoundOnly && mi != null && mi.IsComboMealParent)
            {
                if(mi.IsVoidOfMovedPreviousRoundItem)
                {
                    // Remembers the copy's link so the copied parent, met later in the pass, is
                    // skipped too, and returns true so the void itself is not added.
                    mSkippedComboParents.Add(mi.CopiedToLink);
                    return true;
                }
                else if(mSkippedComboParents.Contains(mi.DetailLink))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Skip current round of the deposit, when deposit detail is changed.
        /// </summary>
        /// <param name="depItem"> Current round deposit detail </param>
        private bool SkipCurrentRoundDeposits(DbDepositDetail depItem)
        {
            // Looks up the active deposit with the same deposit id (the last match wins, since the
            // loop does not stop) and the first previous-round deposit with that id, and returns
            // CompareDeposit for that pair; returns false when either is missing.
            DbDepositDetail currentDeposit = null;
            var depositList = guestCheck.Detail.GetActiveDepositList();

            // Find out current round detail from guest check.
            foreach (DbDepositDetail item in depositList)
            {
                // Only the deposit id is matched; the passed detail itself is not required to be
                // in the active list.
                if (depItem.Data.mDepositId == item.Data.mDepositId)
                {
                    currentDeposit = item;
                }
            }

            if (currentDeposit != null)
            {
                // Find out previous round detail from guest check.
                var previousDepositList = guestCheck.Detail.GetPreviousRoundDepositList();

                foreach (DbDepositDetail item in previousDepositList)
                {
                    if (depItem.Data.mDepositId == item.Data.mDepositId)
                    {
                        // Compare current with previous round data.
                        return currentDeposit.CompareDeposit(item);
                    }
                }
            }

            // No active deposit, or no previous-round deposit with this id, means the deposit is
            // not skipped.
            return false;
        }

        /// <summary>
        /// Determine if the set of a 'print on', 'print off' with an Order Device in an item's conidiments. That
        /// set will determine if the parent prints.
        /// </summary>
        /// <param name="item">The parent detail item</param>
        /// <param name="parentPrints">[out] True if the last set of Order Devices in its condiments print on</param>
        /// <returns>True if the Order Devices inside the written condiments exist and override the parent's
        /// Order Device flags. False if no condiments to worry about</returns>
        private bool PrintingOverriddenByItsCondiments(CheckDetailItem item, out bool parentPrints)
        {
            // Only menu items can be overridden, and only when CondimentsCanOverrideParentOutput
            // is set; every other case returns false with parentPrints false.
            parentPrints = false;

            if(this.mParameters.Sorting.CondimentsCanOverrideParentOutput && item is DbMenuItemDetail) 
            {
                string printOptionBits = null;

                List<DbMenuItemDetail> condiments = (item as DbMenuItemDetail).GetCondimentsList();

                // All condiments are scanned and the last one with OverideParentOrderDevices
                // decides, so with two overriding condiments, one printing and one not, the later
                // one's answer stands.
                foreach(DbMenuItemDetail condiment in condiments)
                {
                    if (condiment.OverideParentOrderDevices)
                    {
                        parentPrints = condiment.PrintsOnThisDevice(this.mParameters.Device);
                        printOptionBits = condiment.PrintOptionBits;
                    }
                }

                // return true, there were condiments that we need to use to determine if the parent prints
                if (printOptionBits != null)
                {
                    // The override counts only when the last overriding condiment's
                    // PrintOptionBits are not null; otherwise the parent's own flags are used.
                    return true;
                }

            }

            return false;
        }


        /// <summary>
        /// For a parent that does not print here, condiments set to print separately that do print
        /// on this device are promoted to top-level parent rows without components.
        /// </summary>
        private void AddCondimentsThatPrintByThemselves(DbMenuItemDetail miDetail)
        {
            foreach (DbMenuItemDetail condiment in miDetail.GetCondimentsList())
            {
                if (condiment.PrintCndmntSep && condiment.PrintsOnThisDevice(mParameters.Device))
                {
                    AddParent(condiment, null);
                }
            }
        }

        /// <summary>
        /// Adds one parent row of the detail's type, preceded by at most one decoration chosen in
        /// the order seat, course, major group, family group when decorators are on.
        /// </summary>
        private void AddParent(CheckDetailItem item, List<DbComponent> componentList)
        {
            // The decoration helpers add a row only for EDevice.None and only for a key not seen
            // before.
            if (this.mParameters.AddDecorators)
            {
                if (this.mParameters.ViewBySeat)
                {
                    this.AddSeatDecoration(item.Seat);
                }
                else if (mParameters.ViewByCourse && item is DbMenuItemDetail)
                {
                    this.AddCourseDecoration((item as DbMenuItemDetail).KdsCourseNum);
                }
                else if (mParameters.ViewByMajorGroup && item is DbMenuItemDetail)
                {
                    AddMajorGroupDecoration((item as DbMenuItemDetail).MajGrpObjNum);
                }
                else if (mParameters.ViewByFamilyGroup && item is DbMenuItemDetail)
                {
                    AddFamilyGroupDecoration((item as DbMenuItemDetail).FamGrpObjNum);
                }
            }

            // For menu items the row is built either as component rows only, or as a normal menu
            // item row with its condiments, fees and sides.
            if (item is DbMenuItemDetail)
            {
                // We only want to us the components for display
                bool displayComponent = item.IsComponentAvailable && mParameters.IncludeComponent && !item.PrintsOnThisDevice(mParameters.Device);

                // The parent is flagged when any combo side or condiment anywhere below it has the
                // above-normal KDS sort priority, so the parent's sort position can reflect it.
                List<CheckDetailItem> flatComponentList = ((DbMenuItemDetail)item).GetFlattenedListOfComboSidesAndCondiments().ToList();

                IEnumerable<CheckDetailItem> itemsWithPriorityOverrides =
                    flatComponentList.Where(mi => ((DbMenuItemDetail)mi).KDSSortPriorityAboveNormal);

                ((DbMenuItemDetail)item).OverrideKDSSortPriorityAboveNormalOnParent =
                    itemsWithPriorityOverrides.Any();

                // Component rows replace the item row only when components are available,
                // included, and the item itself does not print on this device.
                if (displayComponent)
                {
                    AddComponents(null, (DbMenuItemDetail)item, 1, componentList);
                }
                else
                {
                    AddMenuItem(null, (DbMenuItemDetail)item, 1, componentList);
                }
            }
            else if (item is DbDiscountDetail)
            {
                AddDiscount((DbDiscountDetail)item);
            }
            else if (item is DbServiceChargeDetail)
            {
                AddServiceCharge((DbServiceChargeDetail)item);
            }
            else if (item is DbTenderMediaDetail)
            {
                AddTenderMedia((DbTenderMediaDetail)item);
            }
            else if (item is DbExtensibilityDataDetail)
            {
                AddExtensibilityData(item as DbExtensibilityDataDetail);
            }
            else if (item is DbDepositDetail)
            {
                AddDeposit(item as DbDepositDetail);
            }
            else if (item is DbReferenceDetail)
            {
                AddReference(item as DbReferenceDetail);
            }
        }

        /// <summary>
        /// Builds the row for one menu item, fills in its reason, extensibility, condiments, fees,
        /// discounts and components, then adds it to List when parentMi is null or to parentMi's
        /// combo sides otherwise.
        /// </summary>
        private void AddMenuItem(MiSortedDetail parentMi, DbMenuItemDetail item, int indentLevel, List<DbComponent> componentList)
        {
            // In seat sort mode, items on other seats are left out, together with everything that
            // would hang under them.
            if (this.SortBySeat && item.Seat != this.Seat)
            {
                return;
            }
            MiSortedDetail menuItem = new MiSortedDetail(item, this.mBaseCurrencyDp, this.CheckDetailFormatOverride, indentLevel, mNumFmtInfo, mParameters);

            // Outside current-round-only mode, a void of an item moved from a previous round shows
            // the net of the void and the current-round copy it points to.
            if (item.IsVoidOfMovedPreviousRoundItem && !mParameters.Masking.IncludeCurrentRoundOnly)
            {
                foreach (DbMenuItemDetail menu in this.guestCheck.Detail.GetCurrentRoundParentMenuItemList())
                {
                    if (item.CopiedToLink == menu.DetailLink)
                    {
                        Fraction popped = new Fraction(0, 1);
                        // Each quantity becomes a fraction: SalesCount over 1 when it is a true
                        // count or the denominator is 0, otherwise Numerator over Denominator; for
                        // example, a copy of 1/2 and a void counted as 1 give 1/2 + 1 = 3/2.
                        if (menu.SalesCountTrueCount || menu.Denominator == 0)
                        {
                            popped = new Fraction(menu.SalesCount, 1);
                        }
                        else
                        {
                            popped = new Fraction(menu.Numerator, menu.Denominator);
                        }

                        Fraction voided = new Fraction(0, 1);
                        if (item.SalesCountTrueCount || item.Denominator == 0)
                        {
                            voided = new Fraction(item.SalesCount, 1);
                        }
                        else
                        {
                            voided = new Fraction(item.Numerator, item.Denominator);
                        }

                        // clear 0 qty and price on normal void detail
                        menuItem.FormattedCount = (voided + popped).ToString();
                        // The net amount is the copy's total plus the void's total, left blank for
                        // a nested row with a zero total.
                        menuItem.FormattedAmount =
                            indentLevel > 1 && item.Total == 0.0m ? String.Empty : this.CurrencyToString(menu.Total + item.Total);

                        break;
                    }
                }
            }
            // Void reason names are read for standalone items and combo parents but not for combo
            // sides.
            if (item.IsComboMealParent || !item.IsPartOfComboMeal)
            {
                DataStoreClient.GetReasonName(item.VoidReasonID, ref menuItem.ReasonName, mDS, (int)guestCheck.RevenueCenterID);
            }

            this.AddExtensibility(item, menuItem);
            this.AddCondiments(menuItem, item);
            this.AddFees(menuItem, item);
            this.AddItemDiscounts(menuItem, item);
            // A component list from ParentPrintsOnThisDevice is attached here as component rows
            // under this item.
            if (item.IsComponentAvailable)
            {
                AddComponents(menuItem, item, 1, componentList);
            }
            // The print group override runs after condiments are added, so prefixes added by
            // AddCondiments are already in place.
            menuItem.OverridePrintGroup();
            // With void validation, the amount and count show the actual voided quantity and total
            // instead of the item's own values.
            if (mParameters.Masking.IncludeVoidValidation
                && item.ActualVoidQty != 0)
            {
                menuItem.Amount = item.ActualVoidTotal;
                menuItem.FormattedAmount = CurrencyToString(item.ActualVoidTotal);
                menuItem.Count = item.ActualVoidQty;
                menuItem.FormattedCount = item.ActualVoidQty.ToString();
            }
            // Top-level rows collect their combo sides first, at indent level 2, before being
            // appended to List.
            if (parentMi == null)
            {
                this.AddComboMealSides(menuItem, item);
                menuItem.ExtensibilityData = item.ExtensibilityData;
                
                List.Add(menuItem);
            }
            else
            {
                // A combo side is dropped when unpriced sides are excluded and the parent shows
                // only priced sides, if the parent rolls up its price or the side's own total is
                // zero.
                bool addComboSide = true;
                if (mParameters.Masking.ExcludeUnpricedComboMealSides)
                {
                    DbMenuItemDetail comboParent = parentMi.MenuItem;
                    if (comboParent != null && comboParent.ComboMealPricedSidesOnlyOnGuestCheck)
                    {
                        // if its just the KDS, 
                        // or if its a guest check and the combo meal can be rolled up, then include all items on KDS
                        if (comboParent.ComboMealPriceRollup || item.Total == 0.0m)
                        {
                            addComboSide = false;
                        }
                    }
                }
                
                if (addComboSide)
                {
                    parentMi.ComboSides.Add(menuItem);
                }
            }
        }

        /// <summary>
        /// Adds each combo side that passes the placeholder and hold-and-fire masks, nested under
        /// parentMi at indent level 2, or at top level with indent level 1 when parentMi is null; a
        /// side that does not print here contributes only its separately printing condiments.
        /// </summary>
        private void AddComboMealSides(MiSortedDetail parentMi, DbMenuItemDetail item)
        {
            int indentLevel = parentMi == null ? 1 : 2;

            foreach (DbMenuItemDetail comboSides in item.ComboSides)
            {
                // A placeholder side is hidden only when both its Placeholder and HidePlaceholder
                // flags are set and placeholders are excluded.
                if (mParameters.Masking.ExcludePlaceholders && comboSides.Placeholder && comboSides.HidePlaceholder)
                {
                    continue;
                }
                if (this.mParameters.Masking.IncludeRefireItemsOnly)
                {
                    if (comboSides.HoldAndFireStatus != HOLD_N_FIRE_STATUS.ReFire)
                    {
                        continue;
                    }
                }
                else if (this.mParameters.Masking.CheckHoldAndFireItems)
                {
                    if ((this.mParameters.Masking.ExcludeFiredItems && comboSides.HasFired) ||
                        (this.mParameters.Masking.ExcludeHeldItems && comboSides.OnHold))
                    {
                        continue;
                    }
                }

                List<DbComponent> componentList = null;

                // Each side gets its own device test, so a side can print where its parent does
                // not, and the other way round.
                if (ParentPrintsOnThisDevice(comboSides, ref componentList))
                {
                    this.AddMenuItem(parentMi, comboSides, indentLevel, componentList);
                }
                else
                {
                    // not printed on this device
                    // check if any condiments print by themselves
                    this.AddCondimentsThatPrintByThemselves(comboSides);
                }
            }
        }

        /// <summary>
        /// Builds a discount row; in seat sort mode its amount becomes the negated sum of its
        /// allocations to Seat, e.g. allocations of 1.50 and 0.50 on that seat give -2.00.
        /// </summary>
        private void AddDiscount(DbDiscountDetail item)
        {
            DscSortedDetail detail = new DscSortedDetail(item, this.mBaseCurrencyDp, this.CheckDetailFormatOverride, this.mNumFmtInfo);

            if (this.SortBySeat)
            {
                decimal amt = 0.0m;
                foreach (DiscountAllocation alloc in ((DbDiscountDetail)detail.DetailItem).DiscAllocations)
                {
                    if (alloc.MenuItemDetail.Seat == this.Seat)
                    {
                        amt += alloc.Total;
                    }
                }

                // A discount with no allocation on the chosen seat is left out entirely.
                if (amt == 0.0m)
                {
                    return;
                }
                detail.Seat = this.Seat;
                detail.Amount = amt * -1.0m;
                detail.FormattedAmount = this.CurrencyToString(detail.Amount);
            }

            // Rows whose count is not plus or minus one, and discounts that are not amount
            // discounts, are kept apart from the consolidator's merging.
            if (Math.Abs(detail.Count) != 1)
            {
                detail.NoConsolidation = true;
            }

            if (item.ExtensibilityData != null)
            {
                detail.ExtensibilityData = item.ExtensibilityData;
            }

            if (!item.Amt)
                detail.NoConsolidation = true;

            List.Add(detail);
        }

        /// <summary>
        /// Builds a service charge row with its void reason name; as with discounts, a count other
        /// than plus or minus one or a non-amount charge disables consolidation.
        /// </summary>
        private void AddServiceCharge(DbServiceChargeDetail item)
        {            
            if (this.SortBySeat && item.Seat != this.Seat)
            {
                return;
            }

            SvcChgSortedDetail svcChgDetail = new SvcChgSortedDetail(item, this.mBaseCurrencyDp, this.CheckDetailFormatOverride,
                this.mNumFmtInfo);

            DataStoreClient.GetReasonName(item.VoidReasonID, ref svcChgDetail.ReasonName, mDS, (int)guestCheck.RevenueCenterID);

            if (Math.Abs(svcChgDetail.Count) != 1)
            {
                svcChgDetail.NoConsolidation = true;
            }

            if (!item.Amt)
                svcChgDetail.NoConsolidation = true;

            svcChgDetail.ExtensibilityData = item.ExtensibilityData;

            List.Add(svcChgDetail);
        }

        /// <summary>
        /// Adds an extensibility detail as a row of its own that is never consolidated, unless it
        /// is check info that should not show or a configurable detail that is hidden.
        /// </summary>
        private void AddExtensibilityData(DbExtensibilityDataDetail item)
        {
            // Check-info data whose app name starts with "ELMETORChkInfo" appears only on display
            // devices, never when the revenue center format sets NoDispChks, and not with a blank
            // name when SkipBlankChks is set.
            if (!string.IsNullOrEmpty(item.ExtensibilityAppName) && item.ExtensibilityAppName.StartsWith("ELMETORChkInfo"))
            {
                if (!this.mParameters.Device.IsDisplay() ||
                    this.guestCheck.RvcParmDef.Format.NoDispChks ||
                    (this.guestCheck.RvcParmDef.Format.SkipBlankChks && StringUtils.IsBlank(item.DisplayName)))
                {
                    // For bankchk, return blank Check Info.
                    return;
                }
            }

            // Configurable detail is hidden on the guest check when requested by RSD.
            if (this.mParameters.Sorting.SortConfigurableDetail && item.ConfigurableDetail)
            {
                // Configurable detail is left out when the sorting parameters ask for it.
                return;
            }

            ExtensibilityDataSortedDetail exDetail = new ExtensibilityDataSortedDetail(item, this.mBaseCurrencyDp, this.CheckDetailFormatOverride,
                this.mNumFmtInfo);
            exDetail.NoConsolidation = true;
            exDetail.ExtensibilityData = item;

            List.Add(exDetail);
        }

        /// <summary>
        /// Deposits with an empty or null description produce no row.
        /// </summary>
        private void AddDeposit(DbDepositDetail item)
        {
            if (!string.IsNullOrEmpty(item.Data.mDescription))
            {
                DepositSortedDetail exDetail = new DepositSortedDetail(item, this.mBaseCurrencyDp, this.CheckDetailFormatOverride, this.mNumFmtInfo,
                    this.mParameters.CurrentLangId);
                List.Add(exDetail);
            }
        }

        /// <summary>
        /// Tender rows are told whether the device is a display, and get their extensibility
        /// entries as child rows.
        /// </summary>
        private void AddTenderMedia(DbTenderMediaDetail item)
        {
            TenderSortedDetail detail = new TenderSortedDetail(item, this.mBaseCurrencyDp, this.CheckDetailFormatOverride, this.mNumFmtInfo,
                this.mParameters.Device.IsDisplay());

            this.AddExtensibility(item, detail);

            List.Add(detail);
        }

        /// <summary>
        /// Attaches one child row for each extensibility entry that prints on this device and has a
        /// non-blank display name; the child list is created only when the first such entry is
        /// found.
        /// </summary>
        private void AddExtensibility(CheckDetailItem item, SortedDetailBase sortedItem)
        {
            if (item.ExtensibilityData == null)
            {
                return;
            }

            ExtensibilityDataSortedDetail exTypeSortedDetail;

            foreach (DbExtensibilityDataDetail exData in item.ExtensibilityData)
            {
                if (exData.PrintsOnThisDevice(this.mParameters.Device))
                {
                    if (!StringUtils.IsBlank(exData.DisplayName))
                    {
                        if (sortedItem.ExtensibilityDetailList == null)
                        {
                            sortedItem.ExtensibilityDetailList = new List<ExtensibilityDataSortedDetail>();
                        }

                        exTypeSortedDetail = new ExtensibilityDataSortedDetail(exData, this.mBaseCurrencyDp, null, this.mNumFmtInfo);
                        sortedItem.ExtensibilityDetailList.Add(exTypeSortedDetail);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the item's condiments to mi recursively; each condiment row at indent 2 carries its
        /// own nested condiments, fees and discounts, and prefix condiments other than PLAIN go to
        /// Prefixs instead of Condiments.
        /// </summary>
        private void AddCondiments(MiSortedDetail mi, DbMenuItemDetail item, bool forceCondimentsForComponent = false)
        {
            // Condiments of previous-round items are left out when previous-round condiments are
            // excluded.
            if (mParameters.Masking.ExcludePreviousRoundCondiments && item.PrevRnd)
            {
                return;
            }

            foreach (DbMenuItemDetail condiment in item.Condiments)
            {

                // A condiment is considered when it prints here, when the component path forces
                // it, or when it is a prefix, since prefixes carry meaning for their parent on
                // every device.
                if (condiment.PrintsOnThisDevice(this.mParameters.Device) || forceCondimentsForComponent
                    || condiment.PrefixCondiment)
                {
                    // skip default condiments
                    bool hasPrefixCondiments = condiment.Condiments.FirstOrDefault(child => child.PrefixCondiment) != null;
                    bool isPrefixCondiment = condiment.PrefixCondiment;
                    // Default condiments are hidden unless they should show in the default state,
                    // detail debug is on, or the condiment is or has a prefix.
                    if (condiment.DisplayWhenInDefaultState ||
                        DetailDebug ||
                        hasPrefixCondiments ||
                        isPrefixCondiment ||
                        !condiment.DefaultCondimentShouldNotDisplay())
                    {
                        MiSortedDetail condimentDetail = new MiSortedDetail(condiment, this.mBaseCurrencyDp, this.CheckDetailFormatOverride, 2,
                            this.mNumFmtInfo, this.mParameters);
                        this.AddCondiments(condimentDetail, condiment);
                        AddFees(condimentDetail, condiment);
                        AddItemDiscounts(condimentDetail, condiment);

                        // One condiment with a count other than plus or minus one stops
                        // consolidation of the parent row.
                        if (Math.Abs(condimentDetail.Count) != 1)
                        {
                            mi.NoConsolidation = true;
                        }
                        // A non-PLAIN prefix also triggers the parent's prefix print group
                        // override.
                        if (condimentDetail.MenuItem.PrefixCondiment &&
                            condimentDetail.MenuItem.PrefixType != PrefixCategory.PLAIN)
                        {
                            mi.Prefixs.Add(condimentDetail);
                            mi.PrefixOverridePrintGroup();
                        }
                        else
                        {
                            mi.Condiments.Add(condimentDetail);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one component row per component: a copy of the menu item renamed to the
        /// component, with the condiments linked to that component; component rows go to the
        /// parent's Components and, when no parent row is passed, also straight into List.
        /// </summary>
        private void AddComponents(MiSortedDetail sortedDetail, DbMenuItemDetail item, int indentLevel, List<DbComponent> componentList)

        {
            // Items that have already fired produce no component rows.
            if (item.HasFired)
            {
                return;
            }

            MiSortedDetail menuItem = null;
            bool parentIsNull = false;

            // Without a parent row, a temporary row is built with all condiments forced in,
            // regardless of device, so each component can pick from the full set.
            if (sortedDetail == null)
            {
                parentIsNull = true;

                menuItem = new MiSortedDetail(item, mBaseCurrencyDp, this.CheckDetailFormatOverride, indentLevel, mNumFmtInfo, mParameters);
                AddCondiments(menuItem, item, true);
            }
            else
            {
                menuItem = sortedDetail;
            }

            // Add items passed in
            if (componentList != null && componentList.Count > 0)
            {
                // The passed components are moved into the row's ComponentList and the caller's
                // list is emptied, so they are not attached a second time.
                foreach (DbComponent comp in componentList)
                {
                    menuItem.ComponentList.Add(comp);
                }

                componentList.Clear();
            }

            bool hasComponents = false;

            foreach (DbComponent component in menuItem.ComponentList)
            {
                DbMenuItemDetail mItem = new DbMenuItemDetail();

                // Each component row works on a copy of the menu item, so renaming it and changing
                // its prep time leave the check's own item untouched.
                mItem.CopyFrom(menuItem.MenuItem, new CopyItemParameters());
                MiSortedDetail newMenuItem = new MiSortedDetail(mItem, mBaseCurrencyDp, null, 1, mNumFmtInfo, null);

                newMenuItem.FormattedName = menuItem.FormattedName;
                newMenuItem.FormattedCount = menuItem.FormattedCount;
                newMenuItem.DetailTypeSortOrder = menuItem.DetailTypeSortOrder;

                hasComponents = true;
                newMenuItem.IsComponent = true;
                newMenuItem.MenuItem.Name = component.DisplayName;
                newMenuItem.MenuItem.PrepTime = component.PrepTime;
                // The copy keeps the parent's DetailLink so the component row still refers to the
                // original check line.
                newMenuItem.MenuItem.DetailLink = menuItem.MenuItem.DetailLink;

                // The component's condiment links are read once per component and matched by
                // MenuItemDefID below.
                List<DbComponentCondiment> allComponentCondiments =
                    mDS.ReadComponentCondimentByComponentObjectNumber(guestCheck.RevenueCenterID.Value, component.ObjectNumber);

                MiSortedDetail condimentDetail = null;

                for (int i = 0; i < menuItem.Condiments.Count; i++)
                {
                    DbMenuItemDetail item1 = menuItem.Condiments[i].MenuItem;

                    condimentDetail = new MiSortedDetail(item1, mBaseCurrencyDp, null, 2, mNumFmtInfo, null);
                    condimentDetail.MenuItem.DetailLink = menuItem.Condiments[i].MenuItem.DetailLink;
                    condimentDetail.IsComponentCondiment = true;

                    // A condiment is shown under this component if it is linked to it, if it is a
                    // prefix, or, when option bit 1 of the component is set, as an unlinked
                    // condiment.
                    DbComponentCondiment comp_con = allComponentCondiments.Find(com_con => com_con.MenuItemDefID == condimentDetail.MenuItem.MenuItemDefID);

                    // Prefixes gathered on the original condiment are carried over and printed on
                    // the condiment line.
                    if (menuItem.Condiments[i].Prefixs.Count > 0)
                    {
                        condimentDetail.FormatPrefixOnCondimentLine = true;
                        condimentDetail.Prefixs = menuItem.Condiments[i].Prefixs;
                    }

                    if (comp_con != null)
                    {
                        condimentDetail.NotALinkedCondiment = false;
                        newMenuItem.Condiments.Add(condimentDetail);
                    }
                    else if (condimentDetail.MenuItem.PrefixCondiment)
                    {
                        // Hack. Prefix is linked to items and not components.
                        newMenuItem.Condiments.Add(condimentDetail);
                    }
                    else if (component.OptionBits.CheckBit(1))
                    {
                        newMenuItem.Condiments.Add(condimentDetail);
                        condimentDetail.NotALinkedCondiment = true;
                    }
                }

                // The component row takes the parent's Name, while its MenuItem carries the
                // component's display name set above.
                if (hasComponents)
                {
                    newMenuItem.Name = menuItem.Name;
                    menuItem.Components.Add(newMenuItem);
                    if (parentIsNull)
                    {
                        List.Add(newMenuItem);
                    }
                }
            }
        }

        /// <summary>
        /// Fees are attached only when IncludeFees is set and the item has at least one fee; each
        /// fee becomes a service charge row under the item.
        /// </summary>
        private void AddFees(MiSortedDetail mi, DbMenuItemDetail item)
        {
            if (!this.mParameters.Masking.IncludeFees)
            {
                return;
            }

            if (item.Fees == null || item.Fees.Count <= 0)
            {
                return;
            }

            foreach (DbServiceChargeDetail fee in item.Fees)
            {
                var fees = new SvcChgSortedDetail(fee, this.mBaseCurrencyDp, this.CheckDetailFormatOverride,  this.mNumFmtInfo);

                mi.Fees.Add(fees);
            }
        }

        private void AddItemDiscounts(MiSortedDetail mi, CheckDetailItem item)
        {
            List<CheckDetailItem> itemDiscounts = new List<CheckDetailItem>();

            if (itemDiscounts.Count > 0)
            {
                foreach (DbDiscountDetail discDetail in itemDiscounts)
                {
                    if (discDetail.PrintsOnThisDevice(this.mParameters.Device))
                    {
                        DscSortedDetail discount = new DscSortedDetail(discDetail, this.mBaseCurrencyDp, this.CheckDetailFormatOverride,
                            this.mNumFmtInfo);

                        discount.ExtensibilityData = discDetail.ExtensibilityData;

                        mi.Discounts.Add(discount);
                        mi.NoConsolidation = true;
                    }
                }
            }
        }

        /// <summary>
        /// The rows are copied with ToList before the loop, because the helper inserts into List
        /// and a live enumeration would fail.
        /// </summary>
        private void AddDecorationOrderedTimes()
        {
            // Only top-level menu item rows are considered, and rows whose item is a condiment are
            // skipped, as the comment below explains.
            foreach (var sortedItem in this.List.Where(item => item is MiSortedDetail).ToList())
            {
                MiSortedDetail mi = sortedItem as MiSortedDetail;
                // this happens when KDS sends back details with their condiments
                // the passed in condiment does not have sent or ordered time
                if (!mi.MenuItem.IsACondiment)
                {
                    AddDecorationOrderedTimes(mi);
                }
            }
        }

        /// <summary>
        /// For a previous-round item, inserts an ordered-time row directly after it and, when a
        /// send time exists, a sent-time row directly after that; both copy the item's seat, course
        /// and print group so the later steps keep them next to it.
        /// </summary>
        private void AddDecorationOrderedTimes(MiSortedDetail mi)
        {
            if (this.mParameters.ViewFireTimes && mi.MenuItem.PrevRnd)
            {
                // create new decoration to insert
                DecorationSortedDetail fireTimeDetail = new DecorationSortedDetail(DecorationType.FireTime, 0, mNumFmtInfo);
                fireTimeDetail.DetailItem = mi.DetailItem;
                fireTimeDetail.Seat = mi.Seat;
                fireTimeDetail.KdsCourseNum = mi.KdsCourseNum;
                fireTimeDetail.PrintGroup = mi.PrintGroup;

                // format the fire time
                CultureInfo culture = this.mParameters.CurrentCulture == null ? CultureInfo.InvariantCulture : this.mParameters.CurrentCulture;
                // The posting time is formatted as is with the "g" short date and time pattern of
                // the current culture, or of the invariant culture when none is set; the sent time
                // below is converted to local time first.
                var fireTime = mi.MenuItem.DetailPostingTime.ToString("g", culture);

                fireTimeDetail.Name = new TranslatableFormatter(
                    new TransTextString(ESortedDetailFormattingIds.ORDERED_TIME, PosCoreTransText.Text), new object[] { fireTime });

                // Insertion uses the row's current index, so it stays right even after earlier
                // insertions moved the row.
                var index = this.List.IndexOf(mi);
                this.List.Insert(++index, fireTimeDetail);

                // DateTime.MinValue means the item was never sent to an order device, so no
                // sent-time row is added.
                if (mi.MenuItem.OrderDeviceSentTime != DateTime.MinValue)
                {
                    // create new decoration to insert
                    DecorationSortedDetail sentTimeDetail = new DecorationSortedDetail(DecorationType.FireTime, 0, mNumFmtInfo);
                    sentTimeDetail.DetailItem = mi.DetailItem;
                    sentTimeDetail.Seat = mi.Seat;
                    sentTimeDetail.KdsCourseNum = mi.KdsCourseNum;
                    sentTimeDetail.PrintGroup = mi.PrintGroup;

                    // format the sent time
                    var sentTime = mi.MenuItem.OrderDeviceSentTime.ToLocalTime().ToString("g", culture);

                    sentTimeDetail.Name = new TranslatableFormatter(
                        new TransTextString(ESortedDetailFormattingIds.SENT_TIME, PosCoreTransText.Text), new object[] { sentTime });

                    index = this.List.IndexOf(fireTimeDetail);
                    this.List.Insert(++index, sentTimeDetail);
                }
            }
        }

        /// <summary>
        /// Reference details are added as rows with no further filtering.
        /// </summary>
        private void AddReference(DbReferenceDetail item)
        {
            ReferenceSortedDetail refDetail = new ReferenceSortedDetail(item, this.mBaseCurrencyDp, this.CheckDetailFormatOverride, this.mNumFmtInfo);

            List.Add(refDetail);
        }

        /// <summary>
        /// Sorts parents with the comparer chosen in Sort; in previous-rounds mode the previous and
        /// last round blocks are sorted separately, e.g. 4 previous and 3 last rows sort the ranges
        /// [0,4) and [4,7), so no last-round row moves above a previous-round one.
        /// </summary>
        private void SortParents()
        {
            if (this.mParentSorter != null)
            {
                // A block of fewer than two rows needs no sort and is skipped.
                if (this.mParameters.Sorting.SortPreviousRoundsOnly)
                {
                    if (this.mPreviousRoundParentCount > 1)
                    {
                        List.Sort(0, this.mPreviousRoundParentCount, this.mParentSorter);
                    }
                    if (this.mLastRoundParentCount > 1)
                    {
                        List.Sort(this.mPreviousRoundParentCount, this.mLastRoundParentCount, this.mParentSorter);
                    }
                }
                else
                {
                    List.Sort(this.mParentSorter);
                }
            }
        }

        /// <summary>
        /// Runs the recursive condiment sort on each top-level menu item row; other row types have
        /// no condiments to sort.
        /// </summary>
        private void SortCondiments(IComparer<MiSortedDetail> sorter)
        {
            if (sorter == null)
            {
                return;
            }

            foreach (SortedDetailBase mi in List)
            {
                if (mi is MiSortedDetail)
                {
                    SortCondiments((MiSortedDetail)mi, sorter);
                }
            }
        }

        /// <summary>
        /// Sorts condiments but keeps each required condiment in place as a separator: the run
        /// before it is sorted and the required one appended, e.g. A, B, R, C, D with R required
        /// gives sort(A, B), R, sort(C, D).
        /// </summary>
        private List<MiSortedDetail> SortAllowedCondiments(List<MiSortedDetail> condimentList, IComparer<MiSortedDetail> sorter)
        {
            List<MiSortedDetail> unsorted = condimentList;
            List<MiSortedDetail> sorted = new List<MiSortedDetail>();

            // firstUnsorted marks where the current run begins; after the loop, step equals the
            // list count.
            int firstUnsorted = 0;
            int step;

            // if KDS can specify required modifiers then sort leave them in order
            if (condimentList.Any(item => item.MenuItem.RequiredCondiment))
            {
                // look for required modifiers
                for (step = 0; step < unsorted.Count; step++)
                {
                    // if a required condiment, then we need to sort from the  condiment 
                    // from the last required condiment to this one
                    if (unsorted[step].MenuItem.RequiredCondiment)
                    {
                        // The run between the previous required condiment and this one is sorted
                        // on a copy from GetRange, so the input list keeps its order.
                        List<MiSortedDetail> subSort = unsorted.GetRange(firstUnsorted, step - firstUnsorted);
                        subSort.Sort(sorter);
                        subSort.Add(unsorted[step]);

                        sorted.AddRange(subSort);

                        firstUnsorted = step + 1;
                    }
                }

                // Condiments after the last required one form the trailing run and are sorted as
                // well.
                if (step > firstUnsorted)
                {
                    List<MiSortedDetail> subSort = unsorted.GetRange(firstUnsorted, step - firstUnsorted);
                    subSort.Sort(sorter);
                    sorted.AddRange(subSort);
                }
            }
            else
            {
                // Without required condiments, the input list itself is sorted in place and then
                // copied into the result.
                unsorted.Sort(sorter);
                sorted.AddRange(unsorted);
            }

            return sorted;
        }

        /// <summary>
        /// Sorts one row's condiments and then their nested condiments, but only when the item's
        /// first detail has SortCndmntsByPg set; with that flag off, nested levels are not reached
        /// either.
        /// </summary>
        private void SortCondiments(MiSortedDetail mi, IComparer<MiSortedDetail> sorter)
        {
            if ((mi.DetailList[0] as DbMenuItemDetail).SortCndmntsByPg == false)
            {
                return;
            }

            // if fill flow is an option we should sort allowed condiments and then
            // append ones like extra or no

            if (mSortAllowedCondimentsOnly)
            {

                // In allowed-only mode, the condiment list is replaced by the result of
                // SortAllowedCondiments before the recursion.
                if (mi.Condiments.Count > 1)
                {
                    mi.Condiments = SortAllowedCondiments(mi.Condiments, sorter);
                }
                if (mi.Condiments.Count > 0)
                {
                    foreach (MiSortedDetail con in mi.Condiments)
                    {
                        SortCondiments(con, sorter);
                    }
                }
            }
            else
            {
                // Outside allowed-only mode, sorting happens only when the sorter is a
                // CondimentSorting.
                if (sorter is CondimentSorting) // Should let KDS/Guest check see the condiment printgroup order, if set by user. 
                {
                    if (mi.Condiments.Count > 1)
                    {
                        mi.Condiments.Sort(sorter);
                    }
                    if (mi.Condiments.Count > 0)
                    {
                        foreach (MiSortedDetail con in mi.Condiments)
                        {
                            SortCondiments(con, sorter);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes coupons that an active automatic discount belongs to, and moves the rest to the
        /// front of the list in their original order.
        /// </summary>
        private void MoveDiscountCouponsToTop()
        {
            int nextTopIndex = 0;

            // Do not move the automatic discounts to top if seat filtering is active.
            if (this.mParameters.SeatFilteringActive)
            {
                // While seat filtering is active, index 0 is left in place, and coupons before
                // nextTopIndex are not moved; e.g. [F, A, C1, B, C2] becomes [F, C1, C2, A, B].
                nextTopIndex = 1;
            }
            // The query is lazy, so IsCouponUsed reads the check's active discounts again for each
            // coupon it tests.
            var autoDiscounts = this.guestCheck.Detail.GetActiveDiscountList().Where(d => d.AutoDiscount);

            for (int i = 0; i < List.Count; i++)
            {
                DscSortedDetail discount = List[i] as DscSortedDetail;
                if (discount != null && discount.DetailItem.DiscountCoupon && i >= nextTopIndex)
                {
                    if (this.IsCouponUsed(discount.DetailItem.DetailLink, autoDiscounts))
                    {
                        // After RemoveAt, the next row slides into index i, so the counter steps
                        // back to visit it.
                        this.List.RemoveAt(i);
                        // Removed item at i, and all items move down 1 place,
                        // so i needs to be reduced by 1 to visit the next item after the removed one.
                        // After removing the item, the automatics may be at top of list, this may cause
                        // an automatic to be moved 1 spot lower on the list than where it was. I think
                        // this is ok because the screen has always taken the nextTopIndex into account for
                        // scrolling to top, so automatics will always be scrolled off the top of the display.
                        i--;
                    }
                    else
                    {
                        // Inserting at nextTopIndex, which is never after i, shifts the rows in
                        // between down by one, so index i now holds a row that was already visited
                        // and nothing is skipped.
                        var temp = List[i];
                        List.RemoveAt(i);
                        // Remove causes other items to shift up 1 step in the list.
                        // nextTopIndex is incremented so the order of coupons stays the same.
                        this.List.Insert(nextTopIndex++, temp);
                    }
                }
            }
        }

        /// <summary>
        /// A coupon counts as used when some automatic discount's OwnerDetailLink equals the
        /// coupon's DetailLink.
        /// </summary>
        private bool IsCouponUsed(int couponDetailLink, IEnumerable<CheckDetailItem> automaticDiscountList)
        {
            foreach (var autoDiscount in automaticDiscountList)
            {
                if (autoDiscount.OwnerDetailLink == couponDetailLink)
                {
                    // Found one
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves each item discount into the menu item it is allocated to; when a move succeeds,
        /// the discount row has left List, so the index steps back to visit the row that took its
        /// place.
        /// </summary>
        private void AssociateDiscounts()
        {
            for (int i = 0; i < List.Count; i++)
            {
                if (List[i] is DscSortedDetail)
                {
                    DscSortedDetail discount = List[i] as DscSortedDetail;
                    if (discount.DetailItem.ItemDsc && this.AssociateDiscount(i, discount, discount.DetailItem as DbDiscountDetail))
                    {
                        --i;
                    }
                }
            }

            // In discount debug mode, earlier debug references are removed from the check before
            // new allocation output is made, so entries do not pile up across calls.
            if (this.mParameters.DiscountDebugMode > 0)
            {
                this.guestCheck.Detail.RemoveDebugDiscountData();
                this.ShowDiscountAllocations();
            }
        }

        /// <summary>
        /// Shows each allocation of every discount row still in List against the menu item row it
        /// belongs to.
        /// </summary>
        private void ShowDiscountAllocations()
        {
            foreach (SortedDetailBase item in this.List)
            {
                if (item is DscSortedDetail)
                {
                    foreach (DiscountAllocation alloc in (item.DetailItem as DbDiscountDetail).DiscAllocations)
                    {
                        this.ShowDiscountAllocation(alloc);
                    }
                }
            }
        }

        /// <summary>
        /// Searches top-level menu rows and their direct condiments for the allocation's DetailLink
        /// and handles only the first match.
        /// </summary>
        private void ShowDiscountAllocation(DiscountAllocation alloc)
        {
            foreach (SortedDetailBase item in this.List)
            {
                if (item is MiSortedDetail)
                {
                    if (item.DetailItem.DetailLink == alloc.MenuItemDetailLink)
                    {
                        ShowDiscountAllocation(item as MiSortedDetail, alloc);
                        return;
                    }

                    foreach (MiSortedDetail condiment in (item as MiSortedDetail).Condiments)
                    {
                        if (condiment.MenuItem.DetailLink == alloc.MenuItemDetailLink)
                        {
                            ShowDiscountAllocation(condiment, alloc);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mode 1 adds a debug reference line to the check under the item; higher modes replace the
        /// item's formatted amount with its total minus the allocation.
        /// </summary>
        private void ShowDiscountAllocation(MiSortedDetail mi, DiscountAllocation alloc)
        {
            if (GuestCheck.DiscountDebugMode == 1)
            {
                this.guestCheck.CreateAndAddNewReference(mi.MenuItem, "Disc Allocation   -" + this.CurrencyToString(alloc.Total),
                    DbReferenceDetail.RefSubType.REF_TD_DSC_DEBUG);
            }
            else if (GuestCheck.DiscountDebugMode > 1)
            {
                mi.FormattedAmount = this.CurrencyToString(mi.MenuItem.Total - alloc.Total);
            }
        }

        //  This will attempt to locate the menu item that the discount is 
        //  associated with and add it to it.  It returns false if there was a 
        //  problem locating or adding the discount.
        private bool AssociateDiscount(int discountIndex, DscSortedDetail sortedDiscount, DbDiscountDetail discountDtl)
        {
            // Attaches the discount to the row of the menu item named by its first allocation
            // only, blanks a count of plus or minus one or zero, disables consolidation on that
            // row and removes the discount from List at discountIndex; returns false when there is
            // no allocation or no matching top-level row.
            if (sortedDiscount == null || discountDtl == null)
            {
                return false;
            }

            if (discountDtl.DiscAllocations.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < List.Count; i++)
            {
                if (List[i] is MiSortedDetail)
                {
                    MiSortedDetail mi = List[i] as MiSortedDetail;
                    // Only top-level menu rows are searched, so a discount allocated to a
                    // condiment or combo side stays as a row of its own.
                    if (mi.MenuItem.DetailLink == discountDtl.DiscAllocations[0].MenuItemDetailLink)
                    {
                        if (Math.Abs(sortedDiscount.Count) <= 1)
                        {
                            sortedDiscount.FormattedCount = string.Empty;
                        }

                        mi.Discounts.Add(sortedDiscount);
                        mi.NoConsolidation = true;
                        // The removal uses the caller's index, which must still point at this
                        // discount; AssociateDiscounts passes its loop index for that.
                        List.RemoveAt(discountIndex);

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// For each combo parent that rolls up its price, adds every nonzero combo side total,
        /// flattened across levels, to the parent and clears the direct side rows' prices; e.g. a
        /// parent of 5.00 with sides of 1.00 and 0.00 shows 6.00.
        /// </summary>
        private void RollupComboMealPrices()
        {
            foreach (SortedDetailBase sortedDtl in this.List)
            {
                if (sortedDtl is MiSortedDetail)
                {
                    MiSortedDetail comboParent = sortedDtl as MiSortedDetail;
                    DbMenuItemDetail detail = sortedDtl.DetailItem as DbMenuItemDetail;

                    if (detail != null && detail.IsComboMealParent && detail.ComboMealPriceRollup)
                    {
                        foreach (DbMenuItemDetail item in comboParent.GetFlattenedComboSidesList())
                        {
                            bool updatedPrice = false;
                            if (item.Total != 0.0m)
                            {
                                updatedPrice = true;
                                comboParent.Amount += item.Total;
                            }

                            // Side prices are cleared only once some side had a nonzero total, so
                            // a combo with only free sides keeps its rows unchanged.
                            if (updatedPrice)
                            {
                                comboParent.FormattedAmount = comboParent.Amount == 0.0m ? string.Empty : this.CurrencyToString(comboParent.Amount);
                                this.ClearComboSidePrices(comboParent);
                            }
                        }
                    }
                }
            }
        }

        private void ClearComboSidePrices(MiSortedDetail comboParent)
        {
            foreach (MiSortedDetail item in comboParent.ComboSides)
            {
                item.Amount = 0.0m;
                item.FormattedAmount = string.Empty;
            }
        }

        /// <summary>
        /// Formats with the base currency decimals and number format given to Sort.
        /// </summary>
        private string CurrencyToString(decimal data)
        {
            return MathUtils.CurrencyToString(data, this.mBaseCurrencyDp, this.mNumFmtInfo);
        }

        /// <summary>
        /// Decoration rows are made only for EDevice.None, and a seat key already in
        /// mDecorationsAdded is not added again.
        /// </summary>
        private void AddSeatDecoration(int seat)
        {
            if (this.mParameters.Device == EDevice.None && !this.mDecorationsAdded.Contains(seat))
            {
                DecorationSortedDetail detail = this.GetSeatDecoration(seat);
                List.Add(detail);
                this.mDecorationsAdded.Add(seat);
            }
        }

        private void AddCourseDecoration(int lastCourseNum)
        {
            if (this.mParameters.Device == EDevice.None && !this.mDecorationsAdded.Contains(lastCourseNum))
            {
                DecorationSortedDetail detail = this.GetCourseDecoration(lastCourseNum);
                List.Add(detail);
                this.mDecorationsAdded.Add(lastCourseNum);
            }
        }

        private void AddMajorGroupDecoration(int majorGroup)
        {
            if (this.mParameters.Device == EDevice.None && !this.mDecorationsAdded.Contains(majorGroup))
            {
                DecorationSortedDetail detail = this.GetMajorGroupDecoration(majorGroup);
                List.Add(detail);
                this.mDecorationsAdded.Add(majorGroup);
            }
        }

        private void AddFamilyGroupDecoration(int familyGroup)
        {
            if (this.mParameters.Device == EDevice.None && !this.mDecorationsAdded.Contains(familyGroup))
            {
                DecorationSortedDetail detail = this.GetFamilyGroupDecoration(familyGroup);
                List.Add(detail);
                this.mDecorationsAdded.Add(familyGroup);
            }
        }

        /// <summary>
        /// Builds a seat header; the current seat gets the "&lt;&lt;&lt;" and "&gt;&gt;&gt;" end
        /// caps, other seats or hidden decorators get blanks, and a current seat that is also the
        /// next available one uses the next-available-seat text.
        /// </summary>
        private DecorationSortedDetail GetSeatDecoration(int seatNum)
        {
            DecorationSortedDetail detail = new DecorationSortedDetail(DecorationType.Seat, seatNum, this.mNumFmtInfo);
            detail.DetailItem = new CheckDetailItem();

            const string leftEndCap = "<<<";
            const string rightEndCap = ">>>";
            string left = leftEndCap;
            string right = rightEndCap;

            ESortedDetailFormattingIds headerID = ESortedDetailFormattingIds.SEAT_NUMBER; 
            if (this.mParameters.HideDecorators || this.guestCheck.Seat != seatNum)
            {
                left = right = "   ";
            }
            else if (this.guestCheck.GetNextAvailableSeat() == seatNum)
            {
                headerID = ESortedDetailFormattingIds.NEXT_AVAILABLE_SEAT_NUMBER;
            }

            // The format arguments are the left cap, the decoration key and the right cap, read
            // from the row while it is built.
            detail.Name = new TranslatableFormatter(new TransTextString(headerID, PosCoreTransText.Text),
                new object[] { left, detail.DecorationKey, right });
            detail.DecorationKey = seatNum;
            detail.Seat = seatNum;
            return detail;
        }

        /// <summary>
        /// Uses the configured major group name when the number is in the loaded dictionary, else
        /// the generic major group text.
        /// </summary>
        private DecorationSortedDetail GetMajorGroupDecoration(int MajGrpNumber)
        {
            DecorationSortedDetail detail = new DecorationSortedDetail(DecorationType.MajorGroup, MajGrpNumber, this.mNumFmtInfo);
            detail.DetailItem = new CheckDetailItem();

            if (this.mMajorGroups.ContainsKey(MajGrpNumber))
            {
                detail.Name = this.mMajorGroups[MajGrpNumber].Name;
            }
            else
            {
                detail.Name = new TransTextString(ESortedDetailFormattingIds.MAJOR_GROUP, PosCoreTransText.Text);
            }

            detail.DecorationKey = MajGrpNumber;
            detail.MajorGroup = MajGrpNumber;
            return detail;
        }

        /// <summary>
        /// Uses the configured family group name when the number is in the loaded dictionary, else
        /// the generic family group text.
        /// </summary>
        private DecorationSortedDetail GetFamilyGroupDecoration(int FamGrpNumber)
        {
            DecorationSortedDetail detail = new DecorationSortedDetail(DecorationType.FamilyGroup, FamGrpNumber, this.mNumFmtInfo);
            detail.DetailItem = new CheckDetailItem();

            if (this.mFamilyGroups.ContainsKey(FamGrpNumber))
            {
                detail.Name = this.mFamilyGroups[FamGrpNumber].Name;
            }
            else
            {
                detail.Name = new TransTextString(ESortedDetailFormattingIds.FAMILY_GROUP, PosCoreTransText.Text);
            }

            detail.DecorationKey = FamGrpNumber;
            detail.FamilyGroup = FamGrpNumber;
            return detail;
        }

        /// <summary>
        /// Without a datastore, or for a course number that is not loaded, the generic dining
        /// course text is used instead of the course's name.
        /// </summary>
        private DecorationSortedDetail GetCourseDecoration(int lastCourseNum)
        {
            DecorationSortedDetail detail = new DecorationSortedDetail(DecorationType.Course, lastCourseNum, this.mNumFmtInfo);
            detail.DetailItem = new CheckDetailItem();

            if (this.mDS == null)
            {
                detail.Name = new TransTextString(ESortedDetailFormattingIds.DINING_COURSE, PosCoreTransText.Text);
            }
            else
            {
                if (this.mDiningCourses.ContainsKey(lastCourseNum))
                {
                    detail.Name = this.mDiningCourses[lastCourseNum].Name;
                }
                else
                {
                    detail.Name = new TransTextString(ESortedDetailFormattingIds.DINING_COURSE, PosCoreTransText.Text);
                }
            }

            detail.DecorationKey = lastCourseNum;
            detail.KdsCourseNum = lastCourseNum;

            return detail;
        }

        /// <summary>
        /// Decoration rows compare as greater than any other row, and two decorations compare by
        /// key; e.g. keys 3 and 1 give 2, so the key 1 header comes first, and equal keys or two
        /// non-decoration rows give 0.
        /// </summary>
        internal static int CompareDecorationDetail(SortedDetailBase lhs, SortedDetailBase rhs)
        {
            if (lhs is DecorationSortedDetail && !(rhs is DecorationSortedDetail))
            {
                return 1;
            }

            if (!(lhs is DecorationSortedDetail) && rhs is DecorationSortedDetail)
            {
                return -1;
            }

            if (lhs is DecorationSortedDetail && rhs is DecorationSortedDetail)
            {
                int result = lhs.DecorationKey - rhs.DecorationKey;
                if (result != 0)
                {
                    return result;
                }
            }

            return 0;
        }

        /// <summary>
        /// Only menu item, decoration, tender, discount and service charge rows take part in seat
        /// comparisons.
        /// </summary>
        private static bool CanCompareSeatOrCourseDetail(SortedDetailBase sdtl)
        {
            return (sdtl is MiSortedDetail || sdtl is DecorationSortedDetail || sdtl is TenderSortedDetail || sdtl is DscSortedDetail ||
                    sdtl is SvcChgSortedDetail);
        }

        /// <summary>
        /// Gives the seat difference and true when both rows are of comparable types; otherwise the
        /// result is 0 and false, so the caller must fall back to another rule.
        /// </summary>
        internal static bool TryCompareSeat(SortedDetailBase lhs, SortedDetailBase rhs, out int result)
        {
            bool retVal = false;
            result = 0;

            if (CanCompareSeatOrCourseDetail(lhs) && CanCompareSeatOrCourseDetail(rhs))
            {
                result = lhs.Seat - rhs.Seat;
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Gives the print group difference when both rows are menu items, and false with 0 when
        /// either is null.
        /// </summary>
        internal static bool TryComparePrintGroup(MiSortedDetail lhs, MiSortedDetail rhs, out int result)
        {
            bool retVal = false;
            result = 0;

            if (lhs != null && rhs != null)
            {
                result = lhs.PrintGroup - rhs.PrintGroup;
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// The seat filter indicator is shown only for EDevice.None, as with the other decoration
        /// rows.
        /// </summary>
        private void AddSeatFilteringIndicatorText()
        {
            if (this.mParameters.Device == EDevice.None)
            {
                DecorationSortedDetail detail = this.GetFilteringTextIndicator();
                List.Add(detail);
            }
        }

        /// <summary>
        /// Shows which seats are in the filter, using the SeatsInFilter value from the parameters
        /// as the format argument.
        /// </summary>
        private DecorationSortedDetail GetFilteringTextIndicator()
        {
            DecorationSortedDetail detail = new DecorationSortedDetail(DecorationType.SeatFiltering, 0, this.mNumFmtInfo);

            detail.DetailItem = new CheckDetailItem();
            detail.Name = new TranslatableFormatter(new TransTextString(ESortedDetailFormattingIds.SHOWING_SEAT_FILTER,
                PosCoreTransText.Text), new object[] { this.mParameters.SeatsInFilter });

            // The FilteringText type sort order gives this row its own place when rows are ordered
            // by detail type.
            detail.DetailTypeSortOrder = SortedDetailBase.TypeSortOrder.FilteringText;

            return detail;
        }
    }
}
