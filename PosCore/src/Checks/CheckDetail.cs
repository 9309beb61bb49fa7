/*
 * Keeps the ordered list of top-level lines on a guest check and hands out detail links and combo
 * meal numbers from two counters. Condiments, combo sides, fees, references and extensibility data
 * hang off their parents in the parents' own lists. Adding, copying, replacing and removing lines
 * stamp each new line with round, employee, seat and revenue-center state from the GuestCheck,
 * then raise ParentDetailChangedEvent and call the CheckDetailChanged delegate.
 * InitializeNextItemIdAndComboMealNum is run once a check's lines are present, so new links and
 * meal numbers continue past those already there. Many read methods see only lines whose seat is
 * in SeatFilter, while the IgnoringSeatFilter variants and the link lookups scan the whole list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Elmetor.PosCore.DataStore.DbRecords;
using SimphonyUtilities.Tracking.ApplicationProfiler;

namespace Elmetor.PosCore.Checks
{
    /// <summary>
    /// Binary serialization takes every field, including the CheckDetailChanged delegate and the
    /// ParentDetailChangedEvent backing field, so the targets of any attached handlers must be
    /// serializable as well.
    /// </summary>
    [Serializable]
    public class CheckDetail
    {
        #region Fields

        /// <summary>
        /// Matches the value List.IndexOf returns when nothing is found; ReplaceParentItem,
        /// ReplaceCondiment and InsertCondiment compare their IndexOf results with it.
        /// </summary>
        private const int BAD_INDEX = -1;
        /// <summary>
        /// Returned in place of a detail link by the add, insert and replace methods when the
        /// parent isn't reachable on the check or an argument is null.
        /// </summary>
        private const int BAD_DETAIL_LINK = -1;

        /// <summary>
        /// Top-level lines in display order. Children attached through AddCondiment, AddComboSide,
        /// AddFee, AddReference and AddExtensibility with a parent go into that parent's own lists,
        /// not here.
        /// </summary>
        private List<Elmetor.PosCore.DataStore.DbRecords.CheckDetailItem> m_DetailList = new List<CheckDetailItem>();

        /// <summary>
        /// Next detail link to hand out. It starts at 1 so link 0 is never issued, which matches
        /// GetItemFromDetailLink treating links of 0 or less as not found. InitializeNextItemId
        /// resets it.
        /// </summary>
        private int ItemId = 1;
        /// <summary>
        /// Next combo meal number; InitializeNextMealNum resets it to one past the highest combo
        /// parent number it finds.
        /// </summary>
        private short m_NextMealNumber = 1;

        /// <summary>
        /// Seats whose lines the filtered read methods return. It is public and mutable, so callers
        /// narrow it and ClearSeatFilter restores the default. Each membership test is a
        /// List.Contains, a linear scan.
        /// </summary>
        public List<int> SeatFilter = new List<int>();

        /// <summary>
        /// A public delegate field rather than an event, so any holder can replace or invoke it.
        /// OnCheckDetailChanged calls it after changes to the line list.
        /// </summary>
        public CheckDetailChangedHandler CheckDetailChanged;

        #endregion Fields

        #region Methods

        #region Constructors

        public CheckDetail()
        {
            // Starts with every default seat visible, so the filtered lists of a new check show
            // all its lines.
            this.ClearSeatFilter();
        }

        #endregion Constructors

        /// <summary>
        /// Rebuilds the filter in place rather than assigning a new list, so code holding a
        /// reference to SeatFilter sees the reset.
        /// </summary>
        internal void ClearSeatFilter()
        {
            this.SeatFilter.Clear();
            // The bound is inclusive: seats 0 through 64, 65 entries. A line whose Seat lies
            // outside that range stays hidden from every filtered list even after a clear.
            for(int i = 0 ; i <= 64 ; i++)
            {
                this.SeatFilter.Add(i);
            }
        }

        public void OnCheckDetailChanged()
        {
            // Nothing happens when no handler is attached. The profiler scope opens before the
            // handler runs and is disposed after it returns, so the handler's work falls inside
            // it.
            if (this.CheckDetailChanged != null)
            {
                using (new ApplicationProfilerEvent("CheckDetailChanged", ""))
                {
                    this.CheckDetailChanged();
                }
            }
        }

        public void Sort()
        {
            // Orders only the top-level list, with CheckDetailItem's default comparer; children
            // aren't reordered and no change notification is raised.
            this.m_DetailList.Sort();
        }

        /// <summary>
        /// The private add and remove helpers pair each list change with one CheckDetailChanged
        /// call. They don't raise ParentDetailChangedEvent, which their callers raise themselves
        /// where needed.
        /// </summary>
        private void Add(CheckDetailItem item)
        {
            this.m_DetailList.Add(item);
            OnCheckDetailChanged();
        }

        private bool Remove(CheckDetailItem item)
        {
            // Remove returns false when the item isn't in the list, but the change callback still
            // fires.
            bool removed = this.m_DetailList.Remove(item);
            OnCheckDetailChanged();
            return removed;
        }

        private void RemoveAll(Predicate<CheckDetailItem> match)
        {
            // One callback covers the whole batch, however many lines matched, including none.
            this.m_DetailList.RemoveAll(match);
            OnCheckDetailChanged();
        }

        private void RemoveAt(int index)
        {
            this.m_DetailList.RemoveAt(index);
            // RemoveAt throws for an index outside the list, before any callback runs.
            OnCheckDetailChanged();
        }

        public int Count
        {
            get
            {
                return this.m_DetailList.Count;
            }
        }

        /// <summary>
        /// Returns the live list itself, so code that edits it directly skips both change
        /// notifications and any seat filtering.
        /// </summary>
        public List<DataStore.DbRecords.CheckDetailItem> Items
        {
            get
            {
                return this.m_DetailList;
            }
        }

        public int NextItemId()
        {
            // Post-increment: returns the current value, then advances. With ItemId at 5, the
            // caller gets 5 and the next call gets 6.
            return this.ItemId++;
        }

        public short NextMealNum()
        {
            // Same post-increment pattern on a short: a counter at 3 yields 3 and moves to 4.
            return this.m_NextMealNumber++;
        }

        public void InitializeNextItemIdAndComboMealNum()
        {
            // Order: link counter, meal counter, then the allocation fixup, which re-points each
            // discount allocation at the menu item object now on the check that holds its link.
            InitializeNextItemId();
            InitializeNextMealNum();
            FixupDiscountAllocations();
        }

        private void InitializeNextItemId()
        {
            // Starting at 0 gives ItemId 1 for a check with no lines.
            int maxDetailLink = 0;

            // Every item on the check counts toward the maximum, whatever the SeatFilter, so a
            // new link never repeats one held on a hidden seat.
            foreach (CheckDetailItem parent in GetParentListIgnoringSeatFilter())
            {
                // The parent's own link counts, then every link in its flattened children.
                // Example: parents with links 3 and 7, and a child with link 9 under 7, give
                // ItemId 10.
                maxDetailLink = Math.Max(maxDetailLink, parent.DetailLink);
                foreach (CheckDetailItem item in parent.GetFlattenedList())
                {
                    if (item.DetailLink > maxDetailLink)
                    {
                        maxDetailLink = item.DetailLink;
                    }
                }
            }

            this.ItemId = maxDetailLink + 1;
        }

        private void FixupDiscountAllocations()
        {
            // Only discounts on seats in SeatFilter are visited, since GetDiscountList is
            // filtered. The cast holds because GetDiscountList yields only DbDiscountDetail lines.
            foreach (CheckDetailItem discount in GetDiscountList())
            {
                foreach (DataStore.DbRecords.DiscountAllocation alloc in ((DataStore.DbRecords.DbDiscountDetail)discount).DiscAllocations)
                {
                    // The link is saved first because the next line replaces MenuItemDetail and
                    // may set it to null.
                    int linkNum = alloc.MenuItemDetail.DetailLink;
                    // The lookup spans the whole check, whatever the seat. A line of another type
                    // with that link becomes null through the as-cast.
                    alloc.MenuItemDetail = GetItemFromDetailLink(alloc.MenuItemDetail.DetailLink) as DataStore.DbRecords.DbMenuItemDetail;
                    if (alloc.MenuItemDetail == null)
                    {
                        // When no menu item holds the link, the allocation gets an empty
                        // DbMenuItemDetail carrying only the old link, so MenuItemDetail stays
                        // non-null and still reports the link.
                        alloc.MenuItemDetail = new DataStore.DbRecords.DbMenuItemDetail();
                        alloc.MenuItemDetail.DetailLink = linkNum;
                    }
                }
            }
        }

        private void InitializeNextMealNum()
        {
            short maxComboMealNum = 0;

            // Unlike the link scan, GetMenuItemList is seat-filtered and top-level only, so only
            // combo parents on visible seats count.
            foreach (DataStore.DbRecords.DbMenuItemDetail menuItem in GetMenuItemList())
            {
                if (menuItem.IsComboMealParent)
                {
                    maxComboMealNum = Math.Max(menuItem.ComboMealNumber, maxComboMealNum);
                }
            }

            // Example: combo parents numbered 2 and 4 give 5; with no combo parent the counter
            // restarts at 1.
            m_NextMealNumber = (short)(maxComboMealNum + 1);
        }

        public bool HasItemRequiringReprocessing()
        {
            // A seat-filtered walk over every top-level line and its flattened children; it stops
            // at the first line that needs reprocessing.
            foreach (CheckDetailItem item in GetFlattenedList())
            {
                if (item.Reprocess)
                {
                    return true;
                }
            }

            return false;
        }


        public CheckDetailItem AddNewParentItem(CheckDetailItem newItem, DataStore.DbRecords.GuestCheck guestcheck, bool keepDetailLink)
        {
            // State is stamped before the link and before AddParentItem, so the item is complete
            // when the add events are raised.
            AssignGuestCheckState(newItem, guestcheck);

            // When keepDetailLink is true, the item keeps the link it already has and the counter
            // is not advanced.
            if (!keepDetailLink)
            {
                newItem.DetailLink = NextItemId();
            }

            // Clearing Parent makes the item top-level, which GetParentList and the other parent
            // lists test for.
            newItem.Parent = null;
            return AddParentItem(newItem);
        }

        public void InsertNewParentItem(CheckDetailItem oldItem, CheckDetailItem newItem, bool before)
        {
            // Always issues a fresh link. Unlike AddNewParentItem, this assigns no guest check
            // state.
            newItem.DetailLink = NextItemId();
            InsertParentItem(oldItem, newItem, before);
        }

        public void InsertParentItem(CheckDetailItem oldItem, CheckDetailItem newItem, bool before)
        {
            // When inserting after, the last element is not examined. If oldItem is last, the
            // fall-through append puts the new item in the same place. Example: with three lines
            // and before false, localCount is 2, so indices 0 and 1 are checked and AddParentItem
            // then appends.
            int localCount = before ? this.m_DetailList.Count : this.m_DetailList.Count - 1;

            for (int i = 0; i < localCount; i++)
            {
                // Matches by detail link, not by reference, and stops at the first match.
                if (this.m_DetailList[i].DetailLink == oldItem.DetailLink)
                {
                    int insertIndex = before ? i : (i + 1);
                    // A direct insert raises neither CheckDetailChanged nor
                    // ParentDetailChangedEvent; only the append fallback does.
                    m_DetailList.Insert(insertIndex, newItem);
                    return;
                }
            }

            // When oldItem's link isn't found, the new item goes to the end.
            AddParentItem(newItem);
        }

        public CheckDetailItem MoveToCurrentRoundIfPreviousRoundItem(CheckDetailItem item, DataStore.DbRecords.GuestCheck guestCheck)
        {
            // Only previous-round items are split into a void and a new copy; current-round items
            // come back unchanged.
            if (item.PrevRnd)
            {
                return MoveToCurrentRound(item, guestCheck);
            }

            return item;
        }

        public CheckDetailItem MoveToCurrentRound(CheckDetailItem item, DataStore.DbRecords.GuestCheck guestCheck)
        {
            // The short form makes the first copy with void parameters, sets no system void flag,
            // doesn't treat the copy as previous round and voids the full quantity.
            DataStore.DbRecords.CopyItemParameters copyParameters = new Elmetor.PosCore.DataStore.DbRecords.CopyItemParameters();
            copyParameters.SetForVoid();
            return MoveToCurrentRound(item, guestCheck, copyParameters, false, false, 0);
        }

        public CheckDetailItem MoveToCurrentRound(CheckDetailItem item, DataStore.DbRecords.GuestCheck guestCheck, DataStore.DbRecords.CopyItemParameters copyParameters, bool setSystemVoidFlag, bool treatAsPreviousRound, int partialVoidQty)
        {
            // Marks the original, its combo sides and its condiments so that voiding any of them
            // needs the previous-round void privilege.
            item.VoidRequiresPreviousRoundVoidPrivilege = true;

            item.GetFlattenedListOfComboSidesAndCondiments().ToList().ForEach(child => child.VoidRequiresPreviousRoundVoidPrivilege = true);


            // The original gets VoidLink equal to its own link, and SetChildVoidLinks does the
            // same for its children, before any copy is taken from it.
            item.VoidLink = item.DetailLink;

            item.SetChildVoidLinks();

            // First copy: the void line, made with the void parameters and added to the end of the
            // check.
            CheckDetailItem newvoid = this.AddCopyOfParentItem(item, guestCheck, copyParameters);

            // Set after the copy, so these flags belong to the original line and are not part of
            // what the void copy was made from.
            item.SetVoidEditFlags();            

            // A value of 0 means the full quantity; any other value is applied to the void line
            // only.
            if (partialVoidQty != 0)
            {
                newvoid.SetActualVoidQty(partialVoidQty);
            }

            // The same parameters object is switched and reused, so the caller's copyParameters is
            // left in the copy-of-void state on return.
            copyParameters.SetForCopyOfVoid();

            // The second copy is taken from the void line, not from the original. Its void edit
            // flags are then cleared, and it is the current-round line returned to the caller.
            CheckDetailItem newitem = this.AddCopyOfParentItem(newvoid, guestCheck, copyParameters);

            newitem.ClearVoidEditFlags();

            newitem.TreatAsPreviousRound = treatAsPreviousRound;

            if (setSystemVoidFlag)
            {
                // Applied after both copies exist, so it affects only the void line, not the
                // returned item.
                newvoid.SetSystemVoidFlag(true);
            }

            return newitem;
        }

        public CheckDetailItem AddCopyOfParentItem(CheckDetailItem item, DataStore.DbRecords.GuestCheck guestCheck, DataStore.DbRecords.CopyItemParameters parameters)
        {
            // Dispatches to the typed overload by runtime type. The tests run in this order and
            // the first match wins. Any other type is not copied, and null is returned.
            if (item is DataStore.DbRecords.DbMenuItemDetail)
            {
                return AddCopyOfParentItem(item as DataStore.DbRecords.DbMenuItemDetail, guestCheck, parameters);
            }
            else if (item is DataStore.DbRecords.DbDiscountDetail)
            {
                return AddCopyOfParentItem(item as DataStore.DbRecords.DbDiscountDetail, guestCheck, parameters);
            }
            else if (item is DataStore.DbRecords.DbServiceChargeDetail)
            {
                return AddCopyOfParentItem(item as DataStore.DbRecords.DbServiceChargeDetail, guestCheck, parameters);
            }
            else if (item is DataStore.DbRecords.DbTenderMediaDetail)
            {
                return AddCopyOfParentItem(item as DataStore.DbRecords.DbTenderMediaDetail, guestCheck, parameters);
            }
            else if (item is DataStore.DbRecords.DbExtensibilityDataDetail)
            {
                return AddCopyOfParentItem(item as DataStore.DbRecords.DbExtensibilityDataDetail, guestCheck, parameters);
            }
            else if (item is DataStore.DbRecords.DbDepositDetail)
            {
                return AddCopyOfParentItem(item as DataStore.DbRecords.DbDepositDetail, guestCheck, parameters);
            }
            return null;
        }

        internal DataStore.DbRecords.DbMenuItemDetail AddCopyOfParentItem(DataStore.DbRecords.DbMenuItemDetail parentDetail, DataStore.DbRecords.GuestCheck guestcheck, DataStore.DbRecords.CopyItemParameters parameters)
        {
            // When keepDetailLink is true, the copy and its children reuse the source links and
            // meal number instead of drawing new ones.
            bool keepDetailLink = (parameters != null && parameters.KeepDetailLink);

            DataStore.DbRecords.DbMenuItemDetail newParentDetail = new DataStore.DbRecords.DbMenuItemDetail();

            // Copies the fields and adds the copy as a top-level line, then copies its references,
            // extensibility data, fees and original taxes.
            AddCopyOfParentPlusReferenceAndExtensibility(parentDetail, newParentDetail, guestcheck, parameters);

            // Runs after AddNewParentItem has settled the copy's own link.
            newParentDetail.UpdateDetailLinksAfterNewDetailLinkAssigned(parentDetail, keepDetailLink);

            if (parentDetail.IsComboMealParent)
            {
                // Keeping links also keeps the meal number; otherwise the copy starts a new combo
                // meal from the counter.
                newParentDetail.ComboMealNumber = (keepDetailLink ? parentDetail.ComboMealNumber : NextMealNum());
            }

            //NOTE: Copy condiments first.
            if (parameters.CopyCondiments)
            {
                AddCopyOfCondiments(parentDetail, guestcheck, parameters, newParentDetail);
            }

            // Each combo side is recreated and attached to the new parent. AddNewComboSide finds
            // that parent by link because it was already added to the check above.
            foreach (DataStore.DbRecords.DbMenuItemDetail comboSide in parentDetail.ComboSides)
            {
                DataStore.DbRecords.DbMenuItemDetail newComboSide = new DataStore.DbRecords.DbMenuItemDetail();
                newComboSide.CopyFrom(comboSide, parameters);

                // AddNewComboSide stamps the side and assigns its link before
                // UpdateDetailLinksAfterNewDetailLinkAssigned runs on the next step.
                AddNewComboSide(newParentDetail, newComboSide, guestcheck, keepDetailLink);

                newComboSide.UpdateDetailLinksAfterNewDetailLinkAssigned(comboSide, keepDetailLink);

                // Sides take the copy's meal number, so they stay grouped with the new combo
                // parent even when a fresh number was drawn.
                newComboSide.ComboMealNumber = newParentDetail.ComboMealNumber;

                // For sides and condiments, references and extensibility data are copied only with
                // IncludeExtraDetail; for the parent line they are always copied.
                if (parameters.IncludeExtraDetail)
                {
                    CopyReferenceAndExtensibilityEntries(comboSide, newComboSide, guestcheck, parameters);
                }

                CopyFees(comboSide, newComboSide, guestcheck, parameters);

                if (parameters.CopyCondiments)
                {
                    AddCopyOfCondiments(comboSide, guestcheck, parameters, newComboSide);
                }
            }
            return newParentDetail;
        }

        private void AddCopyOfCondiments(DataStore.DbRecords.DbMenuItemDetail parentDetail, DataStore.DbRecords.GuestCheck guestcheck, DataStore.DbRecords.CopyItemParameters parameters, DataStore.DbRecords.DbMenuItemDetail newParentDetail)
        {
            bool keepDetailLink = (parameters != null && parameters.KeepDetailLink);

            // Copies two levels: each condiment and the condiments directly under it. Condiments
            // nested below that second level are not visited.
            foreach (DataStore.DbRecords.DbMenuItemDetail condiment in parentDetail.Condiments)
            {
                DataStore.DbRecords.DbMenuItemDetail newCondiment = new DataStore.DbRecords.DbMenuItemDetail();
                newCondiment.CopyFrom(condiment, parameters);

                // Attaching comes before the link update, so the new condiment already holds its
                // own link and the new parent's link when the update runs.
                AddNewCondiment(newParentDetail, newCondiment, guestcheck, keepDetailLink);

                newCondiment.UpdateDetailLinksAfterNewDetailLinkAssigned(condiment, keepDetailLink);

                if (parameters.IncludeExtraDetail)
                {
                    CopyReferenceAndExtensibilityEntries(condiment, newCondiment, guestcheck, parameters);
                }

                CopyFees(condiment, newCondiment, guestcheck, parameters);

                foreach (DataStore.DbRecords.DbMenuItemDetail nestedCondiment in condiment.Condiments)
                {
                    DataStore.DbRecords.DbMenuItemDetail newNestedCondiment = new DataStore.DbRecords.DbMenuItemDetail();
                    newNestedCondiment.CopyFrom(nestedCondiment, parameters);

                    AddNewCondiment(newCondiment, newNestedCondiment, guestcheck, keepDetailLink);

                    newNestedCondiment.UpdateDetailLinksAfterNewDetailLinkAssigned(nestedCondiment, keepDetailLink);

                    if (parameters.IncludeExtraDetail)
                    {
                        CopyReferenceAndExtensibilityEntries(nestedCondiment, newNestedCondiment, guestcheck, parameters);
                    }

                    CopyFees(nestedCondiment, newNestedCondiment, guestcheck, parameters);
                }
            }
        }

        internal DataStore.DbRecords.DbDiscountDetail AddCopyOfParentItem(DataStore.DbRecords.DbDiscountDetail parentDetail, DataStore.DbRecords.GuestCheck guestcheck, DataStore.DbRecords.CopyItemParameters parameters)
        {
            // The discount line is put on the check first, then its allocations are copied onto
            // it.
            DataStore.DbRecords.DbDiscountDetail newParentDetail = new DataStore.DbRecords.DbDiscountDetail();

            AddCopyOfParentPlusReferenceAndExtensibility(parentDetail, newParentDetail, guestcheck, parameters);

            // Each allocation is a new DiscountAllocation filled by CopyFrom; no menu item on the
            // check is looked up here, unlike in FixupDiscountAllocations.
            foreach (DataStore.DbRecords.DiscountAllocation alloc in parentDetail.DiscAllocations)
            {
                DataStore.DbRecords.DiscountAllocation newAlloc = new DataStore.DbRecords.DiscountAllocation();
                newAlloc.CopyFrom(alloc, parameters);
                newParentDetail.DiscAllocations.Add(newAlloc);
            }

            return newParentDetail;
        }

        internal List<DataStore.DbRecords.DbDiscountDetail> GetSubtotalDiscountDetails(CheckDetailItem item)
        {
            List<DataStore.DbRecords.DbDiscountDetail> subtotalDiscounts = new List<DataStore.DbRecords.DbDiscountDetail>();

            // Only active discounts on visible seats are examined.
            foreach (DataStore.DbRecords.DbDiscountDetail dbDscDtl in GetActiveDiscountList())
            {
                // The query is lazy and is evaluated only when ItemDsc is false; FirstOrDefault
                // stops at the first allocation whose menu item link equals the item's link.
                var alloc = from al in dbDscDtl.DiscAllocations where (al.MenuItemDetailLink == item.DetailLink) select al;
                if (!dbDscDtl.ItemDsc && alloc.FirstOrDefault() != null)
                {
                    subtotalDiscounts.Add(dbDscDtl);
                }
            }
            return subtotalDiscounts;
        }

        internal IEnumerable<DataStore.DbRecords.DbDiscountDetail> GetManualSubtotalDiscountList()
        {
            foreach (DataStore.DbRecords.DbDiscountDetail dbDscDtl in GetDiscountList())
            {
                if (!dbDscDtl.ItemDsc && !dbDscDtl.AutoDiscount)
                {
                    yield return dbDscDtl;
                }
            }
        }

        internal DataStore.DbRecords.DbDiscountDetail GetSubtotalDiscount(DataStore.DbRecords.DbDiscountDetail item)
        {
            DataStore.DbRecords.DbDiscountDetail returnVal = null;
            // Matches by link only and returns the first active discount with the same link, or
            // null.
            foreach (DataStore.DbRecords.DbDiscountDetail dbDscDtl in GetActiveDiscountList())
            {
                if (dbDscDtl.DetailLink == item.DetailLink)
                {
                    return dbDscDtl;
                }
            }
            return returnVal;
        }


        internal bool HasManualSubtotalDiscount(CheckDetailItem item)
        {
            bool retval = false;

            // The manual subtotal list comes from GetDiscountList, which doesn't drop voided
            // lines, so voided manual discounts count here too.
            foreach (DataStore.DbRecords.DbDiscountDetail dbDscDtl in GetManualSubtotalDiscountList())
            {
                // True at the first manual subtotal discount that has an allocation for this
                // item's link.
                var alloc = dbDscDtl.DiscAllocations.Find(e => e.MenuItemDetailLink == item.DetailLink);

                if (alloc != null)
                {
                    retval = true;
                    break;
                }
            }

            return retval;
        }

        internal bool HasManualSubtotalDiscount(DataStore.DbRecords.DbDiscountDetail item)
        {
            bool retval = false;

            // The same test by link, applied to a discount line itself.
            foreach (DataStore.DbRecords.DbDiscountDetail dbDscDtl in GetManualSubtotalDiscountList())
            {
                if (dbDscDtl.DetailLink == item.DetailLink)
                {
                    retval = true;
                    break;
                }
            }

            return retval;
        }

        internal void CleanUpSplitCheckManualSubtotalDiscounts()
        {
            // Finds discounts a split check no longer needs. Every manual subtotal discount on a
            // visible seat goes on this list first and comes off again if it still allocates to a
            // menu item.
            List<DataStore.DbRecords.CheckDetailItem> discountBlackList = new List<DataStore.DbRecords.CheckDetailItem>();
            List<DataStore.DbRecords.DiscountAllocation> discountAllocationsToRemove = new List<DataStore.DbRecords.DiscountAllocation>();

            List<int> detailLinks = new List<int>();
            // Links of every menu item and of its combo sides and condiments on visible seats;
            // allocations pointing to any other link are dropped.
            foreach (DataStore.DbRecords.CheckDetailItem menuItem in GetFlattenedMenuItemList())
            {
                detailLinks.Add(menuItem.DetailLink);
            }

            foreach (DataStore.DbRecords.DbDiscountDetail dbDscDtl in GetManualSubtotalDiscountList())
            {               
                discountBlackList.Add(dbDscDtl);

                // With no menu items left, all allocations go at once.
                if (detailLinks.Count == 0)
                {
                    dbDscDtl.DiscAllocations.Clear();
                }

                // Removals are collected first because a List can't be changed while foreach walks
                // it.
                foreach (DataStore.DbRecords.DiscountAllocation discAllocation in dbDscDtl.DiscAllocations)
                {
                    var foundAlloc = detailLinks.Any(e => e == discAllocation.MenuItemDetailLink);
                    if (!foundAlloc)
                    {
                        discountAllocationsToRemove.Add(discAllocation);
                    }
                }

                dbDscDtl.DiscAllocations.RemoveAll(x => discountAllocationsToRemove.Contains(x));
                // Cleared so the next discount starts with an empty list.
                discountAllocationsToRemove.Clear();
            }

            // Keeps on the list only discounts left with no allocations. Example: discount A
            // allocates to links 4 and 8, and only 4 remains, so A keeps one allocation and stays.
            // Discount B allocated only to 8, ends with none and is removed.
            discountBlackList.RemoveAll(item => ((DataStore.DbRecords.DbDiscountDetail)item).DiscAllocations.Any());

            // Removes those discounts from the top-level list with one change callback; no
            // ParentDetailChangedEvent is raised.
            RemoveAll(e => discountBlackList.Contains(e));
        }

        internal DataStore.DbRecords.DbServiceChargeDetail AddCopyOfParentItem(DataStore.DbRecords.DbServiceChargeDetail parentDetail, DataStore.DbRecords.GuestCheck guestcheck, DataStore.DbRecords.CopyItemParameters parameters)
        {
            DataStore.DbRecords.DbServiceChargeDetail newParentDetail = new DataStore.DbRecords.DbServiceChargeDetail();

            AddCopyOfParentPlusReferenceAndExtensibility(parentDetail, newParentDetail, guestcheck, parameters);

            return newParentDetail;
        }

        internal DataStore.DbRecords.DbTenderMediaDetail AddCopyOfParentItem(DataStore.DbRecords.DbTenderMediaDetail parentDetail, DataStore.DbRecords.GuestCheck guestcheck, DataStore.DbRecords.CopyItemParameters parameters)
        {
            DataStore.DbRecords.DbTenderMediaDetail newParentDetail = new DataStore.DbRecords.DbTenderMediaDetail();

            AddCopyOfParentPlusReferenceAndExtensibility(parentDetail, newParentDetail, guestcheck, parameters);

            return newParentDetail;
        }

        internal DataStore.DbRecords.DbExtensibilityDataDetail AddCopyOfParentItem(DataStore.DbRecords.DbExtensibilityDataDetail parentDetail, DataStore.DbRecords.GuestCheck guestcheck, DataStore.DbRecords.CopyItemParameters parameters)
        {
            DataStore.DbRecords.DbExtensibilityDataDetail newParentDetail = new DataStore.DbRecords.DbExtensibilityDataDetail();

            AddCopyOfParentPlusReferenceAndExtensibility(parentDetail, newParentDetail, guestcheck, parameters);

            return newParentDetail;
        }

        internal DataStore.DbRecords.DbDepositDetail AddCopyOfParentItem(DataStore.DbRecords.DbDepositDetail parentDetail, DataStore.DbRecords.GuestCheck guestcheck, DataStore.DbRecords.CopyItemParameters parameters)
        {
            DataStore.DbRecords.DbDepositDetail newParentDetail = new DataStore.DbRecords.DbDepositDetail();

            AddCopyOfParentPlusReferenceAndExtensibility(parentDetail, newParentDetail, guestcheck, parameters);

            return newParentDetail;
        }

        private void AddCopyOfParentPlusReferenceAndExtensibility(CheckDetailItem parentDetail, CheckDetailItem newParentDetail, DataStore.DbRecords.GuestCheck guestcheck, DataStore.DbRecords.CopyItemParameters parameters)
        {
            // keepDetailLink is false when parameters is null.
            bool keepDetailLink = (parameters != null && parameters.KeepDetailLink);

            newParentDetail.CopyFrom(parentDetail, parameters);

            // Adding assigns the round, employee, seat and revenue center, and a new link unless
            // one is kept. The children added next then find this parent on the check by its link.
            AddNewParentItem(newParentDetail, guestcheck, keepDetailLink);

            CopyReferenceAndExtensibilityEntries(parentDetail, newParentDetail, guestcheck, parameters);

            CopyFees(parentDetail, newParentDetail, guestcheck, parameters);

            // The round is restored after AddNewParentItem, which had overwritten it with the
            // guest check's current round.
            if (parameters != null && parameters.KeepRoundInformation)
            {
                newParentDetail.RoundNumber = parentDetail.RoundNumber;
            }

            newParentDetail.CopyOriginalTaxes(parentDetail, parameters);
        }

        internal void CopyReferenceAndExtensibilityEntries(CheckDetailItem parentDetail, CheckDetailItem newParentDetail, DataStore.DbRecords.GuestCheck guestcheck, DataStore.DbRecords.CopyItemParameters parameters)
        {
            // Reference and extensibility lines found anywhere in the source's flattened list
            // without condiments are attached directly to newParentDetail, so a nested one becomes
            // a direct child of the copy. Other line types in that list are skipped.
            bool keepDetailLink = (parameters != null && parameters.KeepDetailLink);

            //do not condiment the extensibility and reference childrens.
            foreach (CheckDetailItem child in parentDetail.GetFlattenedListWithNoCondiments())
            {
                if (child is DataStore.DbRecords.DbReferenceDetail)
                {
                    DataStore.DbRecords.DbReferenceDetail newReference = new DataStore.DbRecords.DbReferenceDetail();
                    newReference.CopyFrom(child, parameters);
                    AddNewReference(newParentDetail, newReference, guestcheck, keepDetailLink);
                }
                else if (child is DataStore.DbRecords.DbExtensibilityDataDetail)
                {
                    DataStore.DbRecords.DbExtensibilityDataDetail newExtensibilityData = new DataStore.DbRecords.DbExtensibilityDataDetail();
                    newExtensibilityData.CopyFrom(child, parameters);
                    AddNewExtensibilityData(newParentDetail, newExtensibilityData, guestcheck, keepDetailLink);
                }
            }
        }

        internal void CopyFees(CheckDetailItem parentDetail, CheckDetailItem newParentDetail, DataStore.DbRecords.GuestCheck guestcheck, DataStore.DbRecords.CopyItemParameters parameters)
        {
            // Only menu items carry fees; any other pairing copies nothing.
            if (!(parentDetail is DataStore.DbRecords.DbMenuItemDetail) || !(newParentDetail is DataStore.DbRecords.DbMenuItemDetail)) return;

            if (!parameters.CopyFees) return;

            bool keepDetailLink = (parameters != null && parameters.KeepDetailLink);

            // Each fee is recreated and attached through AddNewFee, which needs the new parent
            // already reachable on the check.
            foreach (DataStore.DbRecords.DbServiceChargeDetail fee in (parentDetail as DataStore.DbRecords.DbMenuItemDetail).Fees)
            {
                DataStore.DbRecords.DbServiceChargeDetail newFee = new DataStore.DbRecords.DbServiceChargeDetail();
                newFee.CopyFrom(fee, parameters);
                AddNewFee(newParentDetail as DataStore.DbRecords.DbMenuItemDetail, newFee, guestcheck, keepDetailLink);
            }
        }

        public CheckDetailItem AddParentItem(CheckDetailItem item)
        {
            // Appends at the end, then raises CheckDetailChanged from Add and
            // ParentDetailChangedEvent with the Add action.
            this.Add(item);
            RaiseParentDetailChangedEvent(item, ParentDetailChangedEventArgs.ActionType.Add);
            return item;
        }

        public int AddNewReference(CheckDetailItem parent, DataStore.DbRecords.DbReferenceDetail reference, DataStore.DbRecords.GuestCheck guestcheck, bool keepDetailLink)
        {
            // The parent is looked up by its link. A parent not reachable on the check returns
            // BAD_DETAIL_LINK, and the reference is neither stamped nor given a link.
            if (!IsParentOnCheck(parent))
            {
                return BAD_DETAIL_LINK;
            }

            AssignGuestCheckState(reference, guestcheck);

            if (!keepDetailLink)
            {
                reference.DetailLink = NextItemId();
            }

            // Takes the parent's link and seat, so the reference follows its parent.
            reference.ParentDetailLink = parent.DetailLink;
            reference.Seat = parent.Seat;

            return AddReference(parent, reference);
        }

        public CheckDetailItem AddNewExtensibilityData(CheckDetailItem parent, DataStore.DbRecords.DbExtensibilityDataDetail ext, DataStore.DbRecords.GuestCheck guestcheck, bool keepDetailLink)
        {
            // There is no on-check test here. A null parent makes the data a top-level line
            // through AddExtensibility.
            AssignGuestCheckState(ext, guestcheck);

            if (!keepDetailLink)
            {
                ext.DetailLink = NextItemId();
            }

            return AddExtensibility(parent, ext);
        }

        public int AddReference(CheckDetailItem parent, DataStore.DbRecords.DbReferenceDetail reference)
        {
            reference.Parent = parent;

            // For a SkuEntry or BarcodeEntry parent, Parent is set and events are raised, but the
            // reference isn't put in ReferenceEntries. The method returns 0, not the reference's
            // link.
            if (!parent.SkuEntry && !parent.BarcodeEntry)
            {
                parent.ReferenceEntries.Add(reference);
            }

            // The event names the top-level parent, not the child that changed, so handlers get
            // the whole line group.
            RaiseParentDetailChangedEvent(parent.GetTopLevelParent(), ParentDetailChangedEventArgs.ActionType.Modify);

            OnCheckDetailChanged();

            return (0);
        }

        public CheckDetailItem AddExtensibility(CheckDetailItem parent, DataStore.DbRecords.DbExtensibilityDataDetail ext)
        {
            // With a parent, the data is attached and only ParentDetailChangedEvent is raised.
            // Without one, it becomes a top-level line through AddParentItem, which raises both
            // notifications.
            if (parent != null)
            {
                ext.Parent = parent;
                ext.ParentDetailLink = parent.DetailLink;
                ext.Seat = parent.Seat;
                parent.ExtensibilityData.Add(ext);

                RaiseParentDetailChangedEvent(parent.GetTopLevelParent(), ParentDetailChangedEventArgs.ActionType.Modify);

                return ext;
            }
            else
            {
                return AddParentItem(ext);
            }
        }

        public int AddNewFee(DataStore.DbRecords.DbMenuItemDetail parent, DataStore.DbRecords.DbServiceChargeDetail fee, DataStore.DbRecords.GuestCheck guestcheck, bool keepDetailLink)
        {
            // Fails with BAD_DETAIL_LINK when the menu item isn't reachable by link, before the
            // fee is stamped or numbered.
            if (!IsParentOnCheck(parent))
            {
                return BAD_DETAIL_LINK;
            }

            AssignGuestCheckState(fee, guestcheck);

            if (!keepDetailLink)
            {
                fee.DetailLink = NextItemId();
            }

            // On success, returns the fee's link.
            return AddFee(parent, fee);
        }

        public int AddFee(DataStore.DbRecords.DbMenuItemDetail parent, DataStore.DbRecords.DbServiceChargeDetail fee)
        {
            fee.Parent = parent;
            fee.ParentDetailLink = parent.DetailLink;
            fee.Seat = parent.Seat;
            parent.Fees.Add(fee);

            RaiseParentDetailChangedEvent(parent.GetTopLevelParent(), ParentDetailChangedEventArgs.ActionType.Modify);

            OnCheckDetailChanged();

            return fee.DetailLink;
        }

        public int AddNewCondiment(DataStore.DbRecords.DbMenuItemDetail parent, DataStore.DbRecords.DbMenuItemDetail condiment, DataStore.DbRecords.GuestCheck guestcheck, bool keepDetailLink)
        {
            // The parent must be reachable by link before the condiment is stamped or numbered.
            if (!IsParentOnCheck(parent))
            {
                return BAD_DETAIL_LINK;
            }

            AddCommon(parent, condiment, guestcheck, keepDetailLink);

            return AddCondiment(parent, condiment);
        }

        private void AddCommon(DataStore.DbRecords.DbMenuItemDetail parent, DataStore.DbRecords.DbMenuItemDetail child, DataStore.DbRecords.GuestCheck guestcheck, bool keepDetailLink)
        {
            // Shared stamping for condiments and combo sides: they take the parent's link, seat,
            // hold status and timed fire span, plus a new link unless one is kept.
            AssignGuestCheckState(child, guestcheck);

            child.ParentDetailLink = parent.DetailLink;
            child.Seat = parent.Seat;
            child.SetItemHoldStatus(parent.MiHold);
            child.TimedFireTimeSpan = parent.TimedFireTimeSpan;

            if (!keepDetailLink)
            {
                child.DetailLink = NextItemId();
            }
        }

        public int AddCondiment(DataStore.DbRecords.DbMenuItemDetail parent, DataStore.DbRecords.DbMenuItemDetail condiment)
        {
            // Hold status and timed fire span are set again here, so callers that use AddCondiment
            // directly, without AddCommon, still get the parent's values.
            condiment.Parent = parent;
            condiment.SetItemHoldStatus(parent.MiHold);
            condiment.TimedFireTimeSpan = parent.TimedFireTimeSpan;
            parent.Condiments.Add(condiment);

            RaiseParentDetailChangedEvent(parent.GetTopLevelParent(), ParentDetailChangedEventArgs.ActionType.Modify);

            OnCheckDetailChanged();

            // Returns the condiment's link as already set; AddCondiment assigns none.
            return (condiment.DetailLink);
        }

        public int AddNewComboSide(DataStore.DbRecords.DbMenuItemDetail parent, DataStore.DbRecords.DbMenuItemDetail comboSide, DataStore.DbRecords.GuestCheck guestcheck, bool keepDetailLink)
        {
            if (!IsParentOnCheck(parent))
            {
                return BAD_DETAIL_LINK;
            }

            AddCommon(parent, comboSide, guestcheck, keepDetailLink);

            return AddComboSide(parent, comboSide);
        }

        public int AddComboSide(DataStore.DbRecords.DbMenuItemDetail parent, DataStore.DbRecords.DbMenuItemDetail comboSide)
        {
            comboSide.Parent = parent;
            // Appended after any existing sides; the returned link is whatever the caller or
            // AddCommon assigned.
            parent.ComboSides.Add(comboSide);
            comboSide.SetItemHoldStatus(parent.MiHold);

            RaiseParentDetailChangedEvent(parent.GetTopLevelParent(), ParentDetailChangedEventArgs.ActionType.Modify);

            OnCheckDetailChanged();

            return (comboSide.DetailLink);
        }

        public int ReplaceComboSide(DataStore.DbRecords.DbMenuItemDetail parent, DataStore.DbRecords.DbMenuItemDetail newComboSide, DataStore.DbRecords.GuestCheck guestcheck)
        {
            // Stamps the new side and gives it a new link, but doesn't place it in
            // parent.ComboSides or raise events.
            newComboSide.Parent = parent;

            AddCommon(parent, newComboSide, guestcheck, false);

            return (newComboSide.DetailLink);
        }

        public int ReplaceParentItem(DataStore.DbRecords.DbMenuItemDetail oldParentItem, DataStore.DbRecords.DbMenuItemDetail newParentItem, bool keepChildren, DataStore.DbRecords.GuestCheck guestcheck)
        {
            // Both items must be non-null parent items; otherwise BAD_DETAIL_LINK is returned and
            // nothing changes.
            if (null == oldParentItem || null == newParentItem || !(oldParentItem.IsParentItem) || !(newParentItem.IsParentItem))
            {
                return BAD_DETAIL_LINK;
            }

            // IndexOf finds the old item by reference in the top-level list.
            int index = this.m_DetailList.IndexOf(oldParentItem);

            // When the old item isn't a top-level menu item entry, nothing changes, but its link
            // is still returned below.
            if (index != BAD_INDEX && this.m_DetailList[index] is DataStore.DbRecords.DbMenuItemDetail)
            {
                AssignGuestCheckState(newParentItem, guestcheck);

                // The new item takes over the old item's link, KDS link, parent, parent link and
                // seat, so lines that point at this link keep resolving to the slot.
                newParentItem.DetailLink = oldParentItem.DetailLink;
                newParentItem.KDSDetailLink = oldParentItem.KDSDetailLink;
                newParentItem.Parent = oldParentItem.Parent;
                newParentItem.ParentDetailLink = oldParentItem.ParentDetailLink;
                newParentItem.Seat = oldParentItem.Seat;
                // Only condiments carry over. keepChildren shares the old condiment list object
                // itself; otherwise the new item starts with none. The new item's own combo sides,
                // fees and references stay as they are.
                newParentItem.Condiments = new DataStore.DbRecords.DbCondimentList();
                if (keepChildren)
                {
                    newParentItem.Condiments = oldParentItem.Condiments;
                }

                // Re-parents every shared condiment; with keepChildren false the list is empty and
                // the loop does nothing.
                foreach (DataStore.DbRecords.DbMenuItemDetail condiment in newParentItem.Condiments)
                {
                    condiment.Parent = newParentItem;
                }

                // Swaps the slot in place, keeping the position. Only CheckDetailChanged follows;
                // no ParentDetailChangedEvent is raised.
                this.m_DetailList[index] = newParentItem;

                OnCheckDetailChanged();
            }

            return oldParentItem.DetailLink;
        }

        public int ReplaceCondiment(DataStore.DbRecords.DbMenuItemDetail parentItem, DataStore.DbRecords.DbMenuItemDetail oldCondiment, DataStore.DbRecords.DbMenuItemDetail newCondiment, DataStore.DbRecords.GuestCheck guestcheck)
        {
            if (null == parentItem || null == oldCondiment || null == newCondiment)
            {
                return BAD_DETAIL_LINK;
            }

            // Searches by reference in the parent's direct condiments only. A condiment nested
            // deeper isn't found, and BAD_DETAIL_LINK is returned.
            int index = parentItem.Condiments.IndexOf(oldCondiment);

            if (index != BAD_INDEX)
            {
                AssignGuestCheckState(newCondiment, guestcheck);

                // Unlike ReplaceParentItem, the replacement gets a fresh link. Its parent, parent
                // link, seat and void privilege come from the old condiment.
                newCondiment.DetailLink = NextItemId();
                newCondiment.Parent = oldCondiment.Parent;
                newCondiment.ParentDetailLink = oldCondiment.ParentDetailLink;
                newCondiment.Seat = oldCondiment.Seat;
                newCondiment.VoidRequiresPreviousRoundVoidPrivilege = oldCondiment.VoidRequiresPreviousRoundVoidPrivilege;

                // The old condiment's nested condiments are not carried over.
                newCondiment.Condiments = new DataStore.DbRecords.DbCondimentList();

                parentItem.Condiments[index] = newCondiment;

                OnCheckDetailChanged();

                return newCondiment.DetailLink;
            }

            return BAD_DETAIL_LINK;
        }

        public int InsertCondiment(DataStore.DbRecords.DbMenuItemDetail parentItem, DataStore.DbRecords.DbMenuItemDetail insertPosition, DataStore.DbRecords.DbMenuItemDetail newCondiment, DataStore.DbRecords.GuestCheck guestcheck)
        {
            if (null == parentItem || null == newCondiment)
            {
                return BAD_DETAIL_LINK;
            }

            // IndexOf compares by reference, and a null or absent insertPosition gives BAD_INDEX.
            int index = parentItem.Condiments.IndexOf(insertPosition);
            AddCommon(parentItem, newCondiment, guestcheck, false);

            newCondiment.Parent = parentItem;
            newCondiment.Condiments = new DataStore.DbRecords.DbCondimentList();

            // Inserts after insertPosition, or at the front when it isn't found. Example with
            // condiments [A, B]: after A gives index 1 and [A, new, B]; after B gives index 2,
            // where Insert appends; an unknown position gives [new, A, B].
            index = (index != BAD_INDEX) ? index + 1 : 0;

            if (index > parentItem.Condiments.Count)
            {
                parentItem.Condiments.Add(newCondiment);
            }
            else
            {
                parentItem.Condiments.Insert(index, newCondiment);
            }

            // No change event is raised on this path.
            return newCondiment.DetailLink;
        }

        public void RemoveItem(CheckDetailItem dtlElement)
        {
            // Looks the line up by link across the whole check, so the object removed is the one
            // on the check, which may differ from the one passed in.
            CheckDetailItem itemToRemove = FindDetailItem(dtlElement);
            if (itemToRemove != null)
            {
                DoRemoveItem(itemToRemove);
            }
        }

        public void RemoveCondiment(DataStore.DbRecords.DbMenuItemDetail parent, DataStore.DbRecords.DbMenuItemDetail condiment)
        {
            if (null == parent || null == condiment)
            {
                return;
            }

            if (parent.Condiments.Contains(condiment))
            {
                parent.Condiments.Remove(condiment);

                RaiseParentDetailChangedEvent(parent.GetTopLevelParent(), ParentDetailChangedEventArgs.ActionType.Modify);

                OnCheckDetailChanged();
            }
        }

        public void RemoveFee(DataStore.DbRecords.DbMenuItemDetail parent, DataStore.DbRecords.DbServiceChargeDetail fee)
        {
            if (null == parent || null == fee)
            {
                return;
            }

            if (parent.Fees.Contains(fee))
            {
                parent.Fees.Remove(fee);

                RaiseParentDetailChangedEvent(parent.GetTopLevelParent(), ParentDetailChangedEventArgs.ActionType.Modify);

                OnCheckDetailChanged();
            }
        }

        public void RemoveParentItem(CheckDetailItem item, bool noDetailChangedEvents)
        {
            // Matches by link and acts only on the first top-level match.
            for (int i = 0; i < m_DetailList.Count; i++)
            {
                if (m_DetailList[i].DetailLink == item.DetailLink)
                {
                    // The silent path removes just this entry, without its child entries and
                    // without any notification.
                    if (noDetailChangedEvents)
                    {
                        this.m_DetailList.RemoveAt(i);
                    }
                    else
                    {
                        DoRemoveItem(m_DetailList[i]);
                    }
                    return;
                }
            }
        }

        private void DoRemoveItem(CheckDetailItem itemToRemove)
        {
            // Besides the item, collects top-level list entries whose Parent is this item and
            // whose seat is visible.
            List<CheckDetailItem> blackList = new List<CheckDetailItem>();
            blackList.Add(itemToRemove);
            foreach (CheckDetailItem child in GetChildList(itemToRemove))
            {
                blackList.Add(child);
            }

            // RemoveAll raises CheckDetailChanged once, and the method raises it again after the
            // parent event.
            RemoveAll(x => blackList.Contains(x));

            // Parent lines report Remove; any other line reports Modify, with itself as the
            // event's item.
            ParentDetailChangedEventArgs.ActionType action = (itemToRemove.IsParentItem ? ParentDetailChangedEventArgs.ActionType.Remove : ParentDetailChangedEventArgs.ActionType.Modify);
            RaiseParentDetailChangedEvent(itemToRemove, action);

            OnCheckDetailChanged();
        }

        public void RemoveItemForSplitCheck(CheckDetailItem dtlElement)
        {
            for (int i = 0; i < m_DetailList.Count; i++)
            {
                // Both link and SortIndex must match before the line is passed on.
                if ((m_DetailList[i].DetailLink == dtlElement.DetailLink) &&
                     (m_DetailList[i].SortIndex == dtlElement.SortIndex))
                {
                    RemoveParentItem(m_DetailList[i], true); //this is called by a clear operation, no need to update display
                    return;
                }
            }
        }

        private CheckDetailItem FindDetailItem(CheckDetailItem dtlItem)
        {
            if (null == dtlItem)
            {
                return null;
            }

            return GetItemFromDetailLink(dtlItem.DetailLink);
        }

        /// <summary>
        /// On the check means reachable by link through GetItemFromDetailLink, which ignores
        /// SeatFilter.
        /// </summary>
        private bool IsParentOnCheck(CheckDetailItem parent)
        {
            return FindDetailItem(parent) != null ? true : false;
        }

        public CheckDetailItem GetItemFromDetailLink(int detailLink)
        {
            // NextItemId never issues links of 0 or less, and such links are treated as absent.
            if (detailLink <= 0)
            {
                return null;
            }

            // Walks from the end, so when two lines share a link the later one wins. Menu items
            // are searched through their flattened children, and other lines only through their
            // direct ExtensibilityData.
            for (int i = m_DetailList.Count - 1; i >= 0; i--)
            {
                CheckDetailItem dtlElement = m_DetailList[i];

                if (dtlElement.DetailLink == detailLink)
                {
                    return dtlElement;
                }
                else
                {
                    if (dtlElement is DataStore.DbRecords.DbMenuItemDetail)
                    {
                        CheckDetailItem miItem = GetItemFromDetailLink(dtlElement as DataStore.DbRecords.DbMenuItemDetail, detailLink);
                        if (miItem != null)
                        {
                            return miItem;
                        }
                    }
                    else
                    {
                        CheckDetailItem extItem = GetItemFromExtensibilityData(detailLink, dtlElement);
                        if (extItem != null)
                        {
                            return extItem;
                        }
                    }
                }
            }

            return null;
        }

        public CheckDetailItem GetItemFromDetailLink(DataStore.DbRecords.DbMenuItemDetail miDtl, int detailLink)
        {
            // Searches only miDtl's flattened children; miDtl itself is not compared.
            foreach (CheckDetailItem dtlElement in miDtl.GetFlattenedList())
            {
                if (detailLink == dtlElement.DetailLink)
                {
                    return dtlElement;
                }
            }

            return null;
        }

        private static CheckDetailItem GetItemFromExtensibilityData(int detailLink, CheckDetailItem dtlElement)
        {
            // A null ExtensibilityData list gives no match rather than an exception.
            if (dtlElement.ExtensibilityData != null)
            {
                foreach (CheckDetailItem extItem in dtlElement.ExtensibilityData)
                {
                    if (extItem.DetailLink == detailLink)
                    {
                        return extItem;
                    }
                }
            }
            return null;
        }




        /// <summary>
        /// Set all detail items as previous round and last round.
        /// </summary>
        public void SetAllDtlToPrevLastRound()
        {
            // Seat-filtered. Only lines not yet marked previous round get LastRnd, so lines from
            // earlier rounds keep their LastRnd value. Example: with an older line (PrevRnd true)
            // and a new line, only the new line becomes PrevRnd and LastRnd.
            foreach (CheckDetailItem dtlElement in GetFlattenedList().Filter(d => !d.PrevRnd))
            {
                dtlElement.PrevRnd = true;
                dtlElement.LastRnd = true;
            }
        }


        /// <summary>
        /// Set all detail items as current round.
        /// </summary>
        public void SetAllDtlCurrentRound()
        {
            // Clears PrevRnd on visible lines only; LastRnd is left unchanged.
            foreach (CheckDetailItem dtlElement in GetFlattenedList().Filter(d => d.PrevRnd))
            {
                dtlElement.PrevRnd = false;
            }
        }

        public void Resort()
        {
            // Raises only the Resort action with no line; the list itself isn't sorted here.
            this.RaiseParentDetailChangedEvent(null, ParentDetailChangedEventArgs.ActionType.Resort);
        }

        public CheckDetailItem GetLastParentSkippingAutomaticDiscounts()
        {
            // Reverse scan of visible top-level lines. It skips voided lines and current-round
            // automatic discounts, accepts an automatic discount from a previous round, and
            // returns null when nothing qualifies.
            foreach (CheckDetailItem dtlElement in m_DetailList.Where(x => this.SeatFilter.Contains(x.Seat)).ToList().GetItemsInReverse())
            {
                if (dtlElement.LineNumVoid == false && (dtlElement.AutoDiscount == false || dtlElement.PrevRnd == true) && dtlElement.IsParentItem)
                {
                    return dtlElement;
                }
            }

            return null;
        }

        public CheckDetailItem GetLastItem()
        {
            // Finds the last visible, non-voided top-level line. For a menu item, it then moves to
            // the last non-voided line among its combo sides and condiments in flattened order.
            foreach (CheckDetailItem dtlElement in m_DetailList.Where(x => this.SeatFilter.Contains(x.Seat)).ToList().GetItemsInReverse())
            {
                if (dtlElement.LineNumVoid == false)
                {
                    CheckDetailItem lastItemInParent = dtlElement;

                    if (dtlElement is DataStore.DbRecords.DbMenuItemDetail)
                    {
                        foreach (var item in (dtlElement as DataStore.DbRecords.DbMenuItemDetail).GetFlattenedListOfComboSidesAndCondiments())
                        {
                            if (!item.LineNumVoid)
                            {
                                // Overwritten on each pass, so the final value is the last
                                // non-voided child. When every child is voided, the parent itself
                                // is returned.
                                lastItemInParent = item;
                            }
                        }
                    }

                    return lastItemInParent;
                }
            }

            return null;
        }

        public CRMLink GetCRMLink(Int16 SeatNum)
        {
            // Checks top-level extensibility lines in list order, ignoring SeatFilter, and returns
            // the first whose decoded CRMLink is for the seat.
            for(int i=0 ; i<this.m_DetailList.Count ; i++)
            {
                DataStore.DbRecords.DbExtensibilityDataDetail ext = this.m_DetailList[i] as DataStore.DbRecords.DbExtensibilityDataDetail;
                if( null != ext )
                {
                    CRMLink lnk = CRMLink.FromExtensibility( ext );
                    if( null != lnk && lnk.SeatNum == SeatNum )
                    {
                        return lnk;
                    }
                }
            }
            return null;
        }

        private bool RemoveCRMLink(CRMLink updated_lnk)
        {
            for(int i=0 ; i<this.m_DetailList.Count ; i++)
            {
                DataStore.DbRecords.DbExtensibilityDataDetail ext = this.m_DetailList[i] as DataStore.DbRecords.DbExtensibilityDataDetail;
                // This matches on the seat of the decoded link. It removes only the first line
                // that holds a link for that seat.
                CRMLink old_lnk = ( null != ext ) ? CRMLink.FromExtensibility( ext ) : null;
                if( null != old_lnk && old_lnk.SeatNum == updated_lnk.SeatNum )
                {
                    RemoveItem(this.m_DetailList[i]);
                    return true;
                }
            }
            return false;
        }

        private void AddCRMLinkInternal(DataStore.DbRecords.GuestCheck guestcheck, CRMLink new_lnk)
        {
            // The entry always gets a fresh detail link and is added at the end as a top-level
            // line.
            AddNewParentItem(new_lnk.ToExtensibility(), guestcheck, false);
        }

        public void UpdateCRMLink(DataStore.DbRecords.GuestCheck guestcheck, CRMLink lnk)
        {
            // RemoveCRMLink returns false when the seat has no entry yet, and the add still runs,
            // so this both inserts and replaces.
            RemoveCRMLink(lnk);
            AddCRMLinkInternal(guestcheck, lnk);
        }

        public void UpdateCRMLinkSeat(DataStore.DbRecords.GuestCheck guestcheck, CRMLink lnk, Int16 SeatNum)
        {
            // Removes under the old seat before reassigning it, then adds under the new seat.
            // Swapping the first two steps would remove the new seat's entry instead.
            RemoveCRMLink(lnk);
            lnk.SeatNum = SeatNum;
            AddCRMLinkInternal(guestcheck, lnk);
        }

        public CheckDetailItem FindChargedTip(CheckDetailItem tenderEntry)
        {
            if (tenderEntry == null)
                return null;

            // IndexOf compares by reference; a tender not in the top-level list gives null.
            int tenderIndex = this.m_DetailList.IndexOf(tenderEntry);
            if (tenderIndex == -1)
                return null;

            // Only the line directly before the tender is examined, because every branch returns.
            // A tender at index 0 skips the loop and returns null.
            while (tenderIndex-- > 0)
            {
                CheckDetailItem prevItem = this.m_DetailList[tenderIndex];
                DataStore.DbRecords.DbServiceChargeDetail svcCharge = prevItem as DataStore.DbRecords.DbServiceChargeDetail;
                if (svcCharge != null)
                {
                    // That line is returned only when it is a charged tip with a non-zero total.
                    return svcCharge.ChgTip && svcCharge.Total != 0 ? prevItem : null;

                }
                else
                {
                    return null;
                }
            }

            return null;
        }

        public bool RemoveCurrentRoundAutomaticDiscounts()
        {
            decimal amountRemoved;
            return RemoveCurrentRoundAutomaticDiscounts(out amountRemoved);
        }

        public bool RemoveCurrentRoundAutomaticDiscounts(out decimal amountRemoved)
        {
            amountRemoved = 0;
            bool detailRemoved = false;

            // Walks forward over the whole list, ignoring SeatFilter, and removes current-round,
            // non-voided automatic discounts.
            for (int i = 0; i < m_DetailList.Count; i++)
            {
                DataStore.DbRecords.DbDiscountDetail discount = m_DetailList[i] as DataStore.DbRecords.DbDiscountDetail;
                if (discount != null && discount.AutoDiscount && !discount.PrevRnd && !discount.LineNumVoid)
                {
                    detailRemoved = true;
                    // Sums the removed totals. Example: two such discounts with totals 2.00 and
                    // 1.50 give amountRemoved 3.50, and the method returns true.
                    amountRemoved += discount.Total;
                    m_DetailList.RemoveAt(i);
                    // One CheckDetailChanged per removal; no ParentDetailChangedEvent is raised.
                    OnCheckDetailChanged();
                    // Steps back so the line that slid into slot i isn't skipped.
                    i--;
                }
            }

            return detailRemoved;
        }

        public void RemoveDebugDiscountData()
        {
            // Visits active top-level menu items on visible seats.
            foreach (DataStore.DbRecords.DbMenuItemDetail mi in GetActiveMenuItemList())
            {
                RemoveDebugDiscountData(mi);
            }
        }

        private void RemoveDebugDiscountData(DataStore.DbRecords.DbMenuItemDetail mi)
        {
            for (int cnt = 0; cnt < mi.ReferenceEntries.Count; cnt++)
            {
                // Drops reference entries whose SubTypeNum is 99. cnt is stepped back after a
                // removal, so the next entry, now at cnt, is still checked.
                if (mi.ReferenceEntries[cnt].SubTypeNum == 99)
                {
                    mi.ReferenceEntries.RemoveAt(cnt);
                    cnt--;
                }
            }

            // Recurses into each combo side and condiment, so their reference entries are cleaned
            // too. No change notification is raised.
            foreach (DataStore.DbRecords.DbMenuItemDetail childItem in mi.GetFlattenedListOfComboSidesAndCondiments())
            {
                RemoveDebugDiscountData(childItem);
            }
        }


        private void AssignGuestCheckState(CheckDetailItem newItem, DataStore.DbRecords.GuestCheck guestcheck)
        {
            // Every line stamped here takes the check's current round; a copy that keeps its round
            // has it restored afterwards by its caller.
            newItem.RoundNumber = guestcheck.RoundNumber;

            // The transaction employee is written when the line has no employee, isn't void, or is
            // a void while the revenue center's PostTenderVoidsOriginalEmployee option is off. A
            // void that already has an employee keeps it only when that option is on.
            if ( (newItem.EmployeeID == 0) || (newItem.Void == false) || (newItem.Void && guestcheck.RvcParmDef.Posting.PostTenderVoidsOriginalEmployee == false) )
            {
                if (guestcheck.TransactionEmployee != null)
                {
                    newItem.EmployeeID = guestcheck.TransactionEmployee.EmployeeID;
                    newItem.EmployeeObjectNumber = guestcheck.TransactionEmployee.ObjectNumber;
                }
                else
                {
                    // Without a transaction employee, the line's employee is reset to the default
                    // key and object number 0.
                    newItem.EmployeeID = default(DataStore.DbRecords.DbKey.EmployeeID);
                    newItem.EmployeeObjectNumber = 0;
                }
            }

            // Only lines that support seats and have seat 0 take the check's seat, which also
            // becomes their OriginalSeat; a seat already set is kept.
            if(newItem.SupportsSeats && newItem.Seat == 0)
            {
                newItem.Seat = guestcheck.Seat;
                newItem.OriginalSeat = guestcheck.Seat;
            }

            newItem.RevCtrID = guestcheck.RevenueCenterID;

            DataStore.DbRecords.DbTenderMediaDetail tenderDetail = newItem as DataStore.DbRecords.DbTenderMediaDetail;

            if (tenderDetail != null)
            {
                // Tender lines also record the check's cashier.
                tenderDetail.CashierID = (int)guestcheck.CashierID;
            }
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Raised with the top-level line that changed and the kind of change; Resort passes null
        /// as the line.
        /// </summary>
        public event EventHandler<ParentDetailChangedEventArgs> ParentDetailChangedEvent;

        protected virtual void RaiseParentDetailChangedEvent(CheckDetailItem parentItem, ParentDetailChangedEventArgs.ActionType action)
        {
            // The handler is copied to a local, so an unsubscribe between the null test and the
            // call can't leave a null delegate to invoke.
            EventHandler<ParentDetailChangedEventArgs> handler = ParentDetailChangedEvent;
            if (handler != null)
            {
                var args = new ParentDetailChangedEventArgs(parentItem, action);
                handler(this, args);
            }
        }

        #endregion Events

        #region Enumerations

        /// <summary>
        /// Where is deferred, so SeatFilter and the list are read as the caller enumerates.
        /// Changing m_DetailList during that loop makes the List enumerator throw.
        /// </summary>
        public IEnumerable<CheckDetailItem> GetDetailList()
        {
            foreach (CheckDetailItem item in this.m_DetailList.Where(x => this.SeatFilter.Contains(x.Seat)))
            {
                yield return item;
            }
        }

        /// return all top level (parent) items
        public IEnumerable<CheckDetailItem> GetParentList()
        {

            // Seat filtering means most Get lists, including GetFlattenedList, see only the
            // filtered seats.
            foreach (CheckDetailItem dtlElement in this.m_DetailList.Filter(d => (d.Parent == null && this.SeatFilter.Contains(d.Seat))))
            {
                yield return dtlElement;
            }
        }

        /// <summary>
        /// Sees every top-level line, whatever the seat; InitializeNextItemId uses it so links on
        /// hidden seats are counted.
        /// </summary>
        public IEnumerable<CheckDetailItem> GetParentListIgnoringSeatFilter()
        {

            foreach (CheckDetailItem dtlElement in this.m_DetailList.Filter(d => (d.Parent == null)))
            {
                yield return dtlElement;
            }
        }

        /// return all top level (parent) items that aren't voided
        public IEnumerable<CheckDetailItem> GetActiveParentList()
        {
            // Top-level, not line-voided, and on a visible seat.
            foreach (CheckDetailItem dtlElement in this.m_DetailList.Filter(d => (d.Parent == null) && (d.LineNumVoid == false) && (this.SeatFilter.Contains(d.Seat))))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetActiveParentListIgnoringSeatFilter()
        {
            foreach (CheckDetailItem dtlElement in this.m_DetailList.Filter(d => (d.Parent == null) && (d.LineNumVoid == false)))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetCurrentRoundParentList()
        {
            // Current round here means PrevRnd is false.
            foreach (CheckDetailItem dtlElement in GetParentList().Filter(d => d.PrevRnd == false))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetAnyOrphanedComboSideItemsForOrderDevicePrinting()
        {
            // Combo sides that want to be fired while their combo parent does not.
            foreach (var item in GetComboMealSidesList().Filter(d => (!d.GetComboMealParent().WantsToBeFired && this.SeatFilter.Contains(d.Seat))))
            {
                if (item.WantsToBeFired)
                {
                    yield return item;
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetCurrentRoundParentListForOrderDevicePrinting()
        {
            // Menu items are chosen by WantsToBeFired and seat, whatever their round; every other
            // line type is chosen by PrevRnd being false.
            foreach (CheckDetailItem dtlElement in GetParentList().Filter(delegate (CheckDetailItem d)
                {
                    if (d is DataStore.DbRecords.DbMenuItemDetail)
                    {
                        return ((d as DataStore.DbRecords.DbMenuItemDetail).WantsToBeFired && this.SeatFilter.Contains(d.Seat));
                    }
                    return d.PrevRnd == false;
                }))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetActiveCurrentRoundParentListForOrderDevicePrinting()
        {
            // The same selection as the version above, but starting from non-voided parents.
            foreach (CheckDetailItem dtlElement in GetActiveParentList().Filter(delegate (CheckDetailItem d)
                {
                    if (d is DataStore.DbRecords.DbMenuItemDetail)
                    {
                        return ((d as DataStore.DbRecords.DbMenuItemDetail).WantsToBeFired && this.SeatFilter.Contains(d.Seat));
                    }
                    return d.PrevRnd == false;
                }))
            {
                yield return dtlElement;
            }
        }


        public IEnumerable<CheckDetailItem> GetActiveCurrentRoundComboSidesListForOrderDevicePrinting()
        {
            // Sides of active combo parents on visible seats that want to be fired.
            foreach (CheckDetailItem dtlElement in GetComboMealSidesList().Filter((DataStore.DbRecords.DbMenuItemDetail d) => d.WantsToBeFired && this.SeatFilter.Contains(d.Seat)))
            {
                yield return dtlElement;
            }
        }


        public IEnumerable<CheckDetailItem> GetActiveCurrentRoundParentList()
        {
            foreach (CheckDetailItem dtlElement in GetActiveParentList().Filter(d => d.PrevRnd == false))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetActiveCurrentRoundPaymentList()
        {
            // Non-voided current-round tender lines on visible seats.
            foreach (CheckDetailItem dtlElement in GetActiveCurrentRoundParentList().Filter(d => d is DataStore.DbRecords.DbTenderMediaDetail && (this.SeatFilter.Contains(d.Seat))))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetParentListByRound(int startRound, int endRound)
        {
            // Both round bounds are inclusive. Example: 2 to 3 keeps rounds 2 and 3 and drops
            // rounds 1 and 4.
            foreach (CheckDetailItem dtlElement in GetParentList().Filter(d => (d.RoundNumber >= startRound) && (d.RoundNumber <= endRound) && (this.SeatFilter.Contains(d.Seat))))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetActiveParentListByRound(int startRound, int endRound)
        {
            foreach (CheckDetailItem dtlElement in GetActiveParentList().Filter(d => (d.RoundNumber >= startRound) && (d.RoundNumber <= endRound) && (this.SeatFilter.Contains(d.Seat))))
            {
                yield return dtlElement;
            }
        }

        /// the current_round property cannot be set for split check       split check does not call this   
        public IEnumerable<CheckDetailItem> GetRefillableItemList(int currentRound)
        {
            // Top-level menu items not from currentRound and not refilled this round, that allow
            // refills and have RefillDetailId 0.
            foreach (CheckDetailItem dtlElement in GetParentList().Filter(d => d.RoundNumber != currentRound && !d.RefilledThisRound && d is DataStore.DbRecords.DbMenuItemDetail && ((DataStore.DbRecords.DbMenuItemDetail)d).RefillAllowed && ((DataStore.DbRecords.DbMenuItemDetail)d).RefillDetailId == 0))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetPreviousRoundButNotLastRoundParentList()
        {
            // Previous-round lines that aren't flagged as the last round.
            foreach (CheckDetailItem dtlElement in GetParentList().Where(x => this.SeatFilter.Contains(x.Seat)).Filter(d => ((d.PrevRnd) && (!d.LastRnd))))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetActivePreviousRoundParentList()
        {
            foreach (CheckDetailItem dtlElement in GetActiveParentList().Filter(d => d.PrevRnd))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetLastRoundParentList()
        {
            // Lines flagged LastRnd, voided ones included.
            foreach (CheckDetailItem dtlElement in GetParentList().Filter(d => (d.LastRnd && (this.SeatFilter.Contains(d.Seat)))))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<DataStore.DbRecords.DbMenuItemDetail> GetMenuItemList()
        {
            // Top-level menu items only; combo sides and condiments aren't returned.
            foreach (CheckDetailItem dtlElement in GetParentList().Filter(d => d is DataStore.DbRecords.DbMenuItemDetail))
            {
                yield return dtlElement as DataStore.DbRecords.DbMenuItemDetail;
            }
        }

        public IEnumerable<DataStore.DbRecords.DbMenuItemDetail> GetMenuItemListIgnoringSeatFilter()
        {
            // Whole check, whatever the seat, but only non-voided top-level menu items.
            foreach (CheckDetailItem dtlElement in GetParentListIgnoringSeatFilter().Filter(d => d is DataStore.DbRecords.DbMenuItemDetail && (d.LineNumVoid == false)))
            {
                yield return dtlElement as DataStore.DbRecords.DbMenuItemDetail;
            }
        }

        public IEnumerable<CheckDetailItem> GetActiveMenuItemList()
        {
            foreach (CheckDetailItem dtlElement in GetActiveParentList().Filter(d => d is DataStore.DbRecords.DbMenuItemDetail && (this.SeatFilter.Contains(d.Seat))))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetActiveDiscountList()
        {
            foreach (CheckDetailItem dtlElement in GetActiveParentList().Filter(d => d is DataStore.DbRecords.DbDiscountDetail))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetDiscountList()
        {
            foreach (CheckDetailItem dtlElement in GetParentList().Filter(d => d is DataStore.DbRecords.DbDiscountDetail))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetManualDiscountListIgnoringSeatFilter()
        {
            // Non-voided discounts on any seat that are neither coupons nor automatic.
            foreach (CheckDetailItem dtlElement in GetActiveParentListIgnoringSeatFilter().Filter(d => d is DataStore.DbRecords.DbDiscountDetail &&
                                                                                                                   (d.DiscountCoupon == false &&
                                                                                                                    d.AutoDiscount == false)))
            {
                yield return dtlElement;
            }
        }

        //NOTE: Used by Split Check.
        public IEnumerable<CheckDetailItem> GetDepositList()
        {

            foreach (CheckDetailItem dtlElement in GetParentList().Filter(d => d is DataStore.DbRecords.DbDepositDetail))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetServiceChargeList()
        {

            // Active top-level service charges on visible seats.
            foreach (CheckDetailItem dtlElement in GetActiveParentList().Filter(d => d is DataStore.DbRecords.DbServiceChargeDetail))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetServiceChargeListIgnoringSeatFilter()
        {

            foreach (CheckDetailItem dtlElement in GetActiveParentListIgnoringSeatFilter().Filter(d => d is DataStore.DbRecords.DbServiceChargeDetail))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetPercentageServiceChargeList()
        {

            // Service charges whose Amt flag is false.
            foreach (CheckDetailItem dtlElement in GetServiceChargeList().Filter(d => !(d as DataStore.DbRecords.DbServiceChargeDetail).Amt))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetDiscountCouponList()
        {

            foreach (CheckDetailItem dtlElement in GetActiveParentList().Filter(d => d is DataStore.DbRecords.DbDiscountDetail && ((DataStore.DbRecords.DbDiscountDetail)d).DiscountCoupon))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetDiscountCouponListIgnoringSeatFilter()
        {

            // Coupons on any seat, voided ones included.
            foreach (CheckDetailItem dtlElement in GetParentListIgnoringSeatFilter().Filter(d => d is DataStore.DbRecords.DbDiscountDetail && ((DataStore.DbRecords.DbDiscountDetail)d).DiscountCoupon))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetTenderMediaList()
        {

            foreach (CheckDetailItem dtlElement in GetActiveParentList().Filter(d => d is DataStore.DbRecords.DbTenderMediaDetail))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<DataStore.DbRecords.DbTenderMediaDetail> GetServiceTotalList()
        {

            // Active tenders for which IsServiceTotal returns true.
            foreach (CheckDetailItem dtlElement in GetTenderMediaList().Filter(d => (d as DataStore.DbRecords.DbTenderMediaDetail).IsServiceTotal()))
            {
                yield return dtlElement as DataStore.DbRecords.DbTenderMediaDetail;
            }
        }

        public IEnumerable<CheckDetailItem> GetActivePaymentList()
        {
            // Active tenders whose StatusExtraValue isn't 6.
            foreach (CheckDetailItem dtlElement in GetTenderMediaList().Filter(d => (d as DataStore.DbRecords.DbTenderMediaDetail).StatusExtraValue != 6))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetCurrentRoundDiscountList()
        {
            foreach (CheckDetailItem dtlElement in GetActiveCurrentRoundParentList().Filter(d => d is DataStore.DbRecords.DbDiscountDetail))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetCurrentRoundServiceChargeList()
        {

            foreach (CheckDetailItem dtlElement in GetActiveCurrentRoundParentList().Filter(d => d is DataStore.DbRecords.DbServiceChargeDetail && (this.SeatFilter.Contains(d.Seat))))
            {
                yield return dtlElement;
            }
        }


        // When an item is voiding a service charge partially before the previous round, a new void is created to partially void
        // the service charge by a certain amount.  When this new item is added to the check the tax engine is called and recalculates
        // the INITIAL value of the chg since we are at this point not at the previous round, this isn't an issue on the Res
        // side because it looks for voids comparing the links and not whether or not the chg is not voided.  Therefore we need to 
        // gain access to the chg that has been recalculated.  This method gains access through GetParentList and (d.PrevRound)
        // and then append it to the check presented to the guest
        public IEnumerable<CheckDetailItem> GetCurrentRoundVoidedServiceChargeList()
        {
            // Line-voided service charges of the current round on visible seats, the opposite of
            // the active lists' void test.
            foreach (var dtlElement in GetParentList().Filter(d =>
           {
               if (d is DataStore.DbRecords.DbServiceChargeDetail
                              && !d.PrevRnd && d.LineNumVoid
                              && this.SeatFilter.Contains(d.Seat))
               {
                   return true;
               }
               else
               {
                   return false;
               }
           }))
            {
                yield return dtlElement;
            }

        }

        public IEnumerable<CheckDetailItem> GetCurrentRoundTenderMediaList()
        {

            foreach (CheckDetailItem dtlElement in GetActiveCurrentRoundParentList().Filter(d => d is DataStore.DbRecords.DbTenderMediaDetail && (this.SeatFilter.Contains(d.Seat))))
            {
                yield return dtlElement;
            }
        }

        /// <summary>
        /// Some tenders have order of operation dependencies on other tenders: i.e. the batch id cannot be determined until the token media has been tendered. Since we populate the tendered amounts in Forward order we need to conditionally process here.
        /// This method get the tenders in reverse order but only includes active tenders (not voided for any reason) as the clients expect to be sent
        /// the non-voided tenders even if voided after the first pass.
        /// </summary>
        public IEnumerable<CheckDetailItem> GetReverseCurrentRoundTenderMediaList()
        {
            // Filters only on seat, void flag and type; PrevRnd isn't tested.
            foreach (CheckDetailItem dtlElement in GenericListUtils.GetItemsInReverse(this.m_DetailList).Where(x => this.SeatFilter.Contains(x.Seat)))
            {
                if (!dtlElement.LineNumVoid && dtlElement is DataStore.DbRecords.DbTenderMediaDetail)
                {
                    yield return dtlElement;
                }
            }
        }

        public IEnumerable<DataStore.DbRecords.DbMenuItemDetail> GetPlaceholdersList()
        {
            // Combo sides of active combo parents that are flagged Placeholder.
            foreach (DataStore.DbRecords.DbMenuItemDetail item in GetComboMealSidesList().Filter(d => d.Placeholder))
            {
                yield return item;
            }
        }

        public IEnumerable<DataStore.DbRecords.DbMenuItemDetail> GetComboMealSidesList()
        {
            // Returns only the direct ComboSides of active top-level combo parents on visible
            // seats.
            foreach (DataStore.DbRecords.DbMenuItemDetail item in GetActiveMenuItemList())
            {
                if (item.IsComboMealParent)
                {
                    foreach (DataStore.DbRecords.DbMenuItemDetail comboSide in item.ComboSides)
                    {
                        yield return comboSide;
                    }
                }
            }
        }

        /// return all items (depth first traversal, parent and embedded ref and ext)
        public IEnumerable<CheckDetailItem> GetFlattenedList()
        {
            foreach (CheckDetailItem dtlElement in GetParentList())
            {
                yield return dtlElement;

                // Each parent is followed at once by its own flattened children, so children stay
                // grouped after their parent.
                if (dtlElement != null)
                {
                    foreach (CheckDetailItem child in dtlElement.GetFlattenedList())
                    {
                        yield return child;
                    }
                }
            }
        }

        /// return all items in the check's current round (depth first traversal, parent and embedded ref and ext)
        public IEnumerable<CheckDetailItem> GetFlattenedCurrentRoundList(DataStore.DbRecords.GuestCheck check)
        {
            foreach (CheckDetailItem dtlElement in GetParentList())
            {
                // Round is compared by number with the check's RoundNumber, not by the PrevRnd
                // flag.
                if (dtlElement.RoundNumber == check.RoundNumber)
                {
                    yield return dtlElement;

                    if (dtlElement != null)
                    {
                        foreach (CheckDetailItem child in dtlElement.GetFlattenedList())
                        {
                            yield return child;
                        }
                    }
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetFlattenedPreviousRoundList()
        {
            foreach (CheckDetailItem dtlElement in GetParentList())
            {
                // Chosen by the parent's PrevRnd flag; the parent's children come with it whatever
                // their own flag.
                if (dtlElement.PrevRnd)
                {
                    yield return dtlElement;

                    if (dtlElement != null)
                    {
                        foreach (CheckDetailItem child in dtlElement.GetFlattenedList())
                        {
                            yield return child;
                        }
                    }
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetFlattenedMenuItemList()
        {
            foreach (CheckDetailItem dtlElement in GetParentList())
            {
                // Only menu-item parents, each followed by its combo sides and condiments;
                // references, fees and other children aren't included.
                if (dtlElement is DataStore.DbRecords.DbMenuItemDetail)
                {
                    yield return dtlElement;

                    DataStore.DbRecords.DbMenuItemDetail miDtl = dtlElement as DataStore.DbRecords.DbMenuItemDetail;
                    if (miDtl != null)
                    {
                        foreach (DataStore.DbRecords.DbMenuItemDetail child in miDtl.GetFlattenedListOfComboSidesAndCondiments())
                        {
                            yield return child;
                        }
                    }
                }
            }
        }

        // this function is faster, as it does not iterate deeper into the parent items child nodes
        public IEnumerable<CheckDetailItem> GetCurrentRoundParentMenuItemList()
        {
            foreach (CheckDetailItem dtlElement in GetParentList())
            {
                if (dtlElement is DataStore.DbRecords.DbMenuItemDetail)
                {
                    if (dtlElement.PrevRnd == false)
                    {
                        yield return dtlElement;
                    }
                }
            }
        }

        // this function is faster, as it does not iterate deeper into the parent items child nodes
        public IEnumerable<CheckDetailItem> GetCurrentRoundComboMealList()
        {
            foreach (CheckDetailItem dtlElement in GetParentList().Where(x => this.SeatFilter.Contains(x.Seat)))
            {
                if (((dtlElement is DataStore.DbRecords.DbMenuItemDetail) &&
                    (dtlElement.PrevRnd == false)) &&
                    ((dtlElement as DataStore.DbRecords.DbMenuItemDetail).IsComboMealParent == true))
                {
                    yield return dtlElement;
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetCurrentRoundComboMealOnTheFlyList()
        {

            foreach (CheckDetailItem dtlElement in GetParentList())
            {
                // Current-round combo parents that are removable on-the-fly combo meals, on
                // visible seats.
                if (dtlElement is DataStore.DbRecords.DbMenuItemDetail &&
                    dtlElement.PrevRnd == false &&
                    ((dtlElement as DataStore.DbRecords.DbMenuItemDetail).IsComboMealParent == true) &&
                    ((dtlElement as DataStore.DbRecords.DbMenuItemDetail).IsRemovableOnTheFlyComboMeal == true) && (this.SeatFilter.Contains(dtlElement.Seat)))
                {
                    yield return dtlElement;
                }
            }
        }

        // this function is faster, as it does not iterate deeper into the parent items child nodes
        public IEnumerable<CheckDetailItem> GetCurrentRoundVoidedComboMealList()
        {
            foreach (CheckDetailItem dtlElement in GetParentList().Where(x => this.SeatFilter.Contains(x.Seat)))
            {
                // Voided current-round combo parents on visible seats.
                if (((dtlElement is DataStore.DbRecords.DbMenuItemDetail) &&
                    dtlElement.LineNumVoid == true && dtlElement.PrevRnd == false) &&
                    ((dtlElement as DataStore.DbRecords.DbMenuItemDetail).IsComboMealParent == true))
                {
                    yield return dtlElement;
                }
            }
        }
        public List<CheckDetailItem> GetCurrentRoundVoidedList()
        {
            var list = new List<CheckDetailItem>();
            foreach (CheckDetailItem dtlElement in GetParentList().Where(x => this.SeatFilter.Contains(x.Seat)))
            {
                if ((dtlElement is DataStore.DbRecords.DbMenuItemDetail) &&
                    dtlElement.LineNumVoid == true && dtlElement.PrevRnd == false)
                {
                    var dt = dtlElement as DataStore.DbRecords.DbMenuItemDetail;
                    var parentCombo = GetParentList().FirstOrDefault(x => x.DetailLink == dt.VoidLink) as DataStore.DbRecords.DbMenuItemDetail;
                    if (parentCombo != null && parentCombo.HasFired)
                    {
                        list.Add(dtlElement);
                    }
                }
            }
            return list;
        }

        public IEnumerable<CheckDetailItem> GetPreviousRoundDepositList()
        {
            foreach (CheckDetailItem item in GetParentList())
            {
                // Previous-round deposits, voided ones included.
                if ((item is DataStore.DbRecords.DbDepositDetail) && (item.PrevRnd == true))
                {
                    yield return item;
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetActiveDepositList()
        {
            // Active deposits of the current round only.
            foreach (CheckDetailItem item in GetActiveCurrentRoundParentList())
            {
                if (item is DataStore.DbRecords.DbDepositDetail)
                {
                    yield return item;
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetPreviousRoundParentMenuItemList()
        {
            // Non-voided previous-round top-level menu items; the discount, service charge and
            // tender versions below filter the same base list by type.
            foreach (CheckDetailItem dtlElement in GetActivePreviousRoundParentList())
            {
                if (dtlElement is DataStore.DbRecords.DbMenuItemDetail)
                {
                    yield return dtlElement;
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetPreviousRoundDiscountList()
        {
            foreach (CheckDetailItem dtlElement in GetActivePreviousRoundParentList())
            {
                if (dtlElement is DataStore.DbRecords.DbDiscountDetail)
                {
                    yield return dtlElement;
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetPreviousRoundServiceChargeList()
        {
            foreach (CheckDetailItem dtlElement in GetActivePreviousRoundParentList())
            {
                if (dtlElement is DataStore.DbRecords.DbServiceChargeDetail)
                {
                    yield return dtlElement;
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetPreviousRoundTenderMediaList()
        {
            foreach (CheckDetailItem dtlElement in GetActivePreviousRoundParentList())
            {
                if (dtlElement is DataStore.DbRecords.DbTenderMediaDetail)
                {
                    yield return dtlElement;
                }
            }
        }


        /// Return the maximum round number in the check (needed for reprint of last round)
        public int GetMaxRoundNumber(bool printableItemsOnly)
        {
            int maxRounds = 0;

            foreach (CheckDetailItem dtlElement in GetParentList())
            {
                // With printableItemsOnly, only lines whose type is voidable count. Returns 0 when
                // nothing counts.
                if (printableItemsOnly == false || dtlElement.TypeIsVoidable())
                {
                    maxRounds = Math.Max(maxRounds, dtlElement.RoundNumber);
                }
            }

            return maxRounds;
        }

        /// Do any of the parent (including condiments) items have a direct void flag set? Called by void logic to determine if index is required for printing map items
        public bool AnyDirectVoids()
        {
            // Tests visible top-level lines only, each through its own IsDirectVoid.
            foreach (CheckDetailItem dtlElement in GetParentList())
            {
                if (dtlElement.IsDirectVoid())
                {
                    return true;
                }
            }

            return false;
        }

        public bool AnyReturn()
        {
            // True at the first visible top-level line flagged Return; the NaLdsItem check below
            // works the same way.
            foreach (CheckDetailItem dtlElement in GetParentList())
            {
                if (dtlElement.Return)
                {
                    return true;
                }
            }

            return false;
        }

        public bool AnyNaLdsItems()
        {
            foreach (CheckDetailItem dtlElement in GetParentList())
            {
                if (dtlElement.NaLdsItem)
                {
                    return true;
                }
            }

            return false;
        }

        //	Same as SumDirectVoidMenuItemAmounts((int)RoundTypeEnum.RRND_ALL), except only for menu items.
        public IEnumerable<CheckDetailItem> GetDirectVoidMenuItems()
        {

            // Starts from all visible parents, so voided menu items can be returned. The service
            // charge, discount and payment versions below start from active parents.
            foreach (CheckDetailItem dtlElement in GetParentList().Where(x => this.SeatFilter.Contains(x.Seat)))
            {
                if ((dtlElement is DataStore.DbRecords.DbMenuItemDetail) && dtlElement.IsDirectVoid())
                {
                    yield return dtlElement;
                }
            }
        }

        //	Same as SumDirectVoidServiceChargeAmounts((int)RoundTypeEnum.RRND_ALL), except only for service charges.
        public IEnumerable<CheckDetailItem> GetDirectVoidServiceCharges()
        {

            foreach (CheckDetailItem dtlElement in GetActiveParentList().Where(x => this.SeatFilter.Contains(x.Seat)))
            {
                if ((dtlElement is DataStore.DbRecords.DbServiceChargeDetail) && dtlElement.IsDirectVoid())
                {
                    yield return dtlElement;
                }
            }
        }

        //	Same as SumDirectVoidDiscountAmounts((int)RoundTypeEnum.RRND_ALL), except only for discounts.
        public IEnumerable<CheckDetailItem> GetDirectVoidDiscounts()
        {

            foreach (CheckDetailItem dtlElement in GetActiveParentList().Where(x => this.SeatFilter.Contains(x.Seat)))
            {
                if ((dtlElement is DataStore.DbRecords.DbDiscountDetail) && dtlElement.IsDirectVoid())
                {
                    yield return dtlElement;
                }
            }
        }

        //	Same as SumDirectVoidTenderAmounts((int)RoundTypeEnum.RRND_ALL), except only for payments.
        public IEnumerable<CheckDetailItem> GetDirectVoidPayments()
        {

            foreach (CheckDetailItem dtlElement in GetActiveParentList().Where(x => this.SeatFilter.Contains(x.Seat)))
            {
                if ((dtlElement is DataStore.DbRecords.DbTenderMediaDetail) && dtlElement.IsDirectVoid())
                {
                    yield return dtlElement;
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetChildList(CheckDetailItem parent)
        {

            // Children here are top-level list entries whose Parent is this object by reference;
            // children held in a parent's own lists aren't seen.
            foreach (CheckDetailItem child in this.m_DetailList.Filter(d => (d.Parent == parent && this.SeatFilter.Contains(d.Seat))))
            {
                yield return child;
            }
        }

        public IEnumerable<CheckDetailItem> GetReverseDetailList()
        {
            // Visible top-level lines from last to first.
            foreach (CheckDetailItem dtlElement in GenericListUtils.GetItemsInReverse(this.m_DetailList).Where(x => this.SeatFilter.Contains(x.Seat)))
            {
                yield return dtlElement;
            }
        }

        public IEnumerable<CheckDetailItem> GetReverseActiveDetailList()
        {

            // The reverse lists below narrow this one step at a time: non-voided, then current
            // round or tenders.
            foreach (CheckDetailItem dtlElement in GetReverseDetailList())
            {
                if (dtlElement.LineNumVoid == false)
                {
                    yield return dtlElement;
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetReverseActiveCurrentRoundDetailList()
        {

            foreach (CheckDetailItem dtlElement in GetReverseActiveDetailList())
            {
                if (dtlElement.PrevRnd == false)
                {
                    yield return dtlElement;
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetReverseActiveTenderDetailList()
        {

            foreach (CheckDetailItem dtlElement in GetReverseActiveDetailList())
            {
                if (dtlElement is DataStore.DbRecords.DbTenderMediaDetail)
                {
                    yield return dtlElement;
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetActiveMenuItemNonComboMealList(int seat)
        {
            foreach (DataStore.DbRecords.DbMenuItemDetail menuItem in GetActiveMenuItemList())
            {
                // Active top-level menu items on the given seat with ComboMealNumber 0; the seat
                // must also be in SeatFilter.
                if ((menuItem.Seat == seat) && (menuItem.ComboMealNumber == 0) && (this.SeatFilter.Contains(menuItem.Seat)))
                {
                    yield return menuItem;
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetReverseExtensibilityList()
        {

            // Non-voided top-level extensibility lines, last first.
            foreach (CheckDetailItem dtlElement in GetReverseActiveDetailList())
            {
                if (dtlElement is DataStore.DbRecords.DbExtensibilityDataDetail)
                {
                    yield return dtlElement;
                }
            }
        }

        public IEnumerable<DataStore.DbRecords.DbExtensibilityDataDetail> GetExtensibilityList()
        {

            foreach (CheckDetailItem dtlElement in GetActiveParentList())
            {
                if (dtlElement is DataStore.DbRecords.DbExtensibilityDataDetail)
                {
                    yield return dtlElement as DataStore.DbRecords.DbExtensibilityDataDetail;
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetCurrentRoundActiveMenuItemNonComboList()
        {
            foreach (CheckDetailItem dtlElement in GetActiveCurrentRoundParentList())
            {
                // Non-voided current-round top-level menu items with ComboMealNumber 0.
                if ((dtlElement is DataStore.DbRecords.DbMenuItemDetail) && (dtlElement.PrevRnd == false) && (((DataStore.DbRecords.DbMenuItemDetail)dtlElement).ComboMealNumber == 0))
                {
                    yield return dtlElement;
                }
            }
        }

        public IEnumerable<CheckDetailItem> GetCurrentRoundActiveMenuItemNonComboList(int seat)
        {
            foreach (CheckDetailItem dtlElement in GetCurrentRoundActiveMenuItemNonComboList())
            {
                // Narrows the list above to one seat.
                if (dtlElement.Seat == seat)
                {
                    yield return dtlElement;
                }
            }
        }

        #endregion Enumerations

        internal void SaveOriginalInclusiveTaxes()
        {
            // Each line is snapshotted once: lines already flagged
            // OriginalInclusiveTaxesCalculated keep their first saved values on later calls. Menu
            // items include combo sides and condiments; service charges and discounts are active
            // top-level lines on visible seats.
            foreach (DataStore.DbRecords.DbMenuItemDetail itemDetail in GetFlattenedMenuItemList())
            {
                if (itemDetail.OriginalInclusiveTaxesCalculated == false)
                {
                    SaveOriginalTax(itemDetail, true);
                }
            }

            foreach (DataStore.DbRecords.DbServiceChargeDetail sValeDetail in GetServiceChargeList())
            {
                if (sValeDetail.OriginalInclusiveTaxesCalculated == false)
                {
                    SaveOriginalTax(sValeDetail, true);
                }
            }

            foreach (DataStore.DbRecords.DbDiscountDetail discountDetail in GetActiveDiscountList())
            {
                if (discountDetail.OriginalInclusiveTaxesCalculated == false)
                {
                    SaveOriginalTaxForDiscount(discountDetail, true);
                }
            }
        }

        private void SaveOriginalTaxForDiscount(DataStore.DbRecords.DbDiscountDetail discDet, bool originalInclTaxBool)
        {
            // For discounts, each allocation's inclusive tax is saved along with the discount's
            // own VAT figures.
            foreach (DataStore.DbRecords.DiscountAllocation alloc in discDet.DiscAllocations)
            {
                alloc.OriginalInclusiveTax = alloc.InclusiveTax;
            }

            discDet.OriginalVat = discDet.VAT;
            discDet.OriginalVatExt = discDet.VATExt;
            discDet.OriginalInclusiveTaxesCalculated = originalInclTaxBool;
        }

        private void SaveOriginalTax(DataStore.DbRecords.CheckDetailItem cdi, bool originalInclTaxBool)
        {
            // Copies the current tax figures to the Original fields and sets the flag to the value
            // given.
            cdi.OriginalInclusiveTax = cdi.InclusiveTax;
            cdi.OriginalVat = cdi.VAT;
            cdi.OriginalVatExt = cdi.VATExt;
            cdi.OriginalInclusiveTaxesCalculated = originalInclTaxBool;
        }

        public void RemoveFulfillmentMethodFee(DataStore.DbRecords.DbServiceChargeDetail fee)
        {
            // Only a non-voided fulfillment method fee is removed, and only from the top-level
            // list; a fee held in a menu item's Fees list isn't reached. CheckDetailChanged fires
            // even when Remove finds nothing.
            if (fee.FulfillmentMethodFee && !fee.LineNumVoid)
            {
                m_DetailList.Remove(fee);
                OnCheckDetailChanged();
            }
        }
    }
}
