/*
 * Collapses a check's sorted detail lines in place so that like entries print as one row with
 * summed counts, amounts and detail records. The constructor keeps the caller's list, options,
 * currency decimal places and number format. Consolidate then runs fixed passes: condiment prices
 * are rolled into parents first, and only when consolidation is enabled are condiments merged
 * inside each item, identical parents merged, parents with differing condiments merged, and
 * finally combo meals and their sides. Each pass walks the list with nested index loops, folds a
 * later matching entry into the earlier one and removes the later one, so the first occurrence
 * survives and keeps its first detail record. A family of predicate methods decides whether two
 * entries may merge, and the menu item, discount, service charge and fee checks all pass through
 * the shared seat, void, round, count-limit and course checks.
 */
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using System;
using System.Collections.Generic;
using System.Globalization;
using Elmetor.LES.MWS.Utils;

#region Elmetor.PosCore.Checks

namespace Elmetor.PosCore.Checks
{
    using PosCore.DataStore;
    using PosCore.DataStore.DbRecords;

    /// <summary>
    /// Works on one list per instance and mutates it, so callers see the consolidated result in the
    /// same list object they passed in.
    /// </summary>
    public class CheckDetailConsolidator {
        /// <summary>
        /// Shared by every pass. Entries are removed while looping, so each loop steps its index
        /// back after RemoveAt to revisit the slot the next entry slid into.
        /// </summary>
        private List<SortedDetailBase> mList;
        private SortAndConsolidateParameters mParameters;
        private DataStoreClient mDS;
        /// <summary>
        /// Used with mCheckNumFmtInfo for every FormattedAmount rewrite through CurrencyToString,
        /// and for the temporary fee wrappers built in FeesMatch.
        /// </summary>
        private int mBaseCurrencyDp;
        private NumberFormatInfo mCheckNumFmtInfo;

        public CheckDetailConsolidator(SortAndConsolidateParameters parameters, List<SortedDetailBase> list, DataStoreClient datastore, int baseCurrencyDp, NumberFormatInfo numFmtInfo) {
            mParameters = parameters;
            mList = list;
            mDS = datastore;
            mBaseCurrencyDp = baseCurrencyDp;
            mCheckNumFmtInfo = numFmtInfo;
        }

        /// <summary>
        /// Rollup runs even when the consolidation switch is off. Condiments are collapsed before
        /// parents are compared, so CondimentsMatch, which pairs condiments by position, sees
        /// already-collapsed lists. The identical-condiment pass runs before the mismatched one, so
        /// rows that match exactly are summed condiment by condiment instead of having their
        /// condiment lists concatenated.
        /// </summary>
        public void Consolidate() {
            RollupCondimentPrices();
            if (mParameters.Consolidation.Consolidate) {
                ConsolidateCondiments();
                ConsolidateIdenticalParents();
                ConsolidateMenuItemsWithMismatchedCondiments();
                ConsolidateComboMeals();
            }
        }

