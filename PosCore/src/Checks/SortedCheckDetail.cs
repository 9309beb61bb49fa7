/*
 * Keeps the display list of a guest check's detail in sorted order and in step with later edits. A
 * full Sort turns the view flags and revenue-center parameters into a
 * SortAndConsolidateParameters, runs CheckDetailSorter, and swaps the result into List in one
 * batch followed by a single reset. The incremental methods patch single rows by matching
 * DetailLink and usually re-set the affected top-level row through ReplaceExistingItem so that
 * listeners see it. Init must run before anything that reads guestCheck or DS; the total
 * properties return zero until then.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.Ops;
using Elmetor.OpsServices.SpecialRevenueCenter;
using Elmetor.PosCommon.PosTransaction.Processing.Menu;
using Elmetor.PosCore.Auxiliary;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Orb;
using Elmetor.PosCore.Orb.Checks;
using Elmetor.PosCore.Resources;
using Elmetor.PosCommon;
using Elmetor.PosCore.Text;
using Elmetor.PosCore;

namespace Elmetor.PosCore.Checks
{
    public class SortedCheckDetail
    {
        /// <summary>
        /// Set to true when rows are added or replaced through most paths; this class never sets it
        /// back to false.
        /// </summary>
        public bool Changed;
        public CheckDetailFormatOverride CheckDetailFormatOverride;
        public int DiscountDebugMode;

        /// <summary>
        /// Data store from the latest Init; used for void-reason name lookups.
        /// </summary>
        private Elmetor.PosCore.DataStore.DataStoreClient DS;
        /// <summary>
        /// Check bound by the latest Init. It is null before then, and the GetGuestCheck accessors
        /// below read it without a null test, so they need Init to have run first.
        /// </summary>
        private Elmetor.PosCore.DataStore.DbRecords.GuestCheck guestCheck;
        public NumberFormatInfo NumFmtInfo;

        /// <summary>
        /// Written only by the seven-argument Sort overload, and kept for every later Sort call
        /// until that overload runs again.
        /// </summary>
        private bool mHideDeco;

        public int CurrentLangId { get; set; }

        public SortedCheckDetailList List = new SortedCheckDetailList();

        public SortedCheckDetail(NumberFormatInfo numinfo)
        {
            this.NumFmtInfo = numinfo;
        }

        /// <summary>
        /// Clears all rows before rebinding the check and store; rvcParm is accepted but not
        /// stored.
        /// </summary>
        public void Init(Elmetor.PosCore.DataStore.DbRecords.GuestCheck check, DbRevenueCenterParameter rvcParm, DataStoreClient ds)
        {
            this.List.Clear();
            this.guestCheck = check;
            this.DS = ds;
        }
        public int GetGuestCheckNumber()
        {
            return this.guestCheck.CheckNumber;
        }
        public DateTime GetGuestCheckOpenDateTime()
        {
            return this.guestCheck.CheckOpenTime;
        }
        public DbEmployee GetGuestCheckEmployee()
        {
            return this.guestCheck.CheckEmployee;
        }
        public int GetGuestCheckAttendence()
        {
            return this.guestCheck.Covers;
        }
        public decimal GetGuestCheckTax()
        {
            return this.guestCheck.Tax;
        }
        public int GetGuestCheckGratuity()
        {
            return 0;
        }
        public decimal GetGuestCheckTotalDue()
        {
            return this.guestCheck.TotalDue;
        }
        public decimal GetGuestCheckAutoServiceAmount()
        {
            return this.guestCheck.AutoServiceChargeTtl;
        }
        public decimal GetGuestCheckOtherCharges()
        {
            return this.guestCheck.Other;
        }
        public decimal GetGuestCheckDiscount()
        {
            return this.guestCheck.Discount;
        }
        public string GetGuestCheckServingPeriod()
        {
            return this.guestCheck.ServingPeriod.Name.ToString();
        }
        public CheckDetail GetGuestCheckDetail()
        {
            return this.guestCheck.Detail;
        }
        public string GetGuestCheckRoomName()
        {
            return this.guestCheck.DiningTableName.ToString();
        }

        /// <summary>
        /// Turning on any of the four grouping views makes Sort add decorator rows; ViewFireTimes
        /// alone only controls the display of hold and fire times.
        /// </summary>
        public bool ViewBySeat
        {
            get;
            set;
        }

        public bool ViewByCourse
        {
            get;
            set;
        }

        public bool ViewByMajorGroup
        {
            get;
            set;
        }

        public bool ViewByFamilyGroup
        {
            get;
            set;
        }

        public bool ViewFireTimes
        {
            get;
            set;
        }

        public CultureInfo CurrentCultureInfo
        {
            get;
            set;
        }

        public bool SortConfigurableDetail
        {
            get;
            set;
        }

        public bool DisplayFees
        {
            get;
            set;
        }

        public void ClearDetail()
        {
            this.List.Clear();
        }

        public bool Empty
        {
            get
            {
                return this.List == null || this.List.Count == 0;
            }
        }

        /// <summary>
        /// Catches every exception from Sort and only logs it, together with which inputs were
        /// null. If the failure comes after Init has cleared List, the list is left empty.
        /// </summary>
        internal void SortCheckDetail(GuestCheck guestCheck, DbRevenueCenterParameter RvcParm, Elmetor.PosCore.DataStore.DataStoreClient dataStore, int BaseCurrencyDp, bool mConsolidation, NumberFormatInfo numberInfo)
        {
            try
            {
                this.Sort(guestCheck, RvcParm, dataStore, BaseCurrencyDp, mConsolidation, numberInfo);
            }
            catch (Exception ex)
            {
                LogUtils.Log(ELogLevel.DEBUG, "Elmetor.Ops.State.CheckSession.SortCheckDetail exception: " + ex.ToString(), ErrorCode.NoError);
                LogUtils.Log(ELogLevel.DEBUG, ex.StackTrace, ErrorCode.NoError);
                bool isNullRvcParm = RvcParm == null;
                // Starts as true so that a null RvcParm is also logged as having a null format.
                bool isNullRvcParmFormat = true;
                if (!isNullRvcParm)
                {
                    isNullRvcParmFormat = RvcParm.Format == null;
                }
                bool isNullGuestCheck = guestCheck == null;
                LogUtils.Log(ELogLevel.DEBUG, string.Format("RvcParm is null {0}, RvcParmFormat Null {1}, guestCheck null {2}", isNullRvcParm, isNullRvcParmFormat, isNullGuestCheck), ErrorCode.NoError);
            }
        }

        /// <summary>
        /// Sorts without consolidation, using the instance's NumFmtInfo.
        /// </summary>
        public void Sort(GuestCheck check, DbRevenueCenterParameter rvcParm, DataStoreClient DS, int baseCurrencyDp)
        {
            this.Sort(check, rvcParm, DS, baseCurrencyDp, false, NumFmtInfo);
        }

        /// <summary>
        /// Records hideDeco for this sort and for later ones, then delegates to the six-argument
        /// overload with the instance's NumFmtInfo.
        /// </summary>
        public void Sort(GuestCheck check, DbRevenueCenterParameter rvcParm, DataStoreClient DS, int baseCurrencyDp, bool consolidate, NumberFormatInfo numinfo, bool hideDeco)
        {
            this.mHideDeco = hideDeco;
            this.Sort(check, rvcParm, DS, baseCurrencyDp, consolidate, NumFmtInfo);
        }
        
        public void Sort(GuestCheck check, DbRevenueCenterParameter rvcParm, DataStoreClient DS, int baseCurrencyDp, bool consolidate, NumberFormatInfo numinfo)
        {
            // Init clears List, and deferring notifications around it keeps that clear from being
            // announced on its own; listeners get one reset after the new rows are in.
            this.List.DeferNotification = true;
            this.Init(check, rvcParm, DS);
            this.List.DeferNotification = false;

            SortAndConsolidateParameters parameters = new SortAndConsolidateParameters();

            parameters.ViewBySeat = this.ViewBySeat;
            parameters.ViewByCourse = this.ViewByCourse;
            parameters.ViewFireTimes = this.ViewFireTimes;
            parameters.ViewByMajorGroup = this.ViewByMajorGroup;
            parameters.ViewByFamilyGroup = this.ViewByFamilyGroup;

            // Called before the assignments below, so any of those fields that SetForDisplay also
            // sets end up with the values assigned here.
            parameters.SetForDisplay(rvcParm, consolidate, this.SortConfigurableDetail, check.IsWasteActive);
            parameters.DiscountDebugMode = GuestCheck.DiscountDebugMode;
            parameters.Masking.IncludeFees = this.DisplayFees;
            parameters.CurrentLangId = this.CurrentLangId;

            // Decorator rows are requested only when at least one grouping view is on.
            parameters.AddDecorators = this.ViewBySeat || this.ViewByCourse || this.ViewByMajorGroup || this.ViewByFamilyGroup;

            parameters.Masking.DisplayHoldnFireTime = this.ViewFireTimes;
            parameters.CurrentCulture = this.CurrentCultureInfo;
            parameters.HideDecorators = this.mHideDeco;

            parameters.SeatFilteringActive = this.guestCheck.FilteringActive;
            // The seat list is built only while filtering is active; for example, a filter of
            // 3,1,2 is passed on as "1,2,3".
            if (parameters.SeatFilteringActive)
            {
                parameters.SeatsInFilter = this.GetSeatsInFilterString();
            }

            List<SortedDetailBase> sortedList;

            // For a voided closed check, both round bounds are set to the highest round number, so
            // masking covers just that round, with its voids included and voided items not
            // excluded.
            if (check.ClosedCheckVoid)
            {
                int maxRoundNumber = check.Detail.GetMaxRoundNumber(true);
                parameters.Masking.SetRoundbyRound(maxRoundNumber, maxRoundNumber);
                parameters.Masking.IncludeCurrentRoundVoids = true;
                parameters.Masking.ExcludeVoidedItems = false;
            }

            CheckDetailSorter sorter = new CheckDetailSorter();
            sorter.CheckDetailFormatOverride = this.CheckDetailFormatOverride;
            sorter.Sort(parameters, check, DS, baseCurrencyDp, out sortedList, numinfo);

            // Replaces List wholesale with the sorter's output.
            this.PopulateParentsFromSortedList(sortedList);
        }

        /// <summary>
        /// Sorts only miDtl and merges the result into the existing rows without a reset. The row
        /// with the same DetailLink is replaced, or the result is appended if there is none. Only
        /// the seat and course views are applied here, and no decorators are requested.
        /// </summary>
        internal void SortSingleMenuItem(GuestCheck check, DbMenuItemDetail miDtl, DbRevenueCenterParameter rvcParm, DataStoreClient DS, int baseCurrencyDp, NumberFormatInfo numinfo)
        {
            bool consolidate = false;   //consolidate happens only in the context of a new round

            // Init clears List, so it runs only when there is nothing to keep.
            if( this.List.Count == 0)//if list not empty, we already have revenue center and check information
                this.Init(check, rvcParm, DS);

            SortAndConsolidateParameters parameters = new SortAndConsolidateParameters();
            parameters.ViewBySeat = this.ViewBySeat;
            parameters.ViewByCourse = this.ViewByCourse;

            parameters.SetForDisplay(rvcParm, consolidate, this.SortConfigurableDetail, check.IsWasteActive);
            parameters.DiscountDebugMode = GuestCheck.DiscountDebugMode;
            parameters.Masking.IncludeFees = this.DisplayFees;

            if ( check.ClosedCheckVoid)
            {
                int maxRoundNumber = check.Detail.GetMaxRoundNumber(true);
                parameters.Masking.SetRoundbyRound(maxRoundNumber, maxRoundNumber);
                parameters.Masking.IncludeCurrentRoundVoids = true;
                parameters.Masking.ExcludeVoidedItems = false;
            }

            CheckDetailSorter sorter = new CheckDetailSorter(miDtl);
            sorter.CheckDetailFormatOverride = this.CheckDetailFormatOverride;

            List<SortedDetailBase> sortedList;
            sorter.Sort(parameters, check, DS, baseCurrencyDp, out sortedList, numinfo);

            bool gotOne = false;

            // When the sorter returns no rows or more than one, List is left as it is.
            if (sortedList.Count == 1)//either a new item is here, or an existing item has changed
            {
                // Only top-level rows are compared, so an item nested under another row is
                // appended rather than replaced.
                for (int i = 0; (i < List.Count) && (false == gotOne); i++)
                {
                    if (List[i].DetailItem.DetailLink == miDtl.DetailLink)// existing item - modification
                    { //replace the existing item in the list with the new one
                        gotOne = true;
                        this.ReplaceExistingItem(i, sortedList[0]);
                        break;
                    }
                }
                if (false == gotOne)
                {
                    this.List.Add(sortedList[0]);// maybe we need to do it on the main thread - see Work Singleton
                }
            }
        }

        /// <summary>
        /// Rebuilds List from the given rows under deferred notification, then sends one reset so
        /// that listeners refresh once instead of per row.
        /// </summary>
        public void PopulateParentsFromSortedList(List<SortedDetailBase> list)
        {
            this.List.DeferNotification = true;
            this.List.Clear();
            foreach(SortedDetailBase item in list)
            {
                this.List.Add(item);
            }
            this.Changed = true;
            this.List.DeferNotification = false;
            this.List.SendReset();
        }

        public void SendReset()
        {
            this.List.SendReset();
        }

        /// <summary>
        /// Appends a top-level (level 1) menu-item row. The void-reason name is looked up only for
        /// combo parents or standalone items.
        /// </summary>
        public void AddParent(DbMenuItemDetail item, int baseCurrencyDp)
        {
            MiSortedDetail sMi = new MiSortedDetail(item, baseCurrencyDp, this.CheckDetailFormatOverride, 1, this.NumFmtInfo, null);
            if (item.IsComboMealParent || !item.IsPartOfComboMeal)// Never set the reason if this is a side 
            {
                // Before Init there is no check to get the revenue center from, so the reason
                // lookup is skipped, but the row is still added.
                if (guestCheck != null)
                {
                    DataStoreClient.GetReasonName(item.VoidReasonID, ref sMi.ReasonName, this.DS, (int)guestCheck.RevenueCenterID); 
                }
            }
            this.List.Add(sMi);// maybe we need to do it on the main thread - see Work Singleton
            this.Changed = true;
        }

        /// <summary>
        /// Relies on call order: the condiment is attached to whatever row is currently last, so
        /// its parent must have just been added with AddParent. Unlike the methods that go through
        /// ReplaceExistingItem, it neither re-sets the row nor sets Changed.
        /// </summary>
        public void AddCondiment(DbMenuItemDetail item, int baseCurrencyDp)
        {            
            // A condiment is skipped only when all three hold: it is not shown in its default
            // state, detail debugging is off, and the item reports that its default should not
            // display.
            if ((false == item.DisplayWhenInDefaultState) && (false == CheckDetailSorter.DetailDebug) && item.DefaultCondimentShouldNotDisplay())
            {
                return;
            }
            if (this.List.Count > 0)
            {
                MiSortedDetail cond = new MiSortedDetail(item, baseCurrencyDp, this.CheckDetailFormatOverride, 2, this.NumFmtInfo, null);	
                MiSortedDetail parentMi = this.List[this.List.Count - 1] as MiSortedDetail;

                // If the last row is not a menu item, such as a discount row, the condiment is
                // dropped.
                if (null == parentMi)
                {
                    return;
                }
                if (item.CondimentLevel <= 1)//this condiment is not a child of any other condiment
                {
                    parentMi.Condiments.Add(cond);// maybe we need to do it on the main thread - see Work Singleton
                }
                else//this condiment belongs to a condiment (like a sub modifier)
                {
                    if (parentMi.Condiments.Count > 0)
                    {
                        parentMi.Condiments[parentMi.Condiments.Count - 1].Condiments.Add(cond);
                    }
                }
            }
        }

        /// <summary>
        /// Prefix condiments whose prefix is not plain go into the parent's Prefixs list, found
        /// through FindEntry, which also searches nested rows; this path neither re-sets a row nor
        /// sets Changed. Other condiments are matched against top-level rows first, then against
        /// their combo sides and those sides' condiments.
        /// </summary>
        public void AddCondimentToParent(DbMenuItemDetail parent, DbMenuItemDetail condiment, int baseCurrencyDp)
        {
            MiSortedDetail cond;
            if (condiment.PrefixCondiment && condiment.PrefixType != PrefixCategory.PLAIN)
            {
                MiSortedDetail parentMi = FindEntry(parent) as MiSortedDetail;
                if (null != parentMi)
                {
                    MiSortedDetail c = new MiSortedDetail(condiment, baseCurrencyDp, this.CheckDetailFormatOverride, 2, this.NumFmtInfo, null);              
                    parentMi.Prefixs.Add(c);
                }
                return;
            }
            cond = new MiSortedDetail(condiment, baseCurrencyDp, this.CheckDetailFormatOverride, 2, this.NumFmtInfo, null);

            // The same cond instance is used for whichever row matches; after a top-level match
            // the loop keeps scanning, while a side match returns at once.
            for (int i = 0; i < this.List.Count; i++)
            {
                MiSortedDetail parentMi = this.List[i] as MiSortedDetail;
                if (null != parentMi)
                {
                    if (parentMi.DetailItem.DetailLink == parent.DetailLink)//its a direct child
                    {
                        AddCondiment(condiment, cond, parentMi);
                        this.ReplaceExistingItem(i, parentMi);
                    }
                    else//might be a child of a child ...
                    {
                        // A match on a side, or on one of that side's condiments, attaches the new
                        // condiment to the side itself; AddCondiment then nests it by
                        // CondimentLevel.
                        foreach (MiSortedDetail sSide in parentMi.ComboSides)
                        {
                            if (sSide.DetailItem.DetailLink == parent.DetailLink)//its a direct child
                            {
                                AddCondiment(condiment, cond, sSide);
                                this.ReplaceExistingItem(i, parentMi);
                                return;
                            }
                            foreach (MiSortedDetail sSideCond in sSide.Condiments)
                            {
                                if (sSideCond.DetailItem.DetailLink == parent.DetailLink)
                                {
                                    AddCondiment(condiment, cond, sSide);
                                    this.ReplaceExistingItem(i, parentMi);
                                    return;
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attaches the fee to the first top-level menu-item row with the parent's DetailLink.
        /// Nested rows are not searched, and no row is re-set and Changed is not set.
        /// </summary>
        public void AddFee(DbMenuItemDetail parent, DbServiceChargeDetail item, int baseCurrencyDp)
        {
            if(this.List.Count > 0)
            {
                for(int i =0 ; i < this.List.Count; i++)
                {
                    MiSortedDetail pMi = List[i] as MiSortedDetail;
                    if (null != pMi)
                    {
                        if (pMi.DetailItem.DetailLink == parent.DetailLink)
                        {
                            SvcChgSortedDetail sCharge = new SvcChgSortedDetail(item, baseCurrencyDp, this.CheckDetailFormatOverride, this.NumFmtInfo);
                            pMi.Fees.Add(sCharge);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears every fee on the first top-level row matching the parent, without re-setting the
        /// row or setting Changed.
        /// </summary>
        public void RemoveFees(DbMenuItemDetail parent)
        {
            if (this.List.Count > 0)
            {
                for (int i = 0; i < this.List.Count; i++)
                {
                    MiSortedDetail pMi = List[i] as MiSortedDetail;
                    if (null != pMi)
                    {
                        if (pMi.DetailItem.DetailLink == parent.DetailLink)
                        {
                            pMi.Fees.Clear();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A level 1 condiment goes directly under parentMi; a deeper one goes under parentMi's
        /// last condiment. For example, a level 2 condiment added where the condiments are [A, B]
        /// lands under B. A deeper condiment with no existing condiment to sit under is dropped.
        /// </summary>
        static private void AddCondiment(DbMenuItemDetail condiment, MiSortedDetail cond, MiSortedDetail parentMi)
        {
            if (condiment.CondimentLevel <= 1)//this condiment is not a child of any other condiment
            {
                parentMi.Condiments.Add(cond);// maybe we need to do it on the main thread - see Work Singleton
            }
            else//this condiment belongs to a condiment (like a sub modifier)
            {
                if (parentMi.Condiments.Count > 0)
                {
                    parentMi.Condiments[parentMi.Condiments.Count - 1].Condiments.Add(cond);
                }
            }
        }

        /// <summary>
        /// Searches only top-level rows and their direct condiments, so condiments on combo sides
        /// or under other condiments are not removed.
        /// </summary>
        public void RemoveCondimentFromParent(DbMenuItemDetail parent, DbMenuItemDetail condiment)
        {
            for (int i = 0; i < this.List.Count; i++)
            {
                MiSortedDetail parentMi = this.List[i] as MiSortedDetail;
                if (null != parentMi)
                {
                    if (parentMi.DetailItem.DetailLink == parent.DetailLink)
                    {
                        for (int j = 0; j < parentMi.Condiments.Count; j++)
                        {
                            if (parentMi.Condiments[j].DetailItem.DetailLink == condiment.DetailLink)
                            {
                                parentMi.Condiments.RemoveAt(j);
                                this.ReplaceExistingItem(i, parentMi);
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Goes up to the top-level parent, because List holds only top-level rows. The old
        /// condiment is looked for first among each combo side's direct condiments, then among the
        /// parent's own, and the first match is replaced.
        /// </summary>
        public void ReplaceCondimentInParent(DbMenuItemDetail parent, DbMenuItemDetail oldCondiment, DbMenuItemDetail newCondiment, int baseCurrencyDp)
        {
            bool wasFound = false;
            DbMenuItemDetail topLevelItem = parent.GetTopLevelParent() as DbMenuItemDetail;
            if (null == topLevelItem)
            {
                return;
            }
            for (int i = 0; i < this.List.Count; i++)
            {
                MiSortedDetail parentItem = this.List[i] as MiSortedDetail;
                if (null != parentItem)
                {
                    if (parentItem.DetailItem.DetailLink == topLevelItem.DetailLink)
                    {
                        foreach (MiSortedDetail s in parentItem.ComboSides)
                        {
                            if (ReplaceCondiment(oldCondiment, newCondiment, baseCurrencyDp, s))
                            {
                                wasFound = true;
                                break;
                            }
                        }
                        if (false == wasFound)
                        {
                            wasFound = ReplaceCondiment(oldCondiment, newCondiment, baseCurrencyDp, parentItem);
                        }
                        if (wasFound)
                        {
                            this.ReplaceExistingItem(i, parentItem);
                            return;
                        }
                    }
                }
            }
        }

        private bool ReplaceCondiment(DbMenuItemDetail oldCondiment,DbMenuItemDetail newCondiment, int baseCurrencyDp, MiSortedDetail mi)
        {
            // The new row is inserted at the old index, so the condiment keeps its place in the
            // display order.
            for (int j = 0; j < mi.Condiments.Count; j++)
            {
                if (mi.Condiments[j].DetailItem.DetailLink == oldCondiment.DetailLink)
                {
                    mi.Condiments.RemoveAt(j);
                    MiSortedDetail nc = new MiSortedDetail(newCondiment, baseCurrencyDp, this.CheckDetailFormatOverride, 2, this.NumFmtInfo, null);
                    mi.Condiments.Insert(j, nc);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The last row is tried first, since that is usually the item being edited; otherwise
        /// every row is tried, including the last one again, until one matches.
        /// </summary>
        public void ParentChanged(CheckDetailItem item)
        {
            if (this.List.Count > 0)
            {
                if (false == this.UpdateItem(item, this.List[this.List.Count - 1]))
                {
                    foreach (SortedDetailBase sItem in this.List)
                    {
                        if (this.UpdateItem(item, sItem))
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Matches either the row's own item or any combo side or condiment in its flattened list.
        /// The matched row is then set again at its own index, which raises the change through
        /// ReplaceExistingItem.
        /// </summary>
        public bool UpdateItem(CheckDetailItem item, SortedDetailBase sItem)
        {
            if (item.DetailLink == sItem.DetailItem.DetailLink)
            {
                this.ReplaceExistingItem(this.List.IndexOf(sItem), sItem);
                return true;
            }

            DbMenuItemDetail mi = sItem.DetailItem as DbMenuItemDetail;
            if (null != mi)
            {
                List<DbMenuItemDetail> results = mi.GetFlattenedListOfComboSidesAndCondiments().Cast<DbMenuItemDetail>().ToList();
                foreach (DbMenuItemDetail m in results)
                {
                    if (item.DetailLink == m.DetailLink)
                    {
                        this.ReplaceExistingItem(this.List.IndexOf(sItem), sItem);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Routes every in-place change through one place that also sets Changed.
        /// </summary>
        private void ReplaceExistingItem(int index, SortedDetailBase item)
        {
            this.List.ReplaceItem(index, item);
            this.Changed = true;
        }

        /// <summary>
        /// Reads guestCheck.RevenueCenterID when a void reason is present, so Init must have run
        /// before voided service charges are added.
        /// </summary>
        public void AddServiceCharge(DbServiceChargeDetail item, int baseCurrencyDp)
        {
            SvcChgSortedDetail svcTotal = new SvcChgSortedDetail(item, baseCurrencyDp, this.CheckDetailFormatOverride, this.NumFmtInfo);
            if (item.VoidReasonID != 0)
            {
                DataStoreClient.GetReasonName(item.VoidReasonID, ref svcTotal.ReasonName, this.DS, (int)guestCheck.RevenueCenterID);
            }
            this.List.Add(svcTotal);
            this.Changed = true;

        }

        public void AddExtensibilityData(DbExtensibilityDataDetail item)
        {
            // Passes 0 for the currency decimal places; the overload below takes the value from
            // the caller.
            ExtensibilityDataSortedDetail  svcTotal = new ExtensibilityDataSortedDetail(item, 0, this.CheckDetailFormatOverride, this.NumFmtInfo);
            this.List.Add(svcTotal);
            this.Changed = true;
        }

        public void AddExtensibilityData(DbExtensibilityDataDetail item, int baseCurrencyDp)
        {
            ExtensibilityDataSortedDetail svcTotal = new ExtensibilityDataSortedDetail(item, baseCurrencyDp, this.CheckDetailFormatOverride, this.NumFmtInfo);
            this.List.Add(svcTotal);
            this.Changed = true;
        }

        public void AddDiscount(DbDiscountDetail item, int baseCurrencyDp)
        {
            DscSortedDetail dsc = new DscSortedDetail(item, baseCurrencyDp, this.CheckDetailFormatOverride, this.NumFmtInfo);
            this.List.Add(dsc);
            this.Changed = true;
        }

        public void AddTender(DbTenderMediaDetail item, int baseCurrencyDp)
        {
            TenderSortedDetail svcTotal = new TenderSortedDetail(item, baseCurrencyDp, this.CheckDetailFormatOverride, this.NumFmtInfo);
            this.List.Add(svcTotal);
            this.Changed = true;
        }

        public void AddDeposit(DbDepositDetail item, int baseCurrencyDp, int languageId)
        {
            DepositSortedDetail svcTotal = new DepositSortedDetail(item, baseCurrencyDp, this.CheckDetailFormatOverride, this.NumFmtInfo, languageId);
            this.List.Add(svcTotal);
            this.Changed = true;
        }

        /// <summary>
        /// The sign of the DetailLink difference gives the order; for example, links 5 and 9 give
        /// -4, so item1 sorts first.
        /// </summary>
        protected int Compare(CheckDetailItem item1, CheckDetailItem item2)
        {
            return item1.DetailLink - item2.DetailLink;
        }

        /// <summary>
        /// Checks each top-level row, then that row's flattened menu-item descendants, before
        /// moving to the next row, and returns the first match or null.
        /// </summary>
        public SortedDetailBase FindEntry(CheckDetailItem item)
        {
            foreach (SortedDetailBase sItem in this.List)
            {
                if (sItem.DetailItem.DetailLink == item.DetailLink)
                {
                    return sItem;
                }

                if (sItem is MiSortedDetail)
                {
                    List<SortedDetailBase> sItemList = (sItem as MiSortedDetail).GetFlattenedMenuItemList().ToList();
                    foreach (SortedDetailBase e in sItemList)
                    {
                        if (e.DetailItem.DetailLink == item.DetailLink)
                            return e;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// For each row, yields the items of its DetailList, then each item's flattened list, then
        /// each of those entries' flattened lists. Null entries are still yielded but not descended
        /// into.
        /// </summary>
        public IEnumerable<CheckDetailItem> GetFlattenedList()
        {
            foreach (SortedDetailBase item in this.List)
            {
                foreach (CheckDetailItem checkDetailItem in item.DetailList)
                {
                    yield return checkDetailItem;

                    if (checkDetailItem != null)
                    {
                        foreach (CheckDetailItem c in checkDetailItem.GetFlattenedList())
                        {
                            yield return c;

                            if (c != null)
                            {
                                foreach (CheckDetailItem d in c.GetFlattenedList())
                                {
                                    yield return d;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Yields each menu-item row followed by its flattened descendants, then all decoration
        /// rows after every menu item. Other row types are left out, and decorations lose their
        /// place among the items.
        /// </summary>
        public IEnumerable<SortedDetailBase> GetFlattenedMenuItemSortedDetailList()
        {
            foreach (SortedDetailBase sortedDetail in this.List.Where(sortedDetail => sortedDetail is MiSortedDetail))
            {
                MiSortedDetail miSortedDetail = sortedDetail as MiSortedDetail;
                yield return miSortedDetail;

                foreach (SortedDetailBase e in miSortedDetail.GetFlattenedMenuItemList())
                {
                    yield return e;
                }
            }

            foreach (SortedDetailBase item in this.List.Where(item => item is DecorationSortedDetail))
            {
                DecorationSortedDetail sortedDetail = item as DecorationSortedDetail;
                yield return sortedDetail;
            }
        }

        /// <summary>
        /// Yields each top-level row followed by its combo sides only; condiments and fees are not
        /// included.
        /// </summary>
        public IEnumerable<SortedDetailBase> GetFlattenedSortedDetailList()
        {
            foreach (SortedDetailBase sortedDetail in this.List)
            {
                yield return sortedDetail;

                if (sortedDetail is MiSortedDetail)
                {
                    foreach (SortedDetailBase sD in (sortedDetail as MiSortedDetail).ComboSides)
                    {
                        yield return sD;
                    }
                }
            }
        }
        /// <summary>
        /// These totals come straight from the bound check and are 0 before Init.
        /// </summary>
        public decimal Subtotal
        {
            get
            {
                if (null == this.guestCheck)
                {
                    return 0.0M;
                }
                return this.guestCheck.Subtotal;
            }
        }

        public decimal SalesTotal
        {
            get
            {
                if (null == this.guestCheck)
                {
                    return 0.0M;
                }
                return this.guestCheck.SalesTotal;
            }
        }

        public decimal Discount
        {
            get
            {
                if (null == this.guestCheck)
                {
                    return 0.0M;
                }
                return this.guestCheck.Discount;
            }
        }

        public decimal Tax
        {
            get
            {
                if (null == this.guestCheck)
                {
                    return 0.0M;
                }
                return this.guestCheck.Tax;
            }
        }

        public decimal Other
        {
            get
            {
                if (null == this.guestCheck)
                {
                    return 0.0M;
                }
                return this.guestCheck.Other;
            }
        }

        public decimal AutoServiceCharge
        {
            get
            {
                if (null == this.guestCheck)
                {
                    return 0.0M;
                }
                return this.guestCheck.AutoServiceChargeTtl;
            }
        }

       
        /// <summary>
        /// Unlike the totals above, this is summed from the rows: tender rows count unless they are
        /// change. For example, tenders of 20 and 10 plus a change row give 30.
        /// </summary>
        public decimal TenderTotal
        {
            get
            {
                decimal result = 0.0M;
                if (null != this.List)
                {
                    foreach (SortedDetailBase sDetail in this.List)
                    {
                        if (     (sDetail.DetailTypeSortOrder == SortedDetailBase.TypeSortOrder.Tender) //handles tenders and change tenders volte the system so we need to test
                            &&  !(sDetail.DetailItem.IsChange()))
                        {
                            result += sDetail.Amount;
                        }
                    }
                }
                return result;
            }
        }

        public DbKey.OrdTypeID CheckOrdTypeID 
        {
            get
            {
                if (null == this.guestCheck)
                {
                    // Before Init, the default order type ID is returned.
                    return default(DbKey.OrdTypeID);
                }
                return this.guestCheck.ActiveOrderType.OrdTypeID;
            }
        }

        /// <summary>
        /// Sorts the check's own SeatFilter in place, then joins it with commas; for example, [4,
        /// 2] becomes "2,4", and an empty filter gives an empty string.
        /// </summary>
        private string GetSeatsInFilterString()
        {
            if (this.guestCheck.Detail.SeatFilter != null)
            {
                this.guestCheck.Detail.SeatFilter.Sort();
                StringBuilder seatsInFilter = new StringBuilder();
                foreach (int seat in this.guestCheck.Detail.SeatFilter)
                {
                    seatsInFilter.AppendFormat("{0},", seat);
                }
                return seatsInFilter.ToString().TrimEnd(new char[] { ',' });
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
