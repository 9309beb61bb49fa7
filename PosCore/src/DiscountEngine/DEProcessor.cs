/*
 * Computes the automatic discounts for a check and reports them as DEDiscountSpecification
 * results. DoRun copies the check's eligible menu item lines into a DETransaction, splitting
 * counted and decimal-quantity lines into one entry per unit with prorated condiments and combo
 * sides. It then attaches the discount allocations already on the check to those entries.
 * Configured auto discounts and coupons are screened, and those that pass are test-run once and
 * kept in a DEDiscountHierarchy whose levels are processed in list order. At each level the
 * independent discounts are applied, orderings of the common discounts are searched depth-first
 * with rollback, and the ordering with the largest absolute discount is re-applied so later levels
 * build on it. m_Transaction and its applied-discount mask are shared, changed and rolled back by
 * all these steps; a caller constructs the processor, calls Run, then reads Results and Log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Checks;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using System.Diagnostics.CodeAnalysis;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.Common;
using SimphonyUtilities.Common;
using Profiler = SimphonyUtilities.Tracking.ApplicationProfiler.ApplicationProfilerEvent;

namespace Elmetor.PosCore.DiscountEngine
{
    using System.Xml.Serialization;

    public class DEProcessor
    {
        /// <summary>
        /// Status returned by Run; DoRun returns DEProcessorStatus_Ok on all its paths, including a
        /// run stopped early by the time limit, which LogEnd reports in the log instead.
        /// </summary>
        public enum DEProcessorStatus
        {
            DEProcessorStatus_Ok = 0,
            DEProcessorStatus_Timeout = 1,
        }

	    /// <summary>
	    /// Diagnostic filter read from the POS client registry value under DELogger.FILTER_KEY,
	    /// defaulting to 0. When nonzero, IsDiscountUsable rejects any discount whose ObjectNumber
	    /// differs. The field is static, so the constructor's assignment applies to every instance.
	    /// </summary>
	    private static long m_DiscountFilter = RegistryUtils.GetPosClientIntValue(DELogger.FILTER_KEY, 0);

        /// <summary>
        /// Output of TransferResults: one DEDiscountSpecification per applied transaction discount,
        /// or one per discounted entry for item discounts. It stays as constructed when there are
        /// no menu items or no usable discounts.
        /// </summary>
        public DEResults Results = new DEResults();
        /// <summary>
        /// Set to 100 when DoRun finishes; nothing in this class sets intermediate values.
        /// </summary>
        public int PercentComplete = 0;

        private DEProcessorInput mInput = null;
        private DETransaction m_Transaction = null;
        /// <summary>
        /// True until the first completed pass at the current priority level is recorded, so
        /// PassCompleted keeps that pass even when its discount total is zero.
        /// </summary>
        private bool m_FirstPassAtPriorityLevel = false;
        /// <summary>
        /// Auto discounts that passed the one-time applicability run in ReadDiscounts, arranged in
        /// priority levels; each level holds an independent list, a common list, its OptimalPath
        /// and MaxDiscounted.
        /// </summary>
        private DEDiscountHierarchy m_DiscountHierarchy = null;
        /// <summary>
        /// Discounts from every level's OptimalPath that applied when the path was re-run, in level
        /// then path order; TransferResults reads only this list.
        /// </summary>
        private List<DEDiscountAlgorithm> m_FinalOptimalPath = null;
        /// <summary>
        /// Set in PassCompleted once Environment.TickCount reaches m_MaxTicks. Nothing in this
        /// class clears it afterwards, so CalculateNextPermutations stops exploring for the current
        /// and every later level, and LogEnd reports that the best deal is not guaranteed.
        /// </summary>
        private bool m_AbortedDueToExcessiveRunTime = false;

        private DELogger mLogger = null;

        /// <summary>
        /// Counts completed passes; m_CalculationsRun counts discount runs in permutation mode.
        /// Both are only reported by LogEnd.
        /// </summary>
        private Int64 m_PermutationsRun = 0;
        private Int64 m_CalculationsRun = 0;
        /// <summary>
        /// Environment.TickCount taken in LogStart, used by LogEnd to compute the run's duration.
        /// </summary>
        private long m_StartTicks = 0;

        /// <summary>
        /// Resets the per-run state and builds a fresh transaction, hierarchy and result set from
        /// the input. m_MaxTicks receives the relative MaxTimeToRun here and becomes an absolute
        /// deadline only in DoRun.
        /// </summary>
        public DEProcessor(DEProcessorInput input)
        {
            m_DiscountFilter = 0;
            m_PermutationsRun = 0;
            m_CalculationsRun = 0;
            m_StartTicks = 0;

            m_MaxTicks = input.MaxTimeToRun;
            m_FirstPassAtPriorityLevel = false;
            PercentComplete = 0;

            mInput = input;

            mLogger = new DELogger();

            m_Transaction = new DETransaction(mLogger, input.LangId, input.DecimalPlaces, input.DEProcCultureInfo);
            m_DiscountHierarchy = new DEDiscountHierarchy();
            m_FinalOptimalPath = new List<DEDiscountAlgorithm>();
            Results = new DEResults();

            DiscountUsabilityResult = DiscountUsability.Ok;
        }

        /// <summary>
        /// Records the check open time used by the trigger checks for discounts flagged
        /// MenuItemToUseCheckOpenTime, then runs as Run(); DoRun takes the time limit from
        /// mInput.MaxTimeToRun.
        /// </summary>
        public DEProcessorStatus Run( int maxMsToExecute, DateTime checkOpenTimeLocal )
        {
            m_checkOpenTime = checkOpenTimeLocal;

            return Run();
        }

        /// <summary>
        /// Runs the engine inside an application profiler event that is disposed when DoRun returns
        /// or throws.
        /// </summary>
        public DEProcessorStatus Run()
        {
		    using (new Profiler("DiscountEngine", "Run"))
		    {
		        return DoRun();
		    }
        }

        /// <summary>
        /// The steps depend on their order: the transaction is read before allocations are
        /// attached, discounts are screened against the populated transaction, and calculation,
        /// path building and transfer run only when at least one discount survived. Each step's
        /// elapsed time is appended to the start/end log.
        /// </summary>
        private DEProcessorStatus DoRun()
        {
            LogStart();

            // Turns the relative budget into an absolute tick deadline; with TickCount 500000 and
            // MaxTimeToRun 2000 the search stops after the first pass that completes at or after
            // tick 502000.
            m_MaxTicks = Environment.TickCount + mInput.MaxTimeToRun;

            CStartAndEndLogger lLogger = new CStartAndEndLogger("Discount Engine", EGatewayAppParams.LOG_ZONE_INDEX.VERBOSE_ZONE);
            UInt32 lStartTick = (UInt32)Environment.TickCount;
            Initialize();

            lLogger.AppendTiming(ref lStartTick, "Init");

            ReadTransaction();

            lLogger.AppendTiming(ref lStartTick, "ReadTransaction " + mInput.CheckDetail.Count + " detail");

            // With no eligible menu items no discounts are read, so the hierarchy stays empty and
            // CheckToContinue ends the run.
            if (m_Transaction.MenuItems.Count > 0)
            {
                AddExistingManualDiscounts();

                lLogger.AppendTiming(ref lStartTick, "Add Manual");

                ReadDiscounts(lLogger, ref lStartTick);
            }

            if (CheckToContinue())
            {
                InitializeForCalculations();

                lLogger.AppendTiming(ref lStartTick, "Calc Init");

                CalculateDiscountsForAllPriorities();

                lLogger.AppendTiming(ref lStartTick, "All priorities");

                // Collects across all levels only the discounts that actually applied during each
                // level's optimal-path re-run.
                CreateOptimalPath();

                lLogger.AppendTiming(ref lStartTick, "Optimal Path " + m_DiscountHierarchy.mList.Count + " auto discounts");


                TransferResults();

                lLogger.AppendTiming(ref lStartTick, "Transfer results");

            }

            String info = " " + Results.Discount.Count.ToString() +  " discounts";
            lLogger.AppendInfo(ref info);
            lLogger.End();



            LogEnd();

            PercentComplete = 100;

            return DEProcessorStatus.DEProcessorStatus_Ok;
        }

        public List<string> Log { get { return mLogger.Log; } }
		/// <summary>
		/// Replaces the logger's list so a caller can collect this run's output in a list it
		/// already holds; the Log property returns whichever list is current.
		/// </summary>
		public void SetLog(List<string> Log)
		{
			mLogger.Log = Log;
		}

        /// <summary>
        /// Records the start tick even with logging off so LogEnd can time the run; the banner and
        /// revenue center settings are written only when any log level is on.
        /// </summary>
        void LogStart()
        {
            m_StartTicks = Environment.TickCount;

            if (DELogger.LogAny())
            {
                mLogger.WriteHeader(DELogger.DE_LOG_LIGHT);
                mLogger.Write(DELogger.DE_LOG_LIGHT, "DISCOUNT ENGINE START");
                mLogger.WriteHeader(DELogger.DE_LOG_LIGHT);

                if (mInput.RvcParm != null)
                {
                    mLogger.Write(DELogger.DE_LOG_LIGHT, String.Format("Revenue center auto discount calculation option {0}", DEDatabase.RvcAutoDiscountsEnabled(mInput.RvcParm) ? "ON" : "OFF"));
                    mLogger.Write(DELogger.DE_LOG_LIGHT, mInput.ReturnedOrDirectVoidedItemsOnly ? "Check returned or voided items" : "Check normal menu Items");
                    mLogger.WriteNewline(DELogger.DE_LOG_LIGHT);
                }
            }
        }

        void LogEnd()
        {
            long timeTaken = Environment.TickCount - m_StartTicks;

            if (DELogger.LogAny())
            {
                mLogger.WriteNewline(DELogger.DE_LOG_LIGHT);
                mLogger.Write(DELogger.DE_LOG_LIGHT, String.Format("Permutations run: {0}", m_PermutationsRun));
                mLogger.Write(DELogger.DE_LOG_LIGHT, String.Format("Calculations run: {0}", m_CalculationsRun));
                // Prints milliseconds as seconds with three decimals: a timeTaken of 2345 gives
                // "2.345" and 45 gives "0.045".
                mLogger.Write(DELogger.DE_LOG_LIGHT, string.Format("Duration: {0}.{1:D3}",timeTaken / 1000, timeTaken % 1000));

                if (m_AbortedDueToExcessiveRunTime)
                {
                    mLogger.Write(DELogger.DE_LOG_LIGHT, String.Format("Aborted due to excessive run time - Best Deal not guaranteed"));
                }

                mLogger.WriteHeader(DELogger.DE_LOG_LIGHT);
                mLogger.Write(DELogger.DE_LOG_LIGHT, "DISCOUNT ENGINE COMPLETE");
                mLogger.WriteHeader(DELogger.DE_LOG_LIGHT);
            }
        }

        void Initialize()
        {

        }

        /// <summary>
        /// Formats an amount with the input's decimal places and culture number format, for the
        /// pass log in PassCompleted.
        /// </summary>
        string CurrencyToString(decimal data)
        {
            return data.CurrencyToString(mInput.DecimalPlaces, mInput.DEProcCultureInfo.NumberFormat);
        }

        #region Read Transaction

        void ReadTransaction()
        {
            // Clears the exclusivity mask so the permutation runs start with no
            // transaction-exclusive discount recorded.
            m_Transaction.CurrentAppliedDiscountMask = 0;
            IterateThroughDetail();
            LogTransactionContents("TRANSACTION - BEFORE DISCOUNTS APPLIED");
        }

        /// <summary>
        /// Walks the active menu item lines and admits only those that can carry an auto discount,
        /// handing each to ProcessDetailEntry.
        /// </summary>
        void IterateThroughDetail()
        {
            foreach (DbMenuItemDetail detail in mInput.CheckDetail.GetActiveMenuItemList())
            {
                if (detail.Shared)
                    continue;

                if (detail.AbsoluteSalesCount == 0)
                    continue;

                // Condiments are skipped here because they are attached under their parent's
                // entries.
                if (detail.IsACondiment)
                    continue;

                if (detail.Void && detail.Return)
                    continue;

                if (detail.RentalDeposit)
                    continue;

                // Selects by run mode: a normal run takes lines that are neither voided nor
                // returned, a return run takes lines with exactly one of the two flags; lines with
                // both were already skipped.
                if (mInput.ReturnedOrDirectVoidedItemsOnly != (detail.Void ^ detail.Return))
                    continue;

                ProcessDetailEntry(detail);
            }
        }

        /// <summary>
        /// Decimal quantities are tested first; an integer count above one is expanded so each unit
        /// is a separate entry a discount can target.
        /// </summary>
        void ProcessDetailEntry(DbMenuItemDetail dtl)
        {
            if (dtl.IsDecimalQuantity)
            {
                InsertDecimalMenuItemIntoTransaction(dtl);
            }
            else if (dtl.AbsoluteSalesCount == 1)
            {
                InsertMenuItemIntoTransaction(dtl);
            }
            else if (dtl.AbsoluteSalesCount > 1)
            {
                InsertMultipleMenuItemsIntoTransaction(dtl);
            }
        }

        /// <summary>
        /// A single-unit line becomes one entry; its condiments with a nonzero count are attached
        /// at their full totals, without proration.
        /// </summary>
        void InsertMenuItemIntoTransaction(DbMenuItemDetail dtl)
        {
            var dtm = new DETransactionMenuItem(dtl);

            m_Transaction.AddMenuItem(dtm);

            foreach (DbMenuItemDetail condiment in dtl.Condiments)
            {
                if (condiment.AbsoluteSalesCount == 0)
                    continue;

                AddSimpleCondiment(dtm, condiment);
            }

            // For a combo parent only sides flagged discountable are considered; a side is
            // attached only if its total is nonzero, while its priced condiments are attached even
            // when the side itself is not.
            if (dtl.IsComboMealParent)
            {
                foreach (var side in dtl.ComboSides)
                {
                    if (!side.ComboSideDiscountable)
                        continue;
                    if (side.Total != 0)
                    {
                        var child = new DETransactionMenuItem(side);
                        dtm.ChildItems.Add(child);
                    }

                    foreach (var condiment in side.Condiments)
                    {
                        if (condiment.AbsoluteSalesCount == 0)
                            continue;
                        if (condiment.Total == 0)
                            continue;
                        var child = new DETransactionMenuItem(condiment);
                        dtm.ChildItems.Add(child);
                    }
                }
            }
        }

        /// <summary>
        /// Creates AbsoluteSalesCount entries, each priced at the rounded unit price, and gives
        /// each its own prorated copy of every condiment and discountable combo side.
        /// </summary>
        void InsertMultipleMenuItemsIntoTransaction(DbMenuItemDetail dtl)
        {
            // For example a Total of 10.00 with a count of 3 and 2 decimal places gives 3.33 per
            // entry.
            decimal unitPrice = (dtl.Total / dtl.AbsoluteSalesCount).RoundCurrency(mInput.DecimalPlaces);

            for (short i = 0; i < dtl.AbsoluteSalesCount; i++)
            {
                DETransactionMenuItem dtm = new DETransactionMenuItem(dtl);
                dtm.OriginalTotal = unitPrice;

                m_Transaction.AddMenuItem(dtm);

                foreach (DbMenuItemDetail condiment in dtl.Condiments)
                {
                    AddChildWhenParentHasCount(dtm, condiment);
                }

                if (dtl.IsComboMealParent)
                {
                    InsertBulkComboMeal(dtl, dtm);
                }

            }
        }

        /// <summary>
        /// Attaches one parent unit's share of each discountable side, and of each condiment on
        /// that side, to a single entry of a counted combo parent.
        /// </summary>
        void InsertBulkComboMeal(DbMenuItemDetail comboParent, DETransactionMenuItem parentTransactionMenuItem)
        {
            foreach (var side in comboParent.ComboSides)
            {
                if (!side.ComboSideDiscountable)
                    continue;

                AddChildWhenParentHasCount(parentTransactionMenuItem, side);

                foreach (DbMenuItemDetail condiment in side.Condiments)
                {
                    // Side condiments are divided by the combo parent's count, so a condiment
                    // total of 1.50 with a parent count of 3 gives 0.50 per parent entry.
                    AddChildWhenParentHasCount(parentTransactionMenuItem, condiment, comboParent.AbsoluteSalesCount);
                }
            }
        }

        /// <summary>
        /// Splits a decimal-quantity line into one entry per whole unit plus one partial entry for
        /// the remaining fraction, prorating condiments onto each by the decimal count.
        /// </summary>
        void InsertDecimalMenuItemIntoTransaction(DbMenuItemDetail dtl)
        {
            // Counts below one add nothing, and a zero Numerator would make the division below
            // throw.
            if (dtl.AbsoluteDecimalSalesCount < 1)
                return;

            if (dtl.Numerator == 0 || dtl.Denominator == 0)
                return;

            // generally prorating is more accurate when doing a divide first.
            // decimal sales count always has a numerator < denominator,
            // as such the following sequence of arithmetic will maintain as
            // much accuracy as possible.

            decimal balance = dtl.Total;
            // Price of one full unit. For example with Total 10, Denominator 4 and Numerator 10
            // each full entry gets 10 * 4 / 10 = 4; with a count of 2.5 the two full entries take
            // 8 and the partial entry gets the remaining balance of 2.
            decimal rounded = dtl.Total * dtl.Denominator / dtl.Numerator;
            int fullCounts = (int)(dtl.AbsoluteDecimalSalesCount);

            // first process the full counts then the decimal portion

            for (int i = 0; i < fullCounts; i++)
            {
                DETransactionMenuItem dtm = new DETransactionMenuItem(dtl);
                dtm.OriginalTotal = rounded;

                m_Transaction.AddMenuItem(dtm);
                balance -= rounded;

                foreach (DbMenuItemDetail condiment in dtl.Condiments)
                {
                    AddChildWhenParentHasCount(dtm, condiment, dtl.AbsoluteDecimalSalesCount);
                }
            }

            // fraction part

            DETransactionMenuItem dtm2 = new DETransactionMenuItem(dtl);
            dtm2.PartialItem = true;
            dtm2.OriginalTotal = balance;
            // The fraction of a unit the partial entry stands for, 0.5 in the example above;
            // AddChildWhenParentHasCount scales its condiment shares by it.
            dtm2.DecimalPercent = dtl.AbsoluteDecimalSalesCount - fullCounts;

            // A whole-number count leaves DecimalPercent at zero, so no partial entry is added.
            if (dtm2.DecimalPercent != 0)
            {
                m_Transaction.AddMenuItem(dtm2);

                foreach (DbMenuItemDetail condiment in dtl.Condiments)
                {
                    AddChildWhenParentHasCount(dtm2, condiment, dtl.AbsoluteDecimalSalesCount);
                }
            }
        }

        /// <summary>
        /// Attaches a condiment at its full total; used when the parent entry stands for the whole
        /// line.
        /// </summary>
        static public void AddSimpleCondiment(DETransactionMenuItem transactionMenuItem, DbMenuItemDetail condiment)
        {
            var child = new DETransactionMenuItem(condiment);
            transactionMenuItem.ChildItems.Add(child);
        }

        /// <summary>
        /// Gives one entry of a counted parent its share of a child line. When the counts match,
        /// the child's unit price is used; otherwise the child's total is divided evenly by the
        /// parent's count and DecimalPercent records that fraction.
        /// </summary>
        void AddChildWhenParentHasCount(DETransactionMenuItem transactionMenuItem, DbMenuItemDetail child)
        {
            DETransactionMenuItem m = new DETransactionMenuItem(child);

            // child count == parent count, easy
            if (transactionMenuItem.DetailPtr.AbsoluteSalesCount == child.AbsoluteSalesCount)
            {
                decimal unitPrice = (child.Total / child.AbsoluteSalesCount).RoundCurrency(mInput.DecimalPlaces);
                m.OriginalTotal = unitPrice;
                transactionMenuItem.ChildItems.Add(m);

                return;
            }

            // child count is less than parent count, need to prorate part of it

            decimal percent = 1.0M;
            // For example a parent count of 3 and a child total of 1.50 with a count of 1 gives
            // percent 1/3 and an OriginalTotal of 0.50 on each of the three entries.
            percent /= transactionMenuItem.DetailPtr.AbsoluteSalesCount;
            m.OriginalTotal = (child.Total * percent).RoundCurrency(mInput.DecimalPlaces);
            m.DecimalPercent = percent;

            transactionMenuItem.ChildItems.Add(m);
        }

        void AddComboSideWhenParentHasCount(DETransactionMenuItem transactionMenuItem, DbMenuItemDetail side)
        {

            AddChildWhenParentHasCount(transactionMenuItem, side);
        }


        /// <summary>
        /// Prorates a child by a possibly fractional parent count, further scaled by the entry's
        /// own DecimalPercent when that is nonzero, as on a partial unit.
        /// </summary>
        void AddChildWhenParentHasCount(DETransactionMenuItem transactionMenuItem, DbMenuItemDetail condiment, decimal parentAbsDecimalSalesCount)
        {
            DETransactionMenuItem m = new DETransactionMenuItem(condiment);
            decimal percent = 1.0M;
            percent /= parentAbsDecimalSalesCount;

            if (transactionMenuItem.DecimalPercent != 0.0m)
            {
                // With a parent count of 2.5 and a condiment total of 5.00, entries whose
                // DecimalPercent is zero get 5.00 * 0.4 = 2.00, and the partial entry with
                // DecimalPercent 0.5 gets 5.00 * 0.2 = 1.00, so the shares add back to 5.00.
                percent *= transactionMenuItem.DecimalPercent;
            }

            m.OriginalTotal = (condiment.Total * percent).RoundCurrency(mInput.DecimalPlaces);
            m.DecimalPercent = percent;
            transactionMenuItem.ChildItems.Add(m);

        }

        #endregion

        #region Poll for usable discounts

        /// <summary>
        /// Logs the transaction again only when at least one allocation was attached.
        /// </summary>
        void AddExistingManualDiscounts()
        {
            if(AddExistingManualDiscounts(m_Transaction.MenuItems, mInput.CheckDetail, mInput.DS, mInput.DecimalPlaces))
                LogTransactionContents("TRANSACTION - AFTER MANUAL DISCOUNTS APPLIED");
        }

        /// <summary>
        /// Attaches every allocation of the check's active, non-voided discount lines to the
        /// matching transaction entries, returning true if any was attached. Allocations whose
        /// discount definition or menu item line can't be read, or whose line has no entry, are
        /// skipped. Because counted lines were expanded into several entries, one allocation may be
        /// split across them.
        /// </summary>
        public static bool AddExistingManualDiscounts(List<DETransactionMenuItem> miList, CheckDetail checkDetail, DataStoreClient DS, int decimalPlaces)
        {
            bool lbAppliedAccomodationDiscounts = false;

            // Scratch lists for the values and shares of each split allocation; they are cleared
            // before each use.
            List<decimal> valueList = new List<decimal>();
            List<decimal> prorationList = new List<decimal>();

            foreach (DbDiscountDetail discountDetail in checkDetail.GetActiveDiscountList())
            {
                if (discountDetail.LineNumVoid)
                    continue;

                DbDiscount dscDef = DS.ReadDiscountByID(discountDetail.DscntID);
                if (dscDef == null)
                    continue;

                foreach (DiscountAllocation allocation in discountDetail.DiscAllocations)
                {
                    DbMenuItemDetail dtl = checkDetail.GetItemFromDetailLink(allocation.MenuItemDetailLink) as DbMenuItemDetail;
                    if (dtl == null)
                        continue;

                    int childIndex = -1;
                    // childIndex is set when the link matches a child (condiment or combo item)
                    // rather than a top-level entry; miIndex is the parent's position in both
                    // cases.
                    int miIndex = FindMenuItem(miList, dtl.DetailLink, ref childIndex);
                    if (miIndex < 0)
                        continue;

                    DEManualDiscount dsc = new DEManualDiscount();
                    dsc.Definition = dscDef;
                    dsc.Transaction = null;

                    DETransactionMenuItem mi = miList[miIndex];
                    if (childIndex >= 0)
                    {
                        // A single-unit parent, or a parent in the last list position, takes the
                        // whole allocation on the found child.
                        if (mi.AbsOriginalCount == 1 || (miIndex >= miList.Count - 1))
                        {
                            mi.ChildItems[childIndex].AddAppliedDiscount(dsc, allocation.Total);
                        }
                        else
                        {
                            // Otherwise every condiment or combo child with this line's link,
                            // across all entries, gets a share: MathUtils.Prorate fills
                            // prorationList from each child's sales less discounts, and the shares
                            // are applied in the same order.
                            List<DETransactionMenuItem> childList = FindChildren(miList, dtl.DetailLink);
                            if (childList.Count >= 1)
                            {
                                valueList.Clear();
                                prorationList.Clear();
                                foreach (DETransactionMenuItem child in childList)
                                {
                                    valueList.Add(child.GetSalesLessDiscountsIgnoringAttachedCondiments());
                                }

                                MathUtils.Prorate(allocation.Total, valueList, out prorationList, decimalPlaces);

                                for (int i = 0; i < valueList.Count; i++)
                                {
                                    childList[i].AddAppliedDiscount(dsc, prorationList[i]);
                                }
                            }

                        }
                    }
                    else
                    {
                        if (mi.AbsOriginalCount == 1 || (miIndex >= miList.Count - 1))
                        {
                            mi.AddAppliedDiscount(dsc, allocation.Total);
                        }
                        else
                        {
                            valueList.Clear();
                            prorationList.Clear();

                            // The next AbsOriginalCount - 1 positions are read as the line's
                            // remaining units; for a count of 3 found at index 4, entries 4, 5 and
                            // 6 supply the values.
                            valueList.Add(mi.GetSalesLessDiscountsIgnoringAttachedCondiments());

                            for (int i = 1; i < mi.AbsOriginalCount; i++)
                            {
                                valueList.Add(miList[miIndex + i].GetSalesLessDiscountsIgnoringAttachedCondiments());
                            }

                            MathUtils.Prorate(allocation.Total, valueList, out prorationList, decimalPlaces);

                            mi.AddAppliedDiscount(dsc, prorationList[0]);

                            // Applies the remaining shares to the following positions, skipping a
                            // share when the entry there belongs to a different line.
                            miIndex++;
                            for (int j = 1; j < prorationList.Count && miIndex < miList.Count; j++, miIndex++)
                            {
                                mi = miList[miIndex];
                                if (mi.DetailPtr.DetailLink == dtl.DetailLink)
                                {
                                    mi.AddAppliedDiscount(dsc, prorationList[j]);
                                }
                            }
                        }

                    }

                    // Any attached allocation, whole or split, makes the result true.
                    lbAppliedAccomodationDiscounts = true;
                    continue;
                }
            }

            return lbAppliedAccomodationDiscounts;
        }

        /// <summary>
        /// Linear search in list order returning the first top-level entry whose line link matches,
        /// or one of whose children matches, in which case childIndex receives the child's
        /// position. For a counted line this finds its first entry. Returns -1, with childIndex -1,
        /// when nothing matches.
        /// </summary>
        static int FindMenuItem(List<DETransactionMenuItem> miList, Int64 mi_dtl_link, ref int childIndex)
        {
            childIndex = -1;
            for (int i = 0; i < miList.Count; i++)
            {
                DETransactionMenuItem mi = miList[i];

                if (mi.DetailPtr.DetailLink == mi_dtl_link)
                {
                    return i;
                }

                for (int j = 0; j < mi.ChildItems.Count; j++)
                {
                    DETransactionMenuItem c = mi.ChildItems[j];
                    if (c.DetailPtr.DetailLink == mi_dtl_link)
                    {
                        childIndex = j;
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Collects, from every top-level entry, the condiment or combo main/side children linked
        /// to the given line, so a counted parent's per-unit copies of one child are all found.
        /// </summary>
        static List<DETransactionMenuItem> FindChildren(List<DETransactionMenuItem> miList, Int64 mi_dtl_link)
        {
            List<DETransactionMenuItem> childList = new List<DETransactionMenuItem>();

            foreach (DETransactionMenuItem topEntry in miList)
            {
                foreach (DETransactionMenuItem child in topEntry.ChildItems)
                {
                    if (child.DetailPtr.IsACondiment || child.DetailPtr.IsComboMealMainOrSide)
                    {
                        if (child.DetailPtr.DetailLink == mi_dtl_link)
                        {
                                childList.Add(child);
                        }
                    }

                }
            }

            return childList;
        }

        #endregion

        #region Read discounts

        /// <summary>
        /// Builds the candidate list (auto discounts plus check coupons and any unit-test coupons),
        /// then screens each by usability rules, the minimum check amount, algorithm creation and
        /// the algorithm's own validity check. A survivor is run once in CheckingIfApplicable mode
        /// and kept only if it applied.
        /// </summary>
        void ReadDiscounts(CStartAndEndLogger logger, ref UInt32 startTick)
        {
            mLogger.Write(DELogger.DE_LOG_LIGHT, "CHECKING FOR APPLICABLE DISCOUNTS");

            List<DEDscDef> activeDiscounts = DEDatabase.GetAutoDiscounts(mInput.AutoDiscounts);
            logger.AppendTiming(ref startTick, "Find Auto");

            AddCoupons(activeDiscounts);
            AddTestCoupons(activeDiscounts);

            logger.AppendTiming(ref startTick, "Add Coupons");

            // Sizes the transaction for the candidate count after the coupons are appended, so
            // coupons are counted.
            m_Transaction.Initialize(activeDiscounts.Count);

            logger.AppendTiming(ref startTick, "Initilaize");

            for (int i = 0; i < activeDiscounts.Count; i++)
            {
                DbDiscount dsc_def = activeDiscounts[i].def;

                // DiscountUsabilityResult keeps the reason of the most recent rejection; a later
                // accepted discount does not reset it.
                DiscountUsability result = IsDiscountUsable(activeDiscounts[i]); 
                if (result != DiscountUsability.Ok)
                {
                    DiscountUsabilityResult = result;
                    mLogger.Write(DELogger.DE_LOG_LIGHT, String.Format("  {0} rejected - {1}", dsc_def.Name, result.ToString()));
                    continue;
                }

                // Compares the discount's minimum with the absolute check sales total, so a
                // negative total on a return is measured by its size. Rejections here are neither
                // logged nor stored in DiscountUsabilityResult.
                if (Math.Abs(mInput.Check.SalesTotal) < dsc_def.MinAmount) //CheckUtil doesn't provide easy way to get the discountable amount only.
                {
                    continue;
                }


                // A null result means the definition maps to no algorithm; otherwise the algorithm
                // is wired to this run's logger, transaction, run-time data, data store, decimal
                // places and revenue center before Initialize.
                DEDiscountAlgorithm dsc = DEDiscountAlgorithm.Create(activeDiscounts[i], mInput.LangId, mInput.DEProcCultureInfo);
                if (dsc == null)
                {
                    mLogger.Write(DELogger.DE_LOG_LIGHT, String.Format("  {0} rejected - invalid algorithm", dsc_def.Name));
                    continue;
                }

                dsc.Logger = mLogger;
                dsc.Transaction = m_Transaction;
                dsc.RunTimeData = activeDiscounts[i].RunTimeData;
                dsc.DS = mInput.DS;
                dsc.DecimalPlaces = mInput.DecimalPlaces;
                dsc.RevCtrID = (int)mInput.RvcConfig.RevCtrID;
                dsc.Initialize(mInput.DS);

                result = dsc.CheckIfValid();
                if (result != DiscountUsability.Ok)
                {
                    DiscountUsabilityResult = result;
                    mLogger.Write(DELogger.DE_LOG_LIGHT, String.Format("  {0} rejected - {1}", dsc_def.Name, result.ToString()));
                    continue;
                }

                dsc.Run(DEDiscountAlgorithm.DERunType.CheckingIfApplicable);
                if (!dsc.DiscountWasApplied)
                {
                    mLogger.Write(DELogger.DE_LOG_LIGHT, String.Format("  {0} rejected - discount was run once and wasn't applied", dsc_def.Name));
                    continue;
                }

                // Undoes the test run so the next candidate is tested on the transaction without
                // this discount.
                m_Transaction.RollbackDiscount(dsc);

                m_DiscountHierarchy.Add(dsc);
            }

            logger.AppendTiming(ref startTick, "Run Once " + activeDiscounts.Count.ToString() + " discounts");

            // Lists the accepted discounts per level, common ones before independent ones; done
            // only when logging is on.
            if (DELogger.LogAny())
            {
                mLogger.WriteNewline(DELogger.DE_LOG_LIGHT);
                mLogger.Write(DELogger.DE_LOG_LIGHT, "APPLICABLE DISCOUNTS");

                for (int higherPriority = 0; higherPriority < m_DiscountHierarchy.mList.Count; higherPriority++)
                {
                    DEDiscountAlgorithmList level = m_DiscountHierarchy.mList[higherPriority];
                    mLogger.Write(DELogger.DE_LOG_LIGHT, String.Format("  Priority {0}", level.Priority));

                    for (int j = 0; j < level.CommonDiscountList.Count; j++)
                    {
                        mLogger.Write(DELogger.DE_LOG_LIGHT, String.Format("     {0}", level.CommonDiscountList[j].Definition.Name.GetText(mInput.LangId)));
                    }
                    for (int j = 0; j < level.IndependantDiscountList.Count; j++)
                    {
                        mLogger.Write(DELogger.DE_LOG_LIGHT, String.Format("     {0}", level.IndependantDiscountList[j].Definition.Name.GetText(mInput.LangId)));
                    }
                    
                }
                mLogger.WriteNewline(DELogger.DE_LOG_LIGHT);

                logger.AppendTiming(ref startTick, "Internal logging");
            }
        }

        /// <summary>
        /// Appends one candidate per coupon line on the check, ignoring the seat filter; lines
        /// whose discount definition can't be read are skipped.
        /// </summary>
        private void AddCoupons(List<DEDscDef> activeDiscounts)
        {
            var discountCouponList = mInput.CheckDetail.GetDiscountCouponListIgnoringSeatFilter();

            if (discountCouponList == null) 
                return;

            foreach (DbDiscountDetail discount in discountCouponList)
            {
                DbDiscount dbDiscount = mInput.DS.ReadDiscountByID(discount.DscntID);
                if (dbDiscount == null)
                    continue;

                AddCoupons(activeDiscounts, discount, dbDiscount);
            }
        }

        /// <summary>
        /// Appends coupons supplied directly on the input, when present, through the same
        /// conversion as check coupons.
        /// </summary>
        private void AddTestCoupons(List<DEDscDef> activeDiscounts)
        {
            if (mInput.UnitTestCoupons == null) 
                return;

            foreach (var coupon in mInput.UnitTestCoupons)
            {
                AddCoupons(activeDiscounts, coupon.DiscountDetail, coupon.Discount);
            }
            
        }

        /// <summary>
        /// Wraps a coupon's definition as a candidate and copies the coupon line's employee meal,
        /// detail link and first reference descriptor into its run-time data.
        /// </summary>
        private static void AddCoupons(List<DEDscDef> activeDiscounts, DbDiscountDetail discount, DbDiscount dsc_def)
        {
            DEDscDef source = new DEDscDef(dsc_def);

            // An open discount takes its award percentage and amount from the coupon line and is
            // marked as an override.
            if (source.def.Open)
            {
                source.AwardPercentage = discount.Percentage;
                source.AwardAmount = discount.CouponTotal;
                source.IsOverride = true;
            }

            source.RunTimeData.MealEmplId = discount.EmployeeMealID;
            source.RunTimeData.MealEmplObjNum = discount.EmployeeMealObjectNumber;
            source.RunTimeData.DetailLink = discount.DetailLink;

            if(discount.ReferenceEntries != null && discount.ReferenceEntries.Count > 0)
                source.RunTimeData.RefNum = discount.ReferenceEntries[0].Descriptor;

            activeDiscounts.Add(source);
        }


        /// <summary>
        /// Applies the rules in order and returns the first failing reason, or Ok. Multi-group
        /// discounts need trigger menu item groups, readable trigger condiment groups when any are
        /// listed, and a matching transaction entry; single-group discounts need a nonzero trigger
        /// group and a matching entry.
        /// </summary>
        private DiscountUsability IsDiscountUsable(DEDscDef discount )
        {
            DbDiscount dsc_def = discount.def;

            if (!DEDatabase.IsDiscountAllowedInRvc(dsc_def, mInput.RvcConfig))
                return DiscountUsability.NotActiveInThisRevenueCenter;

            if (!dsc_def.Enabled)
                return DiscountUsability.Disabled;

            if (dsc_def.RuleType <= 0)
                return DiscountUsability.InvalidRuleTypeForAutoDiscount;

            // Diagnostics filter: when set, only the discount with that object number passes.
            if (m_DiscountFilter != 0 && dsc_def.ObjectNumber != m_DiscountFilter)
                return DiscountUsability.DiscountFilteredOutThroughDiagnostics;

			if (dsc_def.SupportsMultipleGroups)
			{
                if (!(MultipleGroupsManager.GetMIGroupsInDictionary(mInput.DS, dsc_def, MultipleGroupsManager.ReadGroupType.TriggerMIGroups).Count > 0))
                {
                    return DiscountUsability.TriggerMenuItemGroupIs0;
                }

                // A condiment-group failure counts only when the discount lists trigger condiment
                // group IDs.
                if ((MultipleGroupsManager.GetTriggerCndGroupIDList(dsc_def).Count > 0) && !(MultipleGroupsManager.GetMIGroupsInDictionary(mInput.DS, dsc_def, MultipleGroupsManager.ReadGroupType.TriggerCndGroups).Count > 0))
                {
                    return DiscountUsability.TriggerCondimentGroupIs0;
                }

                if (!DiscountUsableOnTransactionMultiGroup(dsc_def))
                {
                    return DiscountUsability.NoMenuItemsOnTransactionTriggeredDiscount;
                }
			}
			else
			{
                if (dsc_def.TriggerMenuItemGroupObjNum == 0)
                {
                    return DiscountUsability.TriggerMenuItemGroupIs0;
                }

                if (!DiscountUsableOnTransaction(dsc_def))
                {
                    return DiscountUsability.NoMenuItemsOnTransactionTriggeredDiscount;
                }
			}

            if ((mInput.ReturnedOrDirectVoidedItemsOnly && (dsc_def.UseWithReturnedItems == false)))
            {
                return DiscountUsability.NotActiveWithDiscountingReturnedOrDirectVoidedItems;
            }

            if (!dsc_def.MainLevels.CheckBit(mInput.ActiveMainLevel))
                return DiscountUsability.NotActiveOnMainLevel;

            // When the discount isn't active on the current sub level it is still accepted if any
            // entry was posted on a different sub level; NotActiveOnSubLevel is returned only when
            // every entry is on the active sub level, or there are none.
            if (!dsc_def.SubLevels.CheckBit(mInput.ActiveSubLevel))
            {
                for (int i = 0; i < m_Transaction.MenuItems.Count; i++)
                {
                    if (m_Transaction.MenuItems[i].DetailPtr.SubMenuLvlIndex != mInput.ActiveSubLevel)
                    {
                        return DiscountUsability.Ok;
                    }
                };

                return DiscountUsability.NotActiveOnSubLevel;
            }

            return DiscountUsability.Ok;
        }

        /// <summary>
        /// Returns back if the engine determined the discount engine to be useable or not.  This is only set after the core discount
        /// engine has run and CheckIfValid has been called.  It defaults to Ok.
        /// </summary>
        public DiscountUsability DiscountUsabilityResult;

	    /// <summary>
	    /// True when any entry, with its condiments, is in the discount's trigger menu item group.
	    /// A trigger group that can't be read, or a configured condiment group that can't be read,
	    /// gives false.
	    /// </summary>
	    bool DiscountUsableOnTransaction(DbDiscount dscDefinition)
	    {
	        DbMenuItemGroup midg = mInput.DS.ReadMenuItemGroupByNum(dscDefinition.TriggerMenuItemGroupObjNum);
	        if (midg == null)
	        {
	            return false;
	        }

	        DbMenuItemGroup cmdg = null;
	        if (dscDefinition.TrggrCndmntMenuItmGrpObjNum != 0)
	        {
	            cmdg = mInput.DS.ReadMenuItemGroupByNum(dscDefinition.TrggrCndmntMenuItmGrpObjNum);
	            if (cmdg == null)
	            {
	                return false;
	            }
	        }

	        for (int i = 0; i < m_Transaction.MenuItems.Count; i++)
	        {
	            DETransactionMenuItem mi = m_Transaction.MenuItems[i];
                // For discounts that use the check open time, each entry's posting time is set to
                // m_checkOpenTime before matching; that field keeps DateTime's default unless the
                // two-argument Run set it.
                if (dscDefinition.MenuItemToUseCheckOpenTime)
                {
                    mi.DetailPtr.DetailPostingTime = m_checkOpenTime;
                }

	            decimal unused = 0;

	            // Only whether the entry matches is used; the amount returned through the ref
	            // argument is discarded.
	            if (DEDatabase.MenuItemAndCondimentInTriggerMenuItemGroup(mi.DetailPtr, dscDefinition, midg, cmdg, ref unused))
	            {
	                return true;
	            }
	        }
	        return false;
	    }

	    /// <summary>
	    /// Tests the first trigger group, then each group in TriggerGroups, returning true at the
	    /// first group that has a matching entry.
	    /// </summary>
	    bool DiscountUsableOnTransactionMultiGroup(DbDiscount dscDefinition)
        {

            DbDiscountTriggerGroup firstGroup = MultipleGroupsManager.GetFirstTriggerGroup(dscDefinition);

	        if (GroupContainsTriggerItems(dscDefinition, firstGroup))
	        {
                return true;
	        }

	        foreach (DbDiscountTriggerGroup triggerGroupDef in dscDefinition.TriggerGroups)
	        {
	            if (GroupContainsTriggerItems(dscDefinition, triggerGroupDef))
	            {
	                return true;
	            }
                
	        }
	        return false;
	    }


        /// <summary>
        /// Reads the group's menu item and condiment groups by object number and stops at the first
        /// entry that matches them, applying the same check-open-time override as
        /// DiscountUsableOnTransaction.
        /// </summary>
        private bool GroupContainsTriggerItems(DbDiscount dscDefinition, DbDiscountTriggerGroup TriggerGroup)
        {
            bool ContainsTriggerItems = false;

            DbMenuItemGroup midg = mInput.DS.ReadMenuItemGroupByNum(TriggerGroup.MIGroupObjNum);
            DbMenuItemGroup cmdg = mInput.DS.ReadMenuItemGroupByNum(TriggerGroup.CndmntMIGroupObjNum);


            for (int i = 0; i < m_Transaction.MenuItems.Count; i++)
            {
                DETransactionMenuItem mi = m_Transaction.MenuItems[i];
                if (dscDefinition.MenuItemToUseCheckOpenTime)
                {
                    mi.DetailPtr.DetailPostingTime = m_checkOpenTime;
                }

                decimal unused = 0;

                if (DEDatabase.MenuItemAndCondimentInTriggerMenuItemGroup(mi.DetailPtr, dscDefinition, midg, cmdg, ref unused))
                {
                    ContainsTriggerItems = true;
                    break;
                }
            }
            return ContainsTriggerItems;
        }

        /// <summary>
        /// Ends the run when no discount survived screening, which also covers a transaction with
        /// no menu items.
        /// </summary>
        bool CheckToContinue()
        {
            if (m_DiscountHierarchy.GetTotalDiscounts() == 0)
            {
                mLogger.Write(DELogger.DE_LOG_LIGHT, "NO DISCOUNT TO APPLY");
                mLogger.WriteHeader(DELogger.DE_LOG_LIGHT);
                return false;
            }

            return true;
        }

        #endregion

        #region calculation

        /// <summary>
        /// Calls PostInitialize on every common discount of every level before any permutation
        /// runs; independent discounts are not post-initialized here.
        /// </summary>
        void InitializeForCalculations()
        {
            mLogger.Write(DELogger.DE_LOG_LIGHT, "DISCOUNT CONFIGURATION");

            for (int higherPriority = 0; higherPriority < m_DiscountHierarchy.mList.Count; higherPriority++)
            {
                DEDiscountAlgorithmList level = m_DiscountHierarchy.mList[higherPriority];
                for (int j = 0; j < level.CommonDiscountList.Count; j++)
                {
                    level.CommonDiscountList[j].PostInitialize();
                }
            }
        }

        /// <summary>
        /// Each level's independent discounts are applied, the common-discount orderings are
        /// searched with rollback, and then the winning path is re-applied and left in place, so
        /// each later level is searched on a transaction already carrying the earlier levels'
        /// discounts and exclusivity bits.
        /// </summary>
        void CalculateDiscountsForAllPriorities()
        {
            mLogger.Write(DELogger.DE_LOG_LIGHT, "CALCULATING ALL DISCOUNTS ... ");
            mLogger.WriteNewline(DELogger.DE_LOG_LIGHT);

            for (int higherPriority = 0; higherPriority < m_DiscountHierarchy.mList.Count; higherPriority++)
            {
                DEDiscountAlgorithmList discountAlgorithmList = m_DiscountHierarchy.mList[higherPriority];
                CalculateCollisionMapForPriority(discountAlgorithmList);

                discountAlgorithmList.MaxDiscounted = 0;
                // MaxDiscounted restarts at 0 for the level and OptimalPath gets room for every
                // discount of the level.
                discountAlgorithmList.OptimalPath.Capacity = discountAlgorithmList.IndependantDiscountList.Count +discountAlgorithmList.CommonDiscountList.Count ;

                CalculateDiscountsForOnePriority(discountAlgorithmList);
                CalculateOptimalPathForPriority(discountAlgorithmList);
            }
        }

        /// <summary>
        /// After this a sales-price level has no common discounts, so its search completes a single
        /// pass in which all its discounts are applied in list order.
        /// </summary>
        void CalculateCollisionMapForPriority(DEDiscountAlgorithmList discountAlgorithmList)
        {
            // if this group is a sales price, convert all common discounts to independant because they can't be applied together.
            if (discountAlgorithmList.IsSalesPrice)
            {
                foreach (DEDiscountAlgorithm discountAlgorithm in discountAlgorithmList.CommonDiscountList)
                {
                    discountAlgorithmList.IndependantDiscountList.Add(discountAlgorithm);
                }
                discountAlgorithmList.CommonDiscountList.Clear();
            }
        }

        /// <summary>
        /// Independent discounts are applied once, in list order, and stay applied underneath every
        /// ordering of the common discounts. Each common discount becomes a processing entry at
        /// level 0 with its applied flag cleared.
        /// </summary>
        void CalculateDiscountsForOnePriority(DEDiscountAlgorithmList discountAlgorithmList)
        {
            m_FirstPassAtPriorityLevel = true;

            int i = 0;

            for (; i< discountAlgorithmList.IndependantDiscountList.Count; i++)
            {
                DEDiscountAlgorithm dsc = discountAlgorithmList.IndependantDiscountList[i];
                CalculateDiscount(dsc);
            }

            List<DEProcessingEntry> processingList = new List<DEProcessingEntry>(discountAlgorithmList.CommonDiscountList.Count);
            i=0;
            for (; i < discountAlgorithmList.CommonDiscountList.Count; i++)
            {
                DEProcessingEntry entry = new DEProcessingEntry();
                entry.ProcessingLevel = 0;
                entry.Discount = discountAlgorithmList.CommonDiscountList[i];
                entry.Discount.DiscountWasApplied = false;
                processingList.Add(entry);
            }

            List<DEDiscountAlgorithm> trail = new List<DEDiscountAlgorithm>(discountAlgorithmList.CommonDiscountList.Count);

            // With an empty common list this still records one pass, since level 0 equals the
            // count 0, containing only the independent discounts.
            CalculateNextPermutations(discountAlgorithmList, processingList, trail, 0);

            // Undoes the independent discounts newest first, returning the transaction to its
            // state before this level; CalculateOptimalPathForPriority then re-applies the chosen
            // path.
            i = discountAlgorithmList.IndependantDiscountList.Count - 1;
            for (; i >= 0; i--)
            {
                DEDiscountAlgorithm dsc = discountAlgorithmList.IndependantDiscountList[i];
                m_Transaction.RollbackDiscount(dsc);
            }
        }

        /// <summary>
        /// Depth-first search over orderings of the common discounts. ProcessingLevel 1 marks an
        /// entry already in the trail, so a branch uses each discount at most once; 3 discounts
        /// give up to 6 passes (A-B-C, A-C-B, B-A-C, B-C-A, C-A-B, C-B-A). Each step is undone
        /// before the next sibling is tried.
        /// </summary>
        void CalculateNextPermutations(DEDiscountAlgorithmList discountAlgorithmList, List<DEProcessingEntry> processingList, List<DEDiscountAlgorithm> trail, int level)
        {
            if (m_AbortedDueToExcessiveRunTime)
                return;

            if (level == processingList.Count)
            {
                PassCompleted(discountAlgorithmList, trail);
            }
            else
            {
                for (int i = 0; i < processingList.Count; i++)
                {
                    if (m_AbortedDueToExcessiveRunTime)
                        return;

                    DEProcessingEntry entry = processingList[i];

                    if (entry.ProcessingLevel == 0)
                    {
                        entry.ProcessingLevel++;

                        trail.Add(entry.Discount);
                        CalculateDiscount(entry.Discount);

                        // The mask is saved before this discount adds its exclusivity bits and
                        // restored after the branch, so sibling orderings see only the bits of
                        // discounts earlier in their own trail.
                        Int64 maskCopy = m_Transaction.CurrentAppliedDiscountMask;
                        if (entry.Discount.DiscountWasApplied)
                        {
                            m_Transaction.CurrentAppliedDiscountMask |= entry.Discount.Definition.TransactionExclusivityMaskAsLong;
                        }

                        // A discount flagged SimpleTransExcl ends the branch at once: the pass is
                        // scored with the trail as it stands and nothing further is tried after
                        // it.
                        if (entry.Discount.Definition.SimpleTransExcl)
                        {
                            PassCompleted(discountAlgorithmList, trail);
                        }
                        else
                        {
                            CalculateNextPermutations(discountAlgorithmList, processingList, trail, level + 1);
                        }

                        // Undoes the setup in reverse: transaction effect, mask, applied flag,
                        // trail entry and the in-use marker.
                        m_Transaction.RollbackDiscount(entry.Discount);
                        m_Transaction.CurrentAppliedDiscountMask = maskCopy;
                        entry.Discount.DiscountWasApplied = false;
                        trail.RemoveAt(trail.Count - 1);

                        entry.ProcessingLevel--;
                    }
                }
            }
        }

        /// <summary>
        /// Scores the transaction as currently discounted. The first pass at a level is always
        /// kept; later passes replace it only when their absolute total is strictly larger, so on a
        /// tie the earlier ordering wins. The stored path is the independent discounts followed by
        /// the trail, including trail discounts that did not apply.
        /// </summary>
        void PassCompleted(DEDiscountAlgorithmList discountAlgorithmList, List<DEDiscountAlgorithm> trail)
        {
            // trail contains each possible combination of discounts for when certain discounts are NOT applied

            Decimal total = m_Transaction.GetTotalDiscount();
            if (m_FirstPassAtPriorityLevel || Math.Abs(total) > Math.Abs(discountAlgorithmList.MaxDiscounted))
            {
                discountAlgorithmList.OptimalPath.Clear();

                int i = 0;
                for (; i < discountAlgorithmList.IndependantDiscountList.Count; i++)
                {
                    discountAlgorithmList.OptimalPath.Add(discountAlgorithmList.IndependantDiscountList[i]);
                }
                i = 0;
                for (; i < trail.Count; i++)
                {
                    discountAlgorithmList.OptimalPath.Add(trail[i]);
                }

                discountAlgorithmList.MaxDiscounted = total;
                m_FirstPassAtPriorityLevel = false;
            }

            m_PermutationsRun++;

            // The deadline is tested once per completed pass; once the flag is set the search
            // stops at its next check.
            m_AbortedDueToExcessiveRunTime |= ((System.Environment.TickCount >= m_MaxTicks) && (m_PermutationsRun > 0));

            // The per-pass dump of trail and transaction is written only at the most detailed log
            // level.
            if (DELogger.LogAll())
            {
                mLogger.WriteNewline(DELogger.DE_LOG_ALL);
                mLogger.Write(DELogger.DE_LOG_ALL, String.Format("PASS COMPLETED - total {0}, max {1}, mask {2}", CurrencyToString(total), CurrencyToString(discountAlgorithmList.MaxDiscounted), m_Transaction.CurrentAppliedDiscountMask));
                for (int i = 0; i < trail.Count; i++)
                {
                    mLogger.Write(DELogger.DE_LOG_ALL, String.Format("   {0} : {1}", trail[i].Definition.Name.GetText(mInput.LangId), trail[i].DiscountWasApplied ? "applied" : "not applied"));
                }

                mLogger.Write(DELogger.DE_LOG_ALL, "TRANSACTION");
                m_Transaction.Dump(DELogger.DE_LOG_ALL);
            }
        }

        /// <summary>
        /// Skips a discount that DiscountCanCurrentlyRun refuses, leaving DiscountWasApplied
        /// unchanged; each actual run is counted for the log.
        /// </summary>
        void CalculateDiscount(DEDiscountAlgorithm dsc)
        {
            if (dsc.DiscountCanCurrentlyRun())
            {
                dsc.Run(DEDiscountAlgorithm.DERunType.RunningPermutations);
                m_CalculationsRun++;
            }
        }

        string GetDiscountName(DEDiscountAlgorithm dsc)
        {
            return dsc.GetDiscountName();
        }

        /// <summary>
        /// Re-applies the level's chosen path in order on the live transaction and leaves it
        /// applied; each discount that applies adds its exclusivity bits to the mask, which later
        /// discounts and levels see. The DiscountWasApplied flags set here decide what
        /// CreateOptimalPath keeps.
        /// </summary>
        void CalculateOptimalPathForPriority(DEDiscountAlgorithmList discountAlgorithmList)
        {
            mLogger.Write(DELogger.DE_LOG_LIGHT, String.Format("PRIORITY [{0}] OPTIMAL PATH", discountAlgorithmList.Priority));

            for (int i = 0; i < discountAlgorithmList.OptimalPath.Count; i++)
            {
                DEDiscountAlgorithm dsc = discountAlgorithmList.OptimalPath[i];
                CalculateDiscount(dsc);

                if (dsc.DiscountWasApplied)
                {
                    mLogger.Write(DELogger.DE_LOG_LIGHT, String.Format("   {0} was applied", dsc.Definition.Name.GetText(mInput.LangId)));

                    m_Transaction.CurrentAppliedDiscountMask |= dsc.Definition.TransactionExclusivityMaskAsLong;
                }
            }

            if (DELogger.LogAny())
            {
                mLogger.WriteNewline(DELogger.DE_LOG_LIGHT);
                LogTransactionContents(String.Format("Transaction after optimal path for priority [{0}]", discountAlgorithmList.Priority));
            }
        }

        /// <summary>
        /// Builds the final list level by level, keeping only path discounts whose
        /// DiscountWasApplied is true after the re-run.
        /// </summary>
        void CreateOptimalPath()
        {
            m_FinalOptimalPath.Clear();

            for (int higherPriority = 0; higherPriority < m_DiscountHierarchy.mList.Count; higherPriority++)
            {
                DEDiscountAlgorithmList level = m_DiscountHierarchy.mList[higherPriority];
                for (int i = 0; i < level.OptimalPath.Count; i++)
                {
                    DEDiscountAlgorithm dsc = level.OptimalPath[i];
                    if(dsc.DiscountWasApplied)
                        m_FinalOptimalPath.Add(dsc);
                }
            }

            if (DELogger.LogAny())
            {
                mLogger.WriteHeader(DELogger.DE_LOG_LIGHT);
                mLogger.Write(DELogger.DE_LOG_LIGHT, "OPTIMAL PATH FOR DISCOUNT CALCULATION");
                foreach (var dsc in m_FinalOptimalPath)
                {
                    mLogger.Write(DELogger.DE_LOG_LIGHT, String.Format("   {0}", dsc.Definition.Name.GetText(mInput.LangId)));
                }
                mLogger.WriteNewline(DELogger.DE_LOG_LIGHT);
            }
        }

        #endregion

        #region Results

        /// <summary>
        /// Consolidation runs first so a counted line's per-unit amounts are merged onto its first
        /// entry. Item discounts then yield one specification per discounted top-level entry; other
        /// discounts yield one specification summing every entry. Child amounts for the same
        /// discount are added through TransferChildDiscounts.
        /// </summary>
        void TransferResults()
        {
            Results.Discount.Clear();

            ConsolidateDiscountsAppliedToMenuItemsWithCounts();

            for (int i = 0; i < m_FinalOptimalPath.Count; i++)
            {
                DEDiscountAlgorithm discountAlgorithm = m_FinalOptimalPath[i];
                if (!discountAlgorithm.DiscountWasApplied)
                    continue;

                if (discountAlgorithm.Definition.ItmDsc)
                {
                    for (int j = 0; j < m_Transaction.MenuItems.Count; j++)
                    {
                        var menuItem = m_Transaction.MenuItems[j];
                        for (int k = 0; k < menuItem.AppliedDiscounts.Count; k++)
                        {
                            DEAppliedDiscount appliedDiscount = menuItem.AppliedDiscounts[k];
                            // TriggerOnly entries are left out of every result.
                            if (appliedDiscount.TriggerOnly)
                                continue;

                            if (appliedDiscount.DiscountReference != discountAlgorithm)
                                continue;

                            // add a separate entry for item discounts, one per menu item, this is each occurance of this discount
                            DEDiscountSpecification menuItemSpecification = new DEDiscountSpecification();
                            menuItemSpecification.Origin = DEDiscountSpecification.EOrigin.From_Database;

                            menuItemSpecification.DiscountDef = discountAlgorithm.Definition;
                            menuItemSpecification.DetailID = 0;
                            menuItemSpecification.DiscountTotal += appliedDiscount.DiscountedTotal;
                            menuItemSpecification.RunTimeData = discountAlgorithm.RunTimeData;

                            // For an item discount the specification total ends up as this entry's
                            // amount plus its children's amounts for the same discount.
                            AddMenuItemSpecification(menuItemSpecification, menuItem, appliedDiscount.DiscountedTotal);

                            TransferChildDiscounts(menuItemSpecification, menuItem, discountAlgorithm);
                            Results.Discount.Add(menuItemSpecification);
                            // Only the first matching applied discount on an entry is reported, so
                            // an entry yields at most one menu item specification per discount.
                            break;
                        }
                    }
                }
                else
                {
                    DEDiscountSpecification discountSpecification = new DEDiscountSpecification();
                    discountSpecification.Origin = DEDiscountSpecification.EOrigin.From_Database;

                    discountSpecification.DiscountDef = discountAlgorithm.Definition;
                    discountSpecification.DetailID = 0;
                    discountSpecification.DiscountTotal = 0;
                    discountSpecification.RunTimeData = discountAlgorithm.RunTimeData;

                    for (int j = 0; j < m_Transaction.MenuItems.Count; j++)
                    {
                        DETransactionMenuItem menuItem = m_Transaction.MenuItems[j];
                        for (int k = 0; k < menuItem.AppliedDiscounts.Count; k++)
                        {
                            DEAppliedDiscount appliedDiscount = menuItem.AppliedDiscounts[k];
                            if (appliedDiscount.TriggerOnly)
                                continue;

                            if (appliedDiscount.DiscountReference != discountAlgorithm)
                                continue;

                            discountSpecification.DiscountTotal += appliedDiscount.DiscountedTotal;


                            AddMenuItemSpecification(discountSpecification, menuItem, appliedDiscount.DiscountedTotal);

                            TransferChildDiscounts(discountSpecification, menuItem, discountAlgorithm);
                            break;
                        }
                    }
                    Results.Discount.Add(discountSpecification);
                }
            }
        }

        // this fixes an issue where discounts applied to a running list of menu items (non counted) are displayed
        // as an extra item (a 2nd entry) when it should be just one item entry with a discount on it.
        // example 'test multiple sales count' in discount test suite
        // this doesn't affect pricing & discounts, just how it's displayed.
        void ConsolidateDiscountsAppliedToMenuItemsWithCounts()
        {
            // Within each run of consecutive entries from the same line, the amounts of the same
            // non-trigger discount are added into the run's first entry and removed from the later
            // ones. For example three units each discounted 1.00 by one algorithm leave 3.00 on
            // the first entry and none on the other two, so TransferResults reports one menu item
            // with 3.00.
            for (int i = 0; i < m_Transaction.MenuItems.Count; i++)
            {
                if (m_Transaction.MenuItems[i].AppliedDiscounts.Count == 0)
                    continue;
                
                DETransactionMenuItem mi1 = m_Transaction.MenuItems[i];

                for (int j = i + 1; j < m_Transaction.MenuItems.Count; j++)
	            {
                    DETransactionMenuItem mi2 = m_Transaction.MenuItems[j];
                    // Stops at the first entry from a different line; only consecutive entries are
                    // merged.
                    if (mi1.DetailPtr.DetailLink != mi2.DetailPtr.DetailLink)
                        break;

                    for (int k = 0; k < mi1.AppliedDiscounts.Count; k++)
                    {
                        DEAppliedDiscount appliedDiscount1 = mi1.AppliedDiscounts[k];
                        if (appliedDiscount1.TriggerOnly)
                            continue;

                        for (int l = 0; l < mi2.AppliedDiscounts.Count; l++)
                        {
                            DEAppliedDiscount appliedDiscount2 = mi2.AppliedDiscounts[l];
                            if (appliedDiscount2.TriggerOnly)
                                continue;

                            if (appliedDiscount1.DiscountReference != appliedDiscount2.DiscountReference)
                                continue;

                            // combine this discount into the first and delete it from the 2nd
                            appliedDiscount1.DiscountedTotal += appliedDiscount2.DiscountedTotal;
                            ConsolidateChildDiscounts(mi1, mi2, appliedDiscount1.DiscountReference);
                            // Decrementing l keeps the index on the element that moved into the
                            // removed slot.
                            mi2.AppliedDiscounts.RemoveAt(l);
                            l--;
                        }
                    }
	            }
            }
        }
        /// <summary>
        /// copy on child items.
        /// </summary>
        void ConsolidateChildDiscounts(DETransactionMenuItem mi1, DETransactionMenuItem mi2, DEDiscountAlgorithm discountAlgorithm)
        {
            // Pairs children by position, up to the shorter child list, and merges only when both
            // come from the same line; each non-trigger discount on the second child with the same
            // reference as one on the first is added into it and removed.
            for (int i = 0; i < Math.Min(mi1.ChildItems.Count, mi2.ChildItems.Count); i++)
            {
                DETransactionMenuItem mi_child1 = mi1.ChildItems[i];
                DETransactionMenuItem mi_child2 = mi2.ChildItems[i];

                if (mi_child1.DetailPtr.DetailLink != mi_child2.DetailPtr.DetailLink)
                    continue;

                for (int j = 0; j < mi_child1.AppliedDiscounts.Count; j++)
                {
                    DEAppliedDiscount appliedDiscount1 = mi_child1.AppliedDiscounts[j];
                    if (appliedDiscount1.TriggerOnly)
                        continue;

                    for (int l = 0; l < mi_child2.AppliedDiscounts.Count; l++)
                    {
                        DEAppliedDiscount appliedDiscount2 = mi_child2.AppliedDiscounts[l];
                        if (appliedDiscount2.TriggerOnly)
                            continue;

                        if (appliedDiscount1.DiscountReference != appliedDiscount2.DiscountReference)
                            continue;

                        // combine this discount into the first and delete it from the 2nd
                        appliedDiscount1.DiscountedTotal += appliedDiscount2.DiscountedTotal;
                        mi_child2.AppliedDiscounts.RemoveAt(l);
                        l--;
                    }
                }
            }
        }

        /// <summary>
        /// Adds each child discount of this algorithm under the entry into the specification's
        /// total and as its own menu item specification.
        /// </summary>
        void TransferChildDiscounts(DEDiscountSpecification dscSpec, DETransactionMenuItem mi, DEDiscountAlgorithm discountAlgorithm)
        {
            foreach (var child in mi.ChildItems)
            {
                foreach (DEAppliedDiscount appliedChildDiscount in child.AppliedDiscounts)
                {
                    if (appliedChildDiscount.DiscountReference == discountAlgorithm)
                    {
                        dscSpec.DiscountTotal += appliedChildDiscount.DiscountedTotal;
                        AddMenuItemSpecification(dscSpec, child, appliedChildDiscount.DiscountedTotal);
                    }
                }
            }
        }

        /// <summary>
        /// Records one discounted item with the entry's OriginalTotal, which is a per-unit or
        /// prorated amount for expanded lines, and the discount amount applied to it.
        /// </summary>
        DEMenuItemSpecification AddMenuItemSpecification(DEDiscountSpecification dscSpec, DETransactionMenuItem mi, decimal discountedTotal)
        {
            DEMenuItemSpecification menuItemSpecification = new DEMenuItemSpecification(mi.DetailPtr);
            menuItemSpecification.OriginalTotal = mi.OriginalTotal;
            menuItemSpecification.DiscountTotal = discountedTotal;

            dscSpec.MenuItems.Add(menuItemSpecification);

            return menuItemSpecification;
        }

        /// <summary>
        /// Writes the heading and a transaction dump only when any log level is on.
        /// </summary>
        void LogTransactionContents(string description)
        {
            if (DELogger.LogAny())
            {
                mLogger.Write(DELogger.DE_LOG_LIGHT, description);
                m_Transaction.Dump(DELogger.DE_LOG_LIGHT);
                mLogger.WriteNewline(DELogger.DE_LOG_LIGHT);
            }
        }

        #endregion

        /// <summary>
        /// Check open time from the two-argument Run; read by the trigger checks for discounts with
        /// MenuItemToUseCheckOpenTime.
        /// </summary>
        private DateTime m_checkOpenTime;

        /// <summary>
        /// Holds the input's MaxTimeToRun after construction and an absolute Environment.TickCount
        /// deadline once DoRun starts; PassCompleted compares against it.
        /// </summary>
        private Int64 m_MaxTicks;
    }

}//end namespace