        /// <summary>
        /// iterates over mList, consolidating identical parents (plus their condiemnts) into the first
        /// parent found, removing subsequent ones
        /// </summary>
        private void ConsolidateIdenticalParents() {
            // Stops one short of the end because the last entry has nothing after it to absorb;
            // the helpers only remove entries after i, never i itself.
            for (int i = 0; i < mList.Count - 1; i++) {
                SortedDetailBase lhs = mList[i];
                // NoConsolidation entries are left as they are and are not removed here, even with
                // a zero count.
                if (lhs.NoConsolidation == false) {
                    if (lhs is MiSortedDetail) {
                        ConsolidateMenuItemsWithMatchingCondiments(i, (MiSortedDetail)lhs);
                    }
                    else if (lhs is DscSortedDetail) {
                        ConsolidateDiscounts(i, (DscSortedDetail)lhs);
                    }
                    else if (lhs is SvcChgSortedDetail) {
                        ConsolidateServiceCharges(i, (SvcChgSortedDetail)lhs);
                    }

                    // Merging can cancel counts; for example, a +1 row absorbing a -1 row of the
                    // same item ends at 0. Such a row is dropped and i is stepped back so the
                    // entry that moves into slot i is still examined.
                    if (lhs.Count == 0) {
                        mList.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Folds every later plain (non-combo) menu item that passes the parent checks and has an
        /// identical condiment tree into lhs; combo meals are left to
        /// ConsolidateIdenticalComboMeals.
        /// </summary>
        private void ConsolidateMenuItemsWithMatchingCondiments(int startOffset, MiSortedDetail lhs) {
            if (!ParentMenuItemMayBeConsolidated(lhs, false)) {
                return;
            }

            if (lhs.ComboSides.Count > 0) {
                return;
            }

            for (int i = startOffset + 1; i < mList.Count; i++) {
                MiSortedDetail rhs = mList[i] as MiSortedDetail;
                if (rhs != null && rhs.ComboSides.Count <= 0) {
                    // Each item must pass the single-item gate, then the pair must pass the shared
                    // and menu item specific checks, including matching fees.
                    if (ParentMenuItemMayBeConsolidated(rhs, false) && ParentMenuItemsMayBeConsolidated(lhs, rhs)) {
                        if (CondimentsMatch(lhs, rhs)) {
                            ConsolidateMatchingMenuItemAndCondiments(lhs, rhs);
                            mList.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Formats with the check's base currency decimal places and number format; every amount
        /// rewrite in this class goes through here.
        /// </summary>
        private string CurrencyToString(decimal data) {
            return MathUtils.CurrencyToString(data, mBaseCurrencyDp, mCheckNumFmtInfo);
        }

        /// <summary>
        /// Precondition: CondimentsMatch has confirmed that both items have the same number of
        /// condiments in the same order, because condiments are paired by index and
        /// rhs.Condiments[iCnd] would throw otherwise.
        /// </summary>
        private void ConsolidateMatchingMenuItemAndCondiments(MiSortedDetail lhs, MiSortedDetail rhs) {

            ConsolidateItems(lhs, rhs);
            ConsolidateFees(lhs, rhs);
            if (lhs.Condiments != null) {
                for (int iCnd = 0; iCnd < lhs.Condiments.Count; iCnd++) {
                    MiSortedDetail lhsCondiment = lhs.Condiments[iCnd];
                    MiSortedDetail rhsCondiment = rhs.Condiments[iCnd];
                    lhsCondiment.Count = lhsCondiment.Count + rhsCondiment.Count;
                    lhsCondiment.Amount += rhsCondiment.Amount;
                    // A zero total keeps whatever FormattedAmount the condiment already had.
                    if (lhsCondiment.Amount != 0M) {
                        lhsCondiment.FormattedAmount = CurrencyToString(lhsCondiment.Amount);
                    }
                    ConsolidateFees(lhsCondiment, rhsCondiment);
                }
            }
        }

        /// <summary>
        /// Looser merge for plain menu items whose condiments differ. Each item must allow it
        /// through ConsolParentWCond on its first detail record, and the pair must share the count
        /// sign, so sales and voids are not netted here. The condiments of rhs are appended to lhs,
        /// and rhs is removed.
        /// </summary>
        private void ConsolidateMenuItemsWithMismatchedCondiments() {
            if (!mParameters.Consolidation.ConsolidateMenuItemsWithMismatchedCondiments) {
                return;
            }

            for (int i = 0; i < mList.Count - 1; i++) {
                MiSortedDetail lhs = mList[i] as MiSortedDetail;
                if (lhs != null && lhs.ComboSides.Count <= 0) {
                    if (ParentMenuItemMayBeConsolidated(lhs, true)) {
                        for (int j = i + 1; j < mList.Count; j++) {
                            MiSortedDetail rhs = mList[j] as MiSortedDetail;
                            if (rhs != null && rhs.ComboSides.Count <= 0) {
                                // Counts 2 and 3 share sign 1 and merge to 5; counts 2 and -1 do
                                // not merge.
                                if (ParentMenuItemMayBeConsolidated(rhs, true) && Math.Sign(lhs.Count) == Math.Sign(rhs.Count)) {
                                    if (ParentMenuItemsMayBeConsolidated(lhs, rhs)) {
                                        // MergeCondiments only touches the condiment lists and
                                        // their count text, while ConsolidateItems sums the count,
                                        // the amount and the detail records.
                                        MergeCondiments(lhs, rhs);
                                        ConsolidateItems(lhs, rhs);
                                        mList.RemoveAt(j);
                                        j--;
                                    }
                                }
                            }
                        }
                    }

                    // A lhs whose count is already zero is removed here as well, even if it merged
                    // with nothing.
                    if (lhs.Count == 0) {
                        mList.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Whole meals are merged first, then duplicate sides within each surviving meal.
        /// </summary>
        private void ConsolidateComboMeals() {
            ConsolidateIdenticalComboMeals();
            ConsolidateIdenticalComboMealsSidesInSameMeal();
        }

        /// <summary>
        /// Merges combo meals only when both main items pass the parent checks, share the count
        /// sign, and have matching condiment trees and matching sides in the same order. Sides are
        /// summed pairwise first, then the main item and its condiments.
        /// </summary>
        private void ConsolidateIdenticalComboMeals() {
            for (int i = 0; i < mList.Count - 1; i++) {
                MiSortedDetail lhs = mList[i] as MiSortedDetail;
                if (lhs != null && lhs.ComboSides.Count > 0) {
                    if (ParentMenuItemMayBeConsolidated(lhs, false)) {
                        for (int j = i + 1; j < mList.Count; j++) {
                            MiSortedDetail rhs = mList[j] as MiSortedDetail;
                            if (rhs != null && rhs.ComboSides.Count > 0) {
                                if (ParentMenuItemMayBeConsolidated(rhs, false) && Math.Sign(lhs.Count) == Math.Sign(rhs.Count)) {
                                    if (ParentMenuItemsMayBeConsolidated(lhs, rhs) && CondimentsMatch(lhs, rhs) && ComboSidesMatch(lhs, rhs)) {
                                        ConsolidateAllComboSidesForIdenticalComboMeals(lhs, rhs);
                                        ConsolidateMatchingMenuItemAndCondiments(lhs, rhs);
                                        mList.RemoveAt(j);
                                        j--;
                                    }
                                }
                            }
                        }
                    }
                    if (lhs.Count == 0) {
                        mList.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Relies on ComboSidesMatch having confirmed equal side counts; sides are paired by index,
        /// and each pair is summed with its condiments and fees.
        /// </summary>
        private void ConsolidateAllComboSidesForIdenticalComboMeals(MiSortedDetail lhsCombo, MiSortedDetail rhsCombo) {
            for (int i = 0; i < lhsCombo.ComboSides.Count; i++) {
                MiSortedDetail lhsSide = lhsCombo.ComboSides[i];
                MiSortedDetail rhsSide = rhsCombo.ComboSides[i];
                ConsolidateMatchingMenuItemAndCondiments(lhsSide, rhsSide);
            }
        }

        /// <summary>
        /// Visits every combo parent, including ones that were not merged with another meal; the
        /// loop runs to the full count because nothing is removed from mList here.
        /// </summary>
        private void ConsolidateIdenticalComboMealsSidesInSameMeal() {
            for (int i = 0; i < mList.Count; i++) {
                MiSortedDetail parent = mList[i] as MiSortedDetail;
                if (parent != null && parent.ComboSides.Count > 0) {
                    ConsolidateIdenticalComboMealsSidesInSameMeal(parent);
                }
            }
        }

        /// <summary>
        /// Within one meal, a later side that passes the pair checks and has matching condiments is
        /// folded into the earlier side and removed from ComboSides, so two identical sides show as
        /// one row with count 2.
        /// </summary>
        private void ConsolidateIdenticalComboMealsSidesInSameMeal(MiSortedDetail mi) {
            if (mi.ComboSides.Count == 0) {
                return;
            }

            for (int i = 0; i < mi.ComboSides.Count - 1; i++) {
                MiSortedDetail lhs = mi.ComboSides[i];
                for (int j = i + 1; j < mi.ComboSides.Count; j++) {
                    MiSortedDetail rhs = mi.ComboSides[j];
                    // Sides are not screened with ParentMenuItemMayBeConsolidated, but
                    // NoConsolidation still blocks them through CommonConsolidationChecksOk.
                    if (ParentMenuItemsMayBeConsolidated(lhs, rhs)) {
                        if (CondimentsMatch(lhs, rhs)) {
                            ConsolidateMatchingMenuItemAndCondiments(lhs, rhs);
                            mi.ComboSides.RemoveAt(j);
                            j--;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Folds each later discount with the same discount id that passes the shared checks into
        /// lhs. There is no sign check, so a discount and its void can net to zero and are then
        /// removed by the caller.
        /// </summary>
        private void ConsolidateDiscounts(int startOffset, DscSortedDetail lhs) {
            for (int i = startOffset + 1; i < mList.Count; i++) {
                SortedDetailBase rhs = mList[i];
                if (rhs is DscSortedDetail && DiscountsMayBeConsolidated(lhs, (DscSortedDetail)rhs)) {
                    ConsolidateItems(lhs, rhs);
                    mList.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Folds each later service charge with the same service charge id that passes the shared
        /// checks into lhs, in the same way as discounts.
        /// </summary>
        private void ConsolidateServiceCharges(int startOffset, SvcChgSortedDetail lhs) {
            for (int i = startOffset + 1; i < mList.Count; i++) {
                SortedDetailBase rhs = mList[i];
                if (rhs is SvcChgSortedDetail && ServiceChargesMayBeConsolidated(lhs, (SvcChgSortedDetail)rhs)) {
                    ConsolidateItems(lhs, rhs);
                    mList.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Applies only when the option is on and the row's first detail record has
        /// ConsolCndmntPrice set. It runs before any merging, so a parent's amount already includes
        /// its condiments when rows are summed later.
        /// </summary>
        private void RollupCondimentPrices() {
            if (mParameters.Consolidation.RollupCondimentPrice) {
                foreach (SortedDetailBase detail in mList) {
                    if (detail is MiSortedDetail) {
                        // The cast expects the first detail record of a menu item row to be a
                        // DbMenuItemDetail.
                        if (((DbMenuItemDetail)detail.DetailList[0]).ConsolCndmntPrice) {
                            RollupCondimentPrices((MiSortedDetail)detail);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// if ConsolCndmntPrice is set for any item in the list, rollup the prices into their parents and clear the prices from the condiment sorted details.
        /// </summary>
        private void RollupCondimentPrices(MiSortedDetail parent) {
            // Each detail record in the row adds its own flattened condiment totals. Example: a
            // 5.00 parent with condiments of 0.50 and 0.75 ends at 6.25, and the condiment rows
            // show no price.
            foreach (DbMenuItemDetail each in parent.DetailList) {
                decimal price = 0;
                foreach (DbMenuItemDetail cond in each.GetFlattenedCondiments()) {
                    price += cond.Total;
                }
                if (price != 0) {
                    parent.Amount += price;
                    // The amount text is blanked when the sum lands on zero, for example a 1.00
                    // item with a -1.00 condiment.
                    parent.FormattedAmount = parent.Amount == 0 ? "" : CurrencyToString(parent.Amount);
                }

                // Clears every condiment level beneath the parent so that the rolled-up price is
                // not shown twice.
                ClearCondimentPrices(parent.Condiments);
            }
        }

        /// <summary>
        /// Recurses through nested condiments, setting each amount to zero and its text to empty.
        /// </summary>
        private void ClearCondimentPrices(List<MiSortedDetail> list) {
            foreach (MiSortedDetail each in list) {
                each.Amount = 0;
                each.FormattedAmount = "";
                ClearCondimentPrices(each.Condiments);
            }
        }

        /// <summary>
        /// Collapses duplicate condiments inside each menu item row; the top-level list itself
        /// keeps the same entries.
        /// </summary>
        private void ConsolidateCondiments() {
            if (!mParameters.Consolidation.ConsolidateCondiments) {
                return;
            }

            foreach (SortedDetailBase detail in mList) {
                if (detail is MiSortedDetail) {
                    ConsolidateCondiments((MiSortedDetail)detail);
                }
            }
        }

        /// <summary>
        /// Check each condiment to see if it may be consolidated into an earlier member of the list
        /// </summary>
        private void ConsolidateCondiments(MiSortedDetail mi) {

            // With zero or one condiment at this level there is nothing to pair.
            if (mi.Condiments.Count <= 1) {
                return;
            }


            for (int i = 0; i < mi.Condiments.Count - 1; i++) {
                MiSortedDetail condiment = mi.Condiments[i];
                // A NoConsolidation condiment neither absorbs later ones nor is removed for a zero
                // count; CondimentsMayBeConsolidated also refuses it when it appears on the right.
                if (condiment.NoConsolidation) {
                    continue;
                }

                for (int j = i + 1; j < mi.Condiments.Count; j++) {
                    MiSortedDetail condiment2 = mi.Condiments[j];
                    if (CondimentsMayBeConsolidated(condiment, condiment2)) {
                        ConsolidateItems(condiment, condiment2);
                        ConsolidateFees(condiment, condiment2);
                        // A count of 1 or -1 leaves the count text blank; two single entries of
                        // the same condiment become count 2 and show "2".
                        condiment.FormattedCount = Math.Abs(condiment.Count) == 1 ? "" : condiment.FormattedCount = condiment.Count.ToString();
                        condiment.FormattedAmount = condiment.Amount == 0 ? "" : CurrencyToString(condiment.Amount);
                        mi.Condiments.RemoveAt(j);
                        j--;
                    }
                }
                // A condiment netted to zero, for example 1 and -1 of the same condiment, is
                // dropped unless it carries prefixes, and i is stepped back to re-examine the
                // slot.
                if (condiment.Count == 0 && condiment.Prefixs.Count == 0) {
                    mi.Condiments.RemoveAt(i);
                    i--;
                }
            }

            // Each nested level is collapsed only after its own level is done.
            foreach (MiSortedDetail condiment in mi.Condiments) {
                ConsolidateCondiments(condiment);
            }
        }

        /// <summary>
        /// Single-item gate used before menu item pairs are compared. With superConsolidation
        /// false, only the two flags matter; true adds the ConsolParentWCond requirement of the
        /// mismatched-condiment pass.
        /// </summary>
        private bool ParentMenuItemMayBeConsolidated(MiSortedDetail item, bool superConsolidation) {
            // first check no consolidationn flags
            if (item.NoConsolidation) {
                return false;
            }

            // then check no consolidation with condiments
            if (item.NoConsolidationWithCondiments && item.Condiments.Count > 0) {
                return false;
            }

            // see if item passes super consolidation test
            if (superConsolidation && !((DbMenuItemDetail)item.DetailList[0]).ConsolParentWCond) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Always rewrites both text fields, even for a count of 1 or an amount of zero, unlike the
        /// condiment and fee paths that blank them. The rhs records are appended, so
        /// lhs.DetailList[0] stays the record that later comparisons read.
        /// </summary>
        private void ConsolidateItems(SortedDetailBase lhs, SortedDetailBase rhs) {
            lhs.Count += rhs.Count;
            lhs.Amount += rhs.Amount;
            lhs.FormattedCount = lhs.Count.ToString();
            lhs.FormattedAmount = CurrencyToString(lhs.Amount);

            // add rhs objects to lhs to aggregate the collection
            foreach (CheckDetailItem d in rhs.DetailList) {
                lhs.DetailList.Add(d);
            }
        }

        // DISCOUNTS
        private bool DiscountsMayBeConsolidated(DscSortedDetail lhs, DscSortedDetail rhs) {

            // Casts the first detail record of each side to a discount record and compares only
            // the discount ids; the amounts are not compared.
            if (!CommonConsolidationChecksOk(lhs, rhs)) {
                return false;
            }

            DbDiscountDetail lDetail = lhs.DetailList[0] as DbDiscountDetail;
            DbDiscountDetail rDetail = rhs.DetailList[0] as DbDiscountDetail;
            if (lDetail.DscntID != rDetail.DscntID) {
                return false;
            }

            return true;
        }

        // SERVICE CHARGES
        private bool ServiceChargesMayBeConsolidated(SvcChgSortedDetail lhs, SvcChgSortedDetail rhs) {
            // Casts the first detail record of each side to a service charge record and compares
            // only the service charge ids.
            if (!CommonConsolidationChecksOk(lhs, rhs)) {
                return false;
            }

            DbServiceChargeDetail lDetail = lhs.DetailList[0] as DbServiceChargeDetail;
            DbServiceChargeDetail rDetail = rhs.DetailList[0] as DbServiceChargeDetail;
            if (lDetail.SvcChgID != rDetail.SvcChgID) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shared by discount, service charge, menu item and fee comparisons; every flag is read
        /// from each side's first detail record.
        /// </summary>
        private bool CommonConsolidationChecksOk(SortedDetailBase lhs, SortedDetailBase rhs) {
            // not consolidated if either item doesn't permit it
            if (lhs.NoConsolidation || rhs.NoConsolidation) {
                return false;
            }

            // (optional) seats must match
            if (mParameters.Consolidation.SeatsMustMatch && lhs.DetailList[0].Seat != rhs.DetailList[0].Seat) {
                return false;
            }

            // (optional) void or return flags must match
            if (!mParameters.Consolidation.ConsolidateVoidsAndReturns && (lhs.DetailList[0].Void != rhs.DetailList[0].Void || lhs.DetailList[0].Return != rhs.DetailList[0].Return)) {
                return false;
            }

            // (optional) previous round must match
            if (mParameters.Consolidation.ConsolidateSameRoundOnly && lhs.DetailList[0].PrevRnd != rhs.DetailList[0].PrevRnd) {
                return false;
            }

            // do not consolidate beyond the item count shown
            if (Math.Abs(lhs.Count + rhs.Count) > 9999) {
                return false;
            }

            // do not consolidate items from different course nums
            MiSortedDetail lhsMi = lhs as MiSortedDetail;
            MiSortedDetail rhsMi = rhs as MiSortedDetail;
            if (lhsMi != null && rhsMi != null && lhsMi.KdsCourseNum != rhsMi.KdsCourseNum) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only rhs is tested for NoConsolidationWithCondiments here; callers that use
        /// ParentMenuItemMayBeConsolidated have already tested lhs.
        /// </summary>
        private bool ParentMenuItemsMayBeConsolidated(MiSortedDetail lhs, MiSortedDetail rhs) {
            // first check no consolidationn flags
            if (rhs.NoConsolidationWithCondiments && rhs.Condiments.Count > 0) {
                return false;
            }

            // not consolidated if either item doesn't permit it
            if (!CommonConsolidationChecksOk(lhs, rhs)) {
                return false;
            }

            DbMenuItemDetail lDetail = lhs.DetailList[0] as DbMenuItemDetail;
            DbMenuItemDetail rDetail = rhs.DetailList[0] as DbMenuItemDetail;

            // must have same menu item def id
            if (lDetail.MenuItemDefID != rDetail.MenuItemDefID) {
                return false;
            }

            // must have same lds flags
            if (lDetail.NaLdsItem != rDetail.NaLdsItem) {
                return false;
            }

            // (optional) price level must match
            if (mParameters.Consolidation.CheckPriceLevels && lDetail.MenuItemPriceID != rDetail.MenuItemPriceID) {
                return false;
            }

            // (optional) main level must match
            if (lDetail.EnableMlvlPrefix && lDetail.MainMenuLvlIndex != rDetail.MainMenuLvlIndex) {
                return false;
            }

            // (optional) sub level must match
            if (lDetail.EnableSlvlPrefix && lDetail.SubMenuLvlIndex != rDetail.SubMenuLvlIndex) {
                return false;
            }

            // (optional) hold and fire flags can be skipped
            if (!mParameters.Consolidation.ConsolidateHoldAndFireMismatch && lDetail.MiHold != rDetail.MiHold) {
                return false;
            }

            // (optional) alacarte and combo meal main and side items may be skipped
            if (mParameters.Consolidation.DoNotConsolidateAlacarteAndComboMealItems && lDetail.IsComboMealMainOrSide != rDetail.IsComboMealMainOrSide) {
                return false;
            }

            // Fees are compared last, because that check builds wrapper objects for every fee
            // pair.
            if (!FeesMatch(lhs, rhs)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Condiment pair test. It does not call CommonConsolidationChecksOk, so the seat, void,
        /// round and count-limit options are not applied to condiments.
        /// </summary>
        private bool CondimentsMayBeConsolidated(MiSortedDetail lhs, MiSortedDetail rhs) {
            // not consolidated if either item doesn't permit it
            if (lhs.NoConsolidation || rhs.NoConsolidation) {
                return false;
            }

            DbMenuItemDetail lDetail = lhs.DetailList[0] as DbMenuItemDetail;
            DbMenuItemDetail rDetail = rhs.DetailList[0] as DbMenuItemDetail;

            // must have same id's
            if (lDetail.MenuItemDefID != rDetail.MenuItemDefID || lDetail.MenuItemPriceID != rDetail.MenuItemPriceID || lDetail.Cond1 != rDetail.Cond1 || lDetail.Cond2 != rDetail.Cond2) {
                return false;
            }

            // must have the same modfiers
            if (lhs.Prefixs.Count != rhs.Prefixs.Count) {
                return false;
            }

            foreach (KeyValuePair<MiSortedDetail, MiSortedDetail> each in GenericContainerUtils.Zip(lhs.Prefixs, rhs.Prefixs)) {
                MiSortedDetail lp = each.Key;
                MiSortedDetail rp = each.Value;
                // A null on either side of a pair fails the match; both ids must agree for the
                // loop to continue.
                if (lp != null && rp != null) {
                    if (lp.MenuItem.MenuItemDefID == rp.MenuItem.MenuItemDefID && lp.MenuItem.MenuItemPriceID == rp.MenuItem.MenuItemPriceID) {
                        continue;
                    }
                }
                return false;
            }

            if (!FeesMatch(lhs, rhs)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Recursive: each condiment pair is checked with CondimentsMayBeConsolidated, the record
        /// count and the sales count, then their own nested condiments the same way, so the whole
        /// tree must line up position by position.
        /// </summary>
        private bool CondimentsMatch(MiSortedDetail lhs, MiSortedDetail rhs) {

            // they can only match if they have the same number of condiments
            if (lhs.Condiments.Count != rhs.Condiments.Count) {
                return false;
            }

            // special case where they can both be identical, optional seat must be uniform, but not before checking condiments have same id, flags and quantity
            if (lhs.Seat != rhs.Seat) {
                if (mParameters.Consolidation.ConsolidateCondimentsOnDifferentSeats == false) {
                    if (lhs.MenuItem.HasCondiments || rhs.MenuItem.HasCondiments) {
                        return false;
                    }
                }
            }

            for (int i = 0; i < lhs.Condiments.Count; i++) {
                MiSortedDetail lCond = lhs.Condiments[i];
                MiSortedDetail rCond = rhs.Condiments[i];

                if (!CondimentsMayBeConsolidated(lCond, rCond)) {
                    return false;
                }

                // Equal detail record counts are required, so a condiment that already absorbed a
                // duplicate does not match a single one.
                if (lCond.DetailList.Count != rCond.DetailList.Count) {
                    return false;
                }

                if (lCond.DetailItem.SalesCount != rCond.DetailItem.SalesCount || lhs.DetailItem.Total != rhs.DetailItem.Total) {
                    return false;
                }

                if (!CondimentsMatch(lCond, rCond)) {
                    return false;
                }
            }

            return true;
        }

        // returns true if lefthand has the same nodes and children types as righthand
        private bool ChildrenAreUnchanged(MiSortedDetail lhs, MiSortedDetail rhs) {
            if (lhs.ComboSides.Count != rhs.ComboSides.Count || lhs.Condiments.Count != rhs.Condiments.Count) {
                return false;
            }

            for (int i = 0; i < lhs.ComboSides.Count; i++) {
                if (!ChildIsTheSame(lhs.ComboSides[i], rhs.ComboSides[i])) {
                    return false;
                }
            }

            for (int i = 0; i < lhs.Condiments.Count; i++) {
                if (!ChildIsTheSame(lhs.Condiments[i], rhs.Condiments[i])) {
                    return false;
                }
            }

            return true;
        }

        private bool ChildIsTheSame(MiSortedDetail lhsSide, MiSortedDetail rhsSide) {
            if (lhsSide.MenuItem.ItemObjectNumber != rhsSide.MenuItem.ItemObjectNumber) {
                return false;
            }

            return ChildrenAreUnchanged(lhsSide, rhsSide);
        }

        /// <summary>
        /// Sides are paired by index; each pair must pass the full menu item pair checks and have
        /// matching condiment trees.
        /// </summary>
        private bool ComboSidesMatch(MiSortedDetail lhs, MiSortedDetail rhs) {
            // they can only match if they have the same number of combo sides
            if (lhs.ComboSides.Count != rhs.ComboSides.Count) {
                return false;
            }

            for (int i = 0; i < lhs.ComboSides.Count; i++) {
                MiSortedDetail lCombo = lhs.ComboSides[i];
                MiSortedDetail rCombo = rhs.ComboSides[i];

                if (!ParentMenuItemsMayBeConsolidated(lCombo, rCombo)) {
                    return false;
                }

                if (!CondimentsMatch(lCombo, rCombo)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Appends the condiments of rhs to the list of lhs and writes count text on the first
        /// condiment of lhs and on the first appended one, so their counts show even when they are
        /// 1. When lhs has none, it takes the list object of rhs itself rather than a copy.
        /// </summary>
        private void MergeCondiments(MiSortedDetail lhs, MiSortedDetail rhs) {
            // if neither condiment list has any items, then there is no work to do
            if (lhs.Condiments.Count == 0 && rhs.Condiments.Count == 0) {
                return;
            }

            // if only rhs has no condiments then make sure lhs has the count formatted
            if (rhs.Condiments.Count == 0) {
                // Reaching this line means lhs has at least one condiment, since the case where
                // both are empty returned above.
                lhs.Condiments[0].FormattedCount = lhs.Condiments[0].Count.ToString();
                return;
            }

            // if only lhs has no condiments the assign rhs list to it and ensure it has its count formatted
            if (lhs.Condiments.Count == 0) {
                lhs.Condiments = rhs.Condiments;
                lhs.Condiments[0].FormattedCount = lhs.Condiments[0].Count.ToString();
                return;
            }

            // both condiment lists have items, so merge them into a single list necesary to make the check changes reflect them being on a single row
            bool firstEntry = false;
            foreach (MiSortedDetail each in rhs.Condiments) {
                lhs.Condiments[0].FormattedCount = lhs.Condiments[0].Count.ToString();
                if (firstEntry == false) {
                    firstEntry = true;
                    each.FormattedCount = each.Count.ToString();
                }
                lhs.Condiments.Add(each);
            }
        }

        /// <summary>
        /// Called from outside Consolidate. Finds the void row of an item moved from a previous
        /// round and the later rows copied from it, matched by CopiedFromLink against its
        /// DetailLink. When a copy is the same item with the same child shape, the two are netted:
        /// normally the copy folds into the void and is removed, and the void row goes once its
        /// count reaches 0, for example -1 plus +1.
        /// </summary>
        internal void RemoveItemsMovedToCurrentRoundButNotChanged() {
            for (int i = 0; i < mList.Count - 1; i++) {
                MiSortedDetail lhs = mList[i] as MiSortedDetail;
                if (lhs != null && lhs.MenuItem.IsVoidOfMovedPreviousRoundItem) {
                    for (int j = i + 1; j < mList.Count; j++) {
                        if (mList[j].DetailItem.CopiedFromLink == lhs.MenuItem.DetailLink && i != j) {
                            MiSortedDetail rhs = mList[j] as MiSortedDetail;
                            if (rhs != null) {
                                if (lhs.MenuItem.IsMatch(rhs.MenuItem) && ChildrenAreUnchanged(lhs, rhs)) {
                                    // if tax exemption for void and copied are different, and they both add up to 0, then hide this line item
                                    if (lhs.MenuItem.TaxExempt != rhs.MenuItem.TaxExempt && (lhs.Count + rhs.Count) == 0) {
                                        ConsolidateItems(rhs, lhs);
                                        lhs.Count = 0;
                                        break;
                                    }
                                    else {
                                        ConsolidateItems(lhs, rhs);
                                        mList.RemoveAt(j);
                                        j--;
                                    }
                                }
                            }
                        }
                    }
                    if (lhs.Count == 0) {
                        mList.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Fees are compared first by number, then pairwise in order; each pair is wrapped in a
        /// temporary SvcChgSortedDetail so that the service charge rules apply.
        /// </summary>
        private bool FeesMatch(MiSortedDetail lhs, MiSortedDetail rhs) {
            DbMenuItemDetail lDetail = lhs.DetailList[0] as DbMenuItemDetail;
            DbMenuItemDetail rDetail = rhs.DetailList[0] as DbMenuItemDetail;

            // should have same number of service charges
            if (lDetail.Fees.Count != rDetail.Fees.Count) {
                return false;
            }

            // make a new SvcChgSortedDetail for each service charge
            foreach (KeyValuePair<DbServiceChargeDetail, DbServiceChargeDetail> each in GenericContainerUtils.Zip(lDetail.Fees, rDetail.Fees)) {
                DbServiceChargeDetail lft = each.Key;
                DbServiceChargeDetail rgt = each.Value;
                // A null on either side of a pair fails the match.
                if (lft != null && rgt != null) {
                    SvcChgSortedDetail lftSrt = new SvcChgSortedDetail(lft, mBaseCurrencyDp, null, mCheckNumFmtInfo);
                    SvcChgSortedDetail rgtSrt = new SvcChgSortedDetail(rgt, mBaseCurrencyDp, null, mCheckNumFmtInfo);
                    if (FeesMayBeConsolidated(lftSrt, rgtSrt)) {
                        continue;
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Beyond the service charge checks, both fees must have the same sales count and the same
        /// total.
        /// </summary>
        private bool FeesMayBeConsolidated(SvcChgSortedDetail lhs, SvcChgSortedDetail rhs) {
            if (!ServiceChargesMayBeConsolidated(lhs, rhs)) {
                return false;
            }

            if (lhs.DetailItem.SalesCount != rhs.DetailItem.SalesCount || lhs.DetailItem.Total != rhs.DetailItem.Total) {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Pairs fees by index and expects rhs to have a fee at every index that lhs has. The count
        /// text is blanked for 1 or -1, and the amount text is blanked for zero.
        /// </summary>
        private void ConsolidateFees(MiSortedDetail lhs, MiSortedDetail rhs) {
            if (lhs.Fees != null) {
                for (int iFee = 0; iFee < lhs.Fees.Count; iFee++) {
                    SvcChgSortedDetail lhsFee = lhs.Fees[iFee];
                    SvcChgSortedDetail rhsFee = rhs.Fees[iFee];
                    lhsFee.Count = lhsFee.Count + rhsFee.Count;
                    lhsFee.Amount += rhsFee.Amount;
                    lhsFee.FormattedCount = Math.Abs(lhsFee.Count) == 1 ? "" : lhsFee.FormattedCount = lhsFee.Count.ToString();
                    lhsFee.FormattedAmount = lhsFee.Amount == 0 ? "" : CurrencyToString(lhsFee.Amount);
                }
            }
        }
    }
}
#endregion Elmetor.PosCore.Checks
