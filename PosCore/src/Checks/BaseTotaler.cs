/*
 * Computes the running totals of a guest check into a BaseTotals object, either for the whole
 * check (CalculateAllTransactionTotals) or for one detail (CalculateDetailTax). Each entry point
 * first calls Init, which stores the totals and check, picks the tax calculator from the tax
 * parameters and fills the active order type and active tax rate lists. Every later loop walks
 * only those active rates. The detail pass then posts each menu item, tender, service charge,
 * discount and deposit into sales, payments, tips, itemizers, taxable sales per rate and
 * per-detail tax rows. The summary pass derives covers, the auto service charge, tax-exempt coupon
 * forgiveness, add-on, inclusive, surcharge and VAT taxes, and finally total-due rounding. Tax
 * rates are 0-based indexes into mTaxParm.Taxes.TaxRate and into the BaseTotals arrays, but
 * 1-based bit positions in rate masks, which is why the code tests rateNumber + 1.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DataManagers;
using Elmetor.PosCore.DataStore.DbRecords;
using SimphonyUtilities.Tracking.ApplicationProfiler;
using MathUtils = Elmetor.PosCore.Common.MathUtils;

namespace Elmetor.PosCore.Checks
{
    /// <summary>
    /// Provides functionality for calculating base values for 
    /// sales, auto gratuities, taxable amounts and taxable sales.
    /// </summary>
    internal class BaseTotaler
    {
        #region Members

        /// <summary>
        /// Zero-based rate indexes that all per-rate loops walk, in the order they were added. Only
        /// additions happen here, guarded by Contains, so a rate appears once and the list keeps
        /// growing across calls on the same instance.
        /// </summary>
        private readonly List<int> mActiveTaxRates = new List<int>();
        /// <summary>
        /// Order types whose tax bits have already been merged into mActiveTaxRates, so each is
        /// scanned only once.
        /// </summary>
        private readonly List<RvcOrderType> mActiveOrderTypes = new List<RvcOrderType>();
        /// <summary>
        /// Scratch lists rebuilt for each detail by InclusiveTaxWhenMultipleInclusiveTaxes. The
        /// rate list and the percentage list stay index-aligned. mInclusiveTaxAllocations is
        /// replaced by the prorated split and is then read in order by GetInclusiveTaxAmount.
        /// </summary>
        private readonly List<int> mActiveIncusiveTaxRates = new List<int>();
        private readonly List<decimal> mActiveIncusiveTaxRatePercentages = new List<decimal>();
        private List<decimal> mInclusiveTaxAllocations = new List<decimal>();
        private DbPropertyParameter mPropParm;
        private DbRevenueCenterParameter mRvcParm;
        private DbCurrencyParameters mCurrency;
        private DbTaxParameters mTaxParm;
        /// <summary>
        /// Decimal places of the base currency, passed to every rounding and tax helper below.
        /// </summary>
        private short mNumDecimalPlaces;
        /// <summary>
        /// Covers contributed by menu items and service charges flagged PostToCovers. It is summed
        /// during the detail pass and read by CalculateCovers.
        /// </summary>
        private int mMenuItemAndServiceChargeGuestCount;
        /// <summary>
        /// Tax-exempt coupon tenders grouped by identical tax rates. It stays null until the first
        /// such tender, and ApplyTaxExemptCoupons treats null as "no coupons".
        /// </summary>
        private List<TaxExemptCouponDetails> mTaxExemptCouponList;
        /// <summary>
        /// mBt, mCheck and mTaxCalculator are replaced by Init on every entry point, so private
        /// methods assume Init has already run.
        /// </summary>
        private BaseTotals mBt;
        private GuestCheck mCheck;
        private TaxCalculatorBase mTaxCalculator;

        #endregion

        #region Properties

        /// <summary>
        /// Returns the live list itself, so callers see rates added by later calculations.
        /// </summary>
        internal List<int> ActiveTaxRates
        {
            get { return mActiveTaxRates; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// currency must be non-null because its scale factor is read immediately. rvcParm may be
        /// null; it is replaced by a default instance so that later reads through mRvcParm never
        /// start from null.
        /// </summary>
        public BaseTotaler(DbRevenueCenterParameter rvcParm, DbPropertyParameter propParm, DbCurrencyParameters currency, DbTaxParameters taxParam)
        {
            mPropParm = propParm;
            mRvcParm = rvcParm;
            mCurrency = currency;
            mTaxParm = taxParam;
            mNumDecimalPlaces = mCurrency.BaseCurrency.ScaleFactor;

            if (mRvcParm == null)
            {
                mRvcParm = new DbRevenueCenterParameter();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// seat 0 means every seat; a positive seat limits the posting to that seat's details. The
        /// order matters. The detail pass fills the raw totals. The summary pass computes covers,
        /// auto service and taxes from them. Auto service taxable amounts are folded in only after
        /// CalculateAutoSvc has rebuilt them. VAT taxable sales are rounded last.
        /// </summary>
        public void CalculateAllTransactionTotals(BaseTotals bt, GuestCheck check, int seat)
        {
            using (new ApplicationProfilerEvent("BTCalcTransTtls", bt.CalcType.ToString()))
            {
                Init(bt, check);
                AddDetailTotals(seat);
                // For waste checks the add-on, inclusive and surcharge taxes are skipped, but VAT
                // and rounding still run.
                CalculateSummaryTotals(!check.IsWasteActive);
                // Must follow CalculateSummaryTotals, because CalculateAutoSvc clears and then
                // recomputes AutoSvcTaxable.
                AddAutoSvcTaxableSalesToTaxableSales();
                RoundingTaxableSalevalues();
            }
        }

        /// <summary>
        /// Posts a single detail into bt without seat filtering, then runs only the tax steps;
        /// covers, auto service, coupons and rounding are not touched. The value returned is
        /// whatever TaxTotal holds after the add-on, surcharge and VAT steps.
        /// </summary>
        public decimal CalculateDetailTax(BaseTotals bt, CheckDetailItem dtl, GuestCheck check)
        {
            Init(bt, check);
            #region IAF_CheckID_354_GlobalChangeCalcPrice

            // Clearing the Exempt Amount since the engine uses this to store non taxable amount of item and discount.
            mBt.TaxExemptAmount = 0;

            #endregion

            // The detail type is matched in a fixed order. Any other detail type posts nothing but
            // still reaches the tax steps.
            if (dtl is DbMenuItemDetail)
            {
                var miDtl = dtl as DbMenuItemDetail;

                if (miDtl.OrderTypeID.Valid && !mActiveOrderTypes.Contains(miDtl.OrderType))
                {
                    AddToActiveOrderTypesAndTaxRates(miDtl.OrderType);
                }

                // Under the food-and-beverage calculation type, items flagged DontAddToFAndB are
                // left out; every other calculation type posts them.
                if (mBt.CalcType != BaseTotals.ECalcType.FoodAndBeverage || !miDtl.DontAddToFAndB)
                {
                    AddMenuItemDetailTotals(miDtl);
                }
            }
            else if (dtl is DbTenderMediaDetail)
            {
                AddTenderDetailTotals(dtl as DbTenderMediaDetail);
            }
            else if (dtl is DbServiceChargeDetail)
            {
                bool isServiceDetail = true;
                // Charged-tip service charges are left out when the calculation excludes tender
                // media or charged tips; all other service charges post.
                if ((dtl as DbServiceChargeDetail).ChgTip)
                {
                    // Added tip calc type to Exclude service tip calculation types.
                    isServiceDetail = mBt.CalcType != BaseTotals.ECalcType.ExcludeTenderMedia && mBt.CalcType != BaseTotals.ECalcType.ExcludeChargeTip;
                }

                if (isServiceDetail)
                {
                    AddServiceDetailTotals(dtl as DbServiceChargeDetail);
                }
            }
            else if (dtl is DbDiscountDetail)
            {
                // Seat 0 makes the whole discount total post, as there is no seat filter here.
                AddDiscountDetailTotals(dtl as DbDiscountDetail, 0);
            }

            // Add-on totals must come first, because that step resets TaxTotal, which surcharges
            // then add to.
            CalculateAddOnAndTotalInclusiveTaxes();
            AddSurchargeTaxes();
            CalculateVatTaxes();
            return mBt.TaxTotal;
        }

        /// <summary>
        /// Resets shared state for a new calculation and builds the active rate list that all later
        /// loops depend on.
        /// </summary>
        private void Init(BaseTotals bt, GuestCheck check)
        {
            mBt = bt;
            mCheck = check;

            // VAT is tested before the Canadian and Japanese flags, so a VAT configuration always
            // uses TaxAddOn even if those flags are also set. The final else falls back to
            // TaxAddOn as well.
            if (mTaxParm.TaxOpVat)
            {
                mTaxCalculator = new TaxAddOn();
            }
            else if (mTaxParm.EnableCanadaGst)
            {
                mTaxCalculator = new TaxCanada();
            }
            else if (mTaxParm.EnableJapaneseTax)
            {
                mTaxCalculator = new TaxJapan();
            }
            else
            {
                mTaxCalculator = new TaxAddOn();
            }

            // The calculator receives the same BaseTotals instance, so its writes and this class's
            // writes land in one object.
            mTaxCalculator.Init(mCheck, mTaxParm, mBt, mNumDecimalPlaces);

            // The transaction order type's rates are added when its ID is valid, whatever the
            // check order type's state.
            if (mCheck.TransactionOrderType.OrdTypeID.Valid)
            {
                AddToActiveOrderTypesAndTaxRates(mCheck.TransactionOrderType);
            }

            // With an active, valid check order type, only that type's rates are added. Otherwise
            // every rate enabled for posting is added by AddConfiguredTaxRates.
            if (mCheck.OrderType.IsActive && mCheck.OrderType.OrdTypeID.Valid)
            {
                AddToActiveOrderTypesAndTaxRates(mCheck.OrderType);

                if (mCheck.OrderType.NoPostingOfTipTotals)
                {
                    // Sets the flag on bt, which Init has just stored as mBt.
                    // CalculateSummaryTotals later clears cash and charged tips because of it.
                    bt.NoPostingToTipGrossReceipts = true;
                }
            }
            else
            {
                AddConfiguredTaxRates();
            }
        }

        /// <summary>
        /// Covers must come before CalculateAutoSvc, which compares mCheck.Covers with the minimum
        /// guest count. Coupons are applied before the tax steps. Rounding is last because it sums
        /// TaxTotal and AutoSvcTotal.
        /// </summary>
        private void CalculateSummaryTotals(bool calculateTaxes)
        {
            // The flag can come from the order type in Init, or from a service charge or tender
            // marked NoAddGrossRcpt during the detail pass.
            if (mBt.NoPostingToTipGrossReceipts)
            {
                mBt.CashTips = 0;
                mBt.AmtTip = 0;
            }

            CalculateCovers();
            CalculateAutoSvc();

            ApplyTaxExemptCoupons();

            if (calculateTaxes)
            {
                CalculateAddOnAndTotalInclusiveTaxes();
                AddSurchargeTaxes();
            }

            CalculateVatTaxes();
            CalculateTotalDueRounding();
        }

        /// <summary>
        /// Made 'public static', so it can be called without creating an instance of the class.
        /// </summary>
        public static void CalculateCoverCountForCurrentBaseTotals(BaseTotals currentBaseTotals, GuestCheck check, DbRevenueCenterParameter rvcParm)
        {
            // With negative-cover posting enabled, the guest count's sign is made to follow the
            // sales total, and check.Covers is updated. Example: SalesTotal -12.50 with GuestCount
            // 3 becomes -3; SalesTotal 0 with GuestCount -2 becomes 2. If rvcParm is null or the
            // option is off, nothing changes.
            if (rvcParm != null && rvcParm.Posting.PostNegCov)
            {
                decimal lSales = currentBaseTotals.SalesTotal;

                if (lSales < 0 && currentBaseTotals.GuestCount > 0)
                {
                    currentBaseTotals.GuestCount = -currentBaseTotals.GuestCount;
                }
                else if (lSales >= 0 && currentBaseTotals.GuestCount < 0)
                {
                    currentBaseTotals.GuestCount = -currentBaseTotals.GuestCount;
                }
                check.Covers = currentBaseTotals.GuestCount;
            }
        }

        /// <summary>
        /// Adds the auto service charge taxable amounts computed by CalculateAutoSvc to the
        /// ordinary taxable sales: per active rate for the main arrays, and for every index of the
        /// Canadian arrays.
        /// </summary>
        private void AddAutoSvcTaxableSalesToTaxableSales()
        {
            foreach (int rateNumber in mActiveTaxRates)
            {
                mBt.TaxableSales[rateNumber] += mBt.AutoSvcTaxable[rateNumber];
            }

            for (int rateNumber = 0; rateNumber < mBt.CanadianAutoSvcTaxableSales.Length; rateNumber++)
            {
                mBt.CanadianTaxableSales[rateNumber] += mBt.CanadianAutoSvcTaxable[rateNumber];
            }
        }

        /// <summary>
        /// The count starts from manual covers. When the cover key was used, manual covers are the
        /// final count. Otherwise either the number of seats in the detail is added, or the item
        /// and service charge covers are added. The result is written back to mCheck.Covers.
        /// </summary>
        private void CalculateCovers()
        {
            mBt.GuestCount = mCheck.ManualCovers;

            if (!mCheck.TF_COVER_KEY_USED)
            {
                if (mRvcParm.General.UseSeatsForCov)
                {
                    mBt.GuestCount += mCheck.GetSeatsInDetail().Count;
                }
                else
                {
                    // If the check is having Dining Table Enhanced and ignore cover is false
                    if ((mCheck.isDiningTableEnhanced && !mCheck.isIgnoreCoverCount))
                    {
                        // This replaces the manual count rather than adding to it; item covers are
                        // then added on top.
                        mBt.GuestCount = mCheck.DiningTableEhancedCoverCount;
                    }

                    mBt.GuestCount += this.mMenuItemAndServiceChargeGuestCount;
                }
            }

            mCheck.Covers = mBt.GuestCount;
        }

        /// <summary>
        /// Resets deposit flags, applied taxes and the itemizer tax map, then posts each detail of
        /// the flattened list in order. Order matters: a service charge that resets itemizers
        /// zeroes only the totals posted by items before it.
        /// </summary>
        private void AddDetailTotals(int seat)
        {
            mCheck.HasActiveDeposit = false;
            mCheck.OutstandingDeposit = false;
            mCheck.ResetAppliedTaxes();
            mCheck.ResetSalesItemizerByTaxRateMap();

            #region IAF_CheckID_354_GlobalChangeCalcPrice
            // Clearing the Exempt Amount since the engine uses this to store non taxable amount of item and discount.
            mBt.TaxExemptAmount = 0;
            #endregion
            // The exempt amount is rebuilt per rate for each detail during this walk.
            CheckDetailItem dtl;
            foreach (CheckDetailItem tempDetail in mCheck.Detail.GetFlattenedList())
            {
                dtl = tempDetail;
                // Runs before the seat filter, so details skipped for another seat are also reset.
                dtl.InitializeDetailTaxRates();

                // Discounts from other seats are not skipped here, because their allocations point
                // at items that may sit on the requested seat. The per-allocation seat test
                // happens later.
                if (seat > 0 && dtl.Seat != seat && !(dtl is DbDiscountDetail))
                {
                    continue;
                }

                // VAT and VATExt are zeroed here because AccumulateVatTaxes only adds to them.
                dtl.VAT = dtl.VATExt = 0;
                // A detail posts totals only when its seat is in the check's filter, that seat is
                // not closed and the line is not voided. Details failing this still get their VAT
                // fields refreshed under VAT, but add nothing to the totals.
                bool bSeatInFilter = mCheck.SeatInFilter(dtl.Seat) && !mCheck.SeatClosed(dtl.Seat) && !dtl.LineNumVoid;
                if (dtl is DbMenuItemDetail)
                {
                    var miDtl = dtl as DbMenuItemDetail;

                    // When the order type exempts inclusive tax and the item forgives it, the bits
                    // of all inclusive rates among the 64 are cleared from the item's enabled
                    // rates. The bits are read from tempTaxRates and cleared on miDtl.TaxEnabled;
                    // bit index + 1 maps to rate index.
                    if (mCheck.OrderType.ExemptInclusiveTax && miDtl.ForgiveItemInclTax)
                    {
                        // If the tax is inclusive, do not assign the tax rate to the item
                        TaxRates tempTaxRates = miDtl.TaxEnabled;
                        for (int index = 0; index < 64; ++index)
                        {
                            TaxRateDef taxRateDef = mTaxParm.Taxes.TaxRate[index];
                            if (tempTaxRates.CheckBit(1 + index) && taxRateDef.IsInclusiveTax)
                            {
                                miDtl.TaxEnabled.ResetBit(1 + index);
                            }
                        }
                    }

                    // An item's own order type can bring in further tax rates that the check's
                    // order type did not have.
                    if (miDtl.OrderTypeID.Valid && !mActiveOrderTypes.Contains(miDtl.OrderType))
                    {
                        AddToActiveOrderTypesAndTaxRates(miDtl.OrderType);
                    }

                    // This condition is the same as the one in CalculateDetailTax.
                    if (mBt.CalcType != BaseTotals.ECalcType.FoodAndBeverage || !miDtl.DontAddToFAndB)
                    {
                        if (bSeatInFilter)
                        {
                            AddMenuItemDetailTotals(miDtl);
                        }
                        else
                        {
                            // AccumulateVatTaxes is called without a BaseTotals, so the detail's
                            // VAT is computed but no taxable sales are posted.
                            if (mTaxParm.TaxOpVat)
                            {
                                AccumulateVatTaxes(new TaxData(mCheck, miDtl), dtl);
                            }
                        }
                    }
                }
                else if (dtl is DbTenderMediaDetail)
                {
                    // Tender details outside the filter contribute nothing at all, not even VAT.
                    if (bSeatInFilter)
                    {
                        AddTenderDetailTotals(dtl as DbTenderMediaDetail);
                    }

                }
                else if (dtl is DbServiceChargeDetail)
                {
                    var svcChgDtl = dtl as DbServiceChargeDetail;

                    bool IsServiceDetail = true;
                    if (svcChgDtl.ChgTip)
                    {
                        /* Added tip calc type to Exclude service tip calculation types. */
                        IsServiceDetail = mBt.CalcType != BaseTotals.ECalcType.ExcludeTenderMedia && mBt.CalcType != BaseTotals.ECalcType.ExcludeChargeTip;
                    }

                    if (IsServiceDetail)
                    {
                        if (bSeatInFilter)
                        {
                            AddServiceDetailTotals(svcChgDtl);
                        }
                        else
                        {
                            if (mTaxParm.TaxOpVat)
                            {
                                AccumulateVatTaxes(new TaxData(mCheck, svcChgDtl), dtl);
                            }
                        }
                    }
                }
                else if (dtl is DbDiscountDetail)
                {
                    var discDtl = dtl as DbDiscountDetail;

                    if (bSeatInFilter)
                    {
                        AddDiscountDetailTotals(discDtl, seat);
                    }
                    else
                    {
                        if (mTaxParm.TaxOpVat)
                        {
                            var taxData = new TaxData(mCheck, discDtl);

                            // Each allocation is matched to its menu item through the detail link.
                            // Allocations whose item is not a menu item, or is on another seat,
                            // are skipped. The rest add VAT to the discount detail.
                            foreach (var da in discDtl.DiscAllocations)
                            {
                                // Get the DbMenuitemDetail
                                // Only connection between these 2 is DiscountAllocation.MenuItemDetailLink and
                                // CheckDetailItem.DetailLink must match.
                                var mid = mCheck.Detail.GetItemFromDetailLink(da.MenuItemDetailLink) as DbMenuItemDetail;

                                if (mid != null)
                                {
                                    if (seat > 0 && mid.Seat != seat)
                                    {
                                        continue;
                                    }

                                    taxData.Set(discDtl, da, mid);
                                    AccumulateVatTaxes(taxData, dtl as DbDiscountDetail);
                                }
                            }
                        }
                    }
                }

                else if (dtl is DbDepositDetail)
                {
                    // Any in-filter deposit marks the check as having an active deposit. A deposit
                    // still in QUOTE status also marks it outstanding.
                    if (bSeatInFilter)
                    {
                        mCheck.HasActiveDeposit = true;
                        if (((DbDepositDetail)dtl).Data.mStatus == Elmetor.TotalsPosting.CGwDepositStatus.QUOTE)
                        {
                            mCheck.OutstandingDeposit = true;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// With seat 0, the discount's own Total is posted. With a positive seat, only allocations
        /// on items of that seat are summed and posted negated. Example: allocations of 1.00 and
        /// 2.00 on seat 2 items, with seat 2, add -3.00 to DiscountTotal. Each matched item is
        /// flagged as discounted, its sales itemizer receives the allocation, and the allocation's
        /// taxes are posted.
        /// </summary>
        private void AddDiscountDetailTotals(DbDiscountDetail discDtl, int seat)
        {
            if (seat == 0)
            {
                mBt.DiscountTotal += discDtl.Total;
            }
            bool taxable = false;
            decimal discTotalForSeat = 0;

            //Feature 115
            var taxData = new TaxData(mCheck, discDtl);

            foreach (var da in discDtl.DiscAllocations)
            {
                // Get the DbMenuitemDetail
                // Only connection between these 2 is DiscountAllocation.MenuItemDetailLink and
                // CheckDetailItem.DetailLink must match.
                var mid = mCheck.Detail.GetItemFromDetailLink(da.MenuItemDetailLink) as DbMenuItemDetail;

                if (mid != null)
                {
                    if (seat > 0 && mid.Seat != seat)
                    {
                        continue;
                    }
                    // Both flags are cleared in AddMenuItemDetailTotals and set again here for
                    // each discount that reaches the item.
                    mid.HasAnyDiscount = true;
                    discTotalForSeat += da.Total;

                    // A discount counts as manual when it is not an auto discount, or when PrevRnd
                    // is set.
                    if (discDtl.PrevRnd || !discDtl.AutoDiscount)
                    {
                        mid.HasManualDiscount = true;
                    }

                    // The itemizer index is 1-based; 0 means the item has no sales itemizer.
                    if (mid.SlsItmzrIndex > 0)
                    {
                        mBt.DiscountSalesItemizer[mid.SlsItmzrIndex - 1] += da.Total;
                    }

                    //Feature 115
                    taxData.Set(discDtl, da, mid);

                    // The allocation is subtracted from the auto service sales base only when the
                    // discount feeds the auto gratuity and the item itself is auto-service.
                    if (taxData.AddToAutogratuity && mid.AutoSvc)
                    {
                        mBt.AutoSvcSalesTotal += -da.Total;
                    }
                    AddToTaxAndTaxableSales(taxData, ref taxable, discDtl);
                }
            }

            if (seat > 0)
            {
                mBt.DiscountTotal += discTotalForSeat * -1;
            }

            // If no allocation turned out taxable on any active rate and the property nets
            // discounts out of non-taxable sales, the full discount Total goes to NonTaxableSales,
            // even under a seat filter.
            if (!taxable && mPropParm.General.NonTxblNetOfDscs)
            {
                mBt.NonTaxableSales += discDtl.Total;
            }
        }

        #endregion

        #region Water Mark Additions

        /// <summary>
        /// Used for details outside the seat filter: the taxable flag is discarded and the null
        /// BaseTotals keeps taxable sales from being posted.
        /// </summary>
        private void AccumulateVatTaxes(TaxData data, CheckDetailItem dtl)
        {
            bool taxable = false;
            AccumulateVatTaxes(data, ref taxable, dtl, null);
        }

        #endregion

        /// <summary>
        /// Under VAT only, the taxable sales of each active inclusive rate are rounded to the
        /// currency's decimal places. Other rates keep their unrounded sums.
        /// </summary>
        private void RoundingTaxableSalevalues()
        {
            if (mTaxParm.TaxOpVat)
            {
                foreach (int rateNum in mActiveTaxRates)
                {
                    if (mTaxParm.Taxes.TaxRate[rateNum].IsInclusiveTax)
                    {
                        mBt.TaxableSales[rateNum] = CurrencyUtil.RoundCurrency(mBt.TaxableSales[rateNum], mNumDecimalPlaces);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the active rates the detail has enabled. Any such rate marks the detail taxable,
        /// but only inclusive rates compute VAT. decInclTotal and extInclTotal go to
        /// ComputeOneVatTax by ref, so each later inclusive rate works on the values left by the
        /// previous one. When bt is given, taxable sales are posted before the call with the value
        /// in effect at that point. Each rate's tax goes to the detail's per-rate rows. The summed
        /// tax, less the forgiven tax, is added to VAT and VATExt.
        /// </summary>
        private void AccumulateVatTaxes(TaxData data, ref bool isTaxable, CheckDetailItem dtl, BaseTotals bt)
        {
            decimal decInclTotal = data.Total;
            decimal extInclTotal = data.Total;
            decimal decTax = 0m;
            decimal decTax2 = 0m;

            foreach (int taxRateNumber in mActiveTaxRates)
            {
                if (data.TaxRates.RateIsActive(taxRateNumber + 1))
                {
                    isTaxable = true;
                    TaxRateDef taxRate = mTaxParm.Taxes.TaxRate[taxRateNumber];

                    if (taxRate.IsInclusiveTax)
                    {
                        if (bt != null)
                        {
                            bt.TaxableSales[taxRateNumber] += extInclTotal;
                        }
                        // calcTax feeds the detail's VAT and calcTax2 feeds VATExt and the
                        // per-rate row. decInclTotal, as updated by the call, is recorded as the
                        // taxable amount.
                        TaxCalc.ComputeOneVatTax(ref decInclTotal, ref extInclTotal, taxRate, mTaxParm, mNumDecimalPlaces, out decimal calcTax, out decimal calcTax2);
                        decTax += calcTax;
                        decTax2 += calcTax2;

                        AddTax(dtl, taxRateNumber, calcTax2, decInclTotal, true);
                    }
                }
            }

            // Defect Check# 12 and 13.
            ProrateTaxForgivenTotal(dtl, decTax2);

            decTax -= dtl.TaxForgivenTotal;
            decTax2 -= dtl.TaxForgivenTotal;
            dtl.VAT += decTax;
            dtl.VATExt += decTax2;
        }

        /// <summary>
        /// Spreads a detail's forgiven tax over its per-rate tax rows in proportion to each row's
        /// share of taxTotal. It does nothing when there are no rows, taxTotal is zero or nothing
        /// is forgiven. A single row absorbs the whole amount.
        /// </summary>
        private void ProrateTaxForgivenTotal(CheckDetailItem dtl, decimal taxTotal)
        {
            if (dtl.TaxDataPerRate.Count == 0 || taxTotal == 0 || dtl.TaxForgivenTotal <= 0)
            {
                return;
            }

            if (dtl.TaxDataPerRate.Count == 1)
            {
                foreach (DetailTaxDataPerRateItem item in dtl.TaxDataPerRate.Values)
                {
                    item.Tax = item.Tax - dtl.TaxForgivenTotal;
                    return; // one iteration so we don't worry about running out of items
                }
            }

            // Shares are computed only for the first Count - 1 rows; the last row is handled as a
            // remainder in the next loop.
            decimal[] valuePerRate = new decimal[dtl.TaxDataPerRate.Count];
            int i = 0;
            foreach (DetailTaxDataPerRateItem item in dtl.TaxDataPerRate.Values)
            {
                valuePerRate[i] = item.Tax / taxTotal;
                i++;

                // After the share for the second-to-last row is stored, the loop stops. With two
                // rows, only the first share is computed.
                if (i == valuePerRate.Length - 1)
                {
                    break; // don't process last item
                }
            }

            decimal forgivenTaxTotalFromPerRateItems = 0;
            i = 0;
            foreach (DetailTaxDataPerRateItem item in dtl.TaxDataPerRate.Values)
            {
                if (i < dtl.TaxDataPerRate.Count - 1)
                {
                    // Do not forgive tax more than tax on each percentage basis.
                    decimal forgivenTax = valuePerRate[i] * dtl.TaxForgivenTotal;
                    // Rounding down to six places keeps the summed shares from exceeding the
                    // total. Example: row taxes 6.00 and 4.00, taxTotal 10.00, forgiven 1.00. The
                    // first row loses 0.60 and the last row gets the remaining 0.40.
                    forgivenTax = MathUtils.Round(forgivenTax, 6, MathUtils.RoundingType.Down);
                    item.Tax = item.Tax - forgivenTax;
                    forgivenTaxTotalFromPerRateItems += forgivenTax;
                }
                else
                {
                    // We have now finished iterating through all the values but the last.
                    // So now we just give the remaining tax forgiveness to the last item.
                    decimal remainingTaxFornegive = dtl.TaxForgivenTotal - forgivenTaxTotalFromPerRateItems;
                    // The remainder is subtracted only when positive, so rounding never adds tax
                    // back to the last row.
                    if (remainingTaxFornegive > 0)
                    {
                        item.Tax = item.Tax - remainingTaxFornegive;
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Posts a service charge: its total, its taxes through the same path as menu items,
        /// itemizer resets, covers, posting flags and tip totals. InclusiveTax is cleared first
        /// because the inclusive tax path adds to it.
        /// </summary>
        private void AddServiceDetailTotals(DbServiceChargeDetail svcChgDtl)
        {
            svcChgDtl.InclusiveTax = 0;
            mBt.ServiceChargeTotal += svcChgDtl.Total;

            bool txble = false;

            var taxData = new TaxData(mCheck, svcChgDtl);
            AddToTaxAndTaxableSales(taxData, ref txble, svcChgDtl);
            // Runs after the charge's own taxes are posted. It zeroes the itemizer totals that
            // earlier items in the detail order built up, so later items start the next itemizer
            // run from zero.
            ResetServiceChargeItemizers(svcChgDtl);

            // Adds AbsoluteSalesCount to the running covers; CalculateCovers uses it unless seats
            // or the cover key decide the count.
            if (svcChgDtl.PostToCovers)
            {
                mMenuItemAndServiceChargeGuestCount += svcChgDtl.AbsoluteSalesCount;
            }

            // A credit-card-posting charge that is neither stored value nor a gift certificate
            // marks the check as having non-revenue service posting.
            if (svcChgDtl.CrdtCardPosting && !svcChgDtl.StoredValue && !svcChgDtl.GiftCert)
            {
                mCheck.TF_NON_REVENUE_SVC_POSTING = true;
            }

            if (svcChgDtl.RentalDeposit)
            {
                mCheck.TF_RENTAL_DEPOSIT_SVC_POSTING = true;
            }

            // Stored value and gift certificate charges never affect tip totals. A charged tip
            // moves its amount from AmtTip to ChargedTipTotal. Cash tips and tip services add to
            // CashTips instead.
            if (!svcChgDtl.StoredValue && !svcChgDtl.GiftCert)
            {
                if (svcChgDtl.ChgTip)
                {
                    mBt.AmtTip -= svcChgDtl.Total;
                    mBt.ChargedTipTotal += svcChgDtl.Total;
                }
                else if (svcChgDtl.CashTips || svcChgDtl.AddToTipSvc)
                {
                    mBt.CashTips += svcChgDtl.Total;
                }

                // |= keeps the flag set once any posted charge has requested no gross receipts
                // posting.
                mBt.NoPostingToTipGrossReceipts |= svcChgDtl.NoAddGrossRcpt;
            }
        }

        /// <summary>
        /// When the charge resets itemizers, only the service charge itemizers enabled in its own
        /// itemizer set are zeroed; the rest keep their totals.
        /// </summary>
        private void ResetServiceChargeItemizers(DbServiceChargeDetail svcChgDtl)
        {
            if (svcChgDtl.ResetItmzr)
            {
                for (int i = 0; i < mBt.ServiceChgItmzrTtls.Length; i++)
                {
                    if (svcChgDtl.SvcItemizers.ItemizerIndexActive(i))
                    {
                        mBt.ServiceChgItmzrTtls[i] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Posts a tender: payment, charged tip (counted both as a service charge and as a charged
        /// tip), coupon grouping, auto service exemption and the gross-receipts flag. Under
        /// ExcludeTenderMedia it posts nothing.
        /// </summary>
        private void AddTenderDetailTotals(DbTenderMediaDetail tmedDtl)
        {
            if (mBt.CalcType == BaseTotals.ECalcType.ExcludeTenderMedia)
            {
                return;
            }

            mBt.Payments += tmedDtl.Total;
            mBt.ServiceChargeTotal += tmedDtl.ChargeTip;
            mBt.ChargedTipTotal += tmedDtl.ChargeTip;

            // Save taxexempt coupons in temp list so it can added to taxable and non-taxable totals when all coupons iterated.
            if (tmedDtl.IsTaxExemptCoupon)
            {
                // Coupons are only grouped here; their taxable effect needs the finished totals
                // and is applied later by ApplyTaxExemptCoupons.
                AddTaxExemptCoupon(tmedDtl);
            }

            if (tmedDtl.AutoSvcExmpt)
            {
                // Clears only the auto service totals and taxable sales built up before this
                // tender in the detail order. AutoSvcSalesTotal is not touched.
                ResetAsvcTotals();
            }

            // Only a tender carrying a non-zero charged tip with a service definition can set the
            // gross-receipts flag.
            if (tmedDtl.ChargeTip != 0 && tmedDtl.ChargeTipServiceDef != null)
            {
                mBt.NoPostingToTipGrossReceipts |= tmedDtl.ChargeTipServiceDef.NoAddGrossRcpt;
            }
        }

        /// <summary>
        /// Called when an add-on rate is exempt on the check. It moves the auto service charge
        /// earned on that rate's auto service taxable sales into the rate's tax-exempt sales, then
        /// zeroes those taxable sales.
        /// </summary>
        private void AddAutogratuityTaxesToTaxExemptTotals(int i)
        {
            if (mCheck.AutoServiceChargeActive)
            {
                // if this check used a serving period, make sure the check has the necessary tax rates for that period.
                if (mCheck.ServingPeriod.ServingPeriodID.Valid && !mCheck.CheckServingPeriodTaxMask.RateIsActive(i + 1))
                {
                    // With a serving period in effect, rates missing from its tax mask are left
                    // alone.
                    return;
                }

                // Example: 50.00 of auto service taxable sales at a 0.18 percentage gives 9.00 of
                // exempt sales. It is truncated when the Japanese truncate flag is set, and
                // rounded otherwise.
                decimal amount = mBt.AutoSvcTaxableSales[i] * mCheck.AutoServiceCharge.Percentage;

                if (mTaxParm.JapanTruncateFlag)
                {
                    amount = CurrencyUtil.TruncateCurrency(amount, mNumDecimalPlaces);
                }
                else
                {
                    amount = CurrencyUtil.RoundCurrency(amount, mNumDecimalPlaces);
                }
                mBt.TaxExemptSales[i] += amount;
                mBt.AutoSvcTaxableSales[i] = 0;
            }
        }

        /// <summary>
        /// Posts one menu item. Per-item inclusive tax and discount flags are reset first, because
        /// later steps in the same pass add to or set them again.
        /// </summary>
        private void AddMenuItemDetailTotals(DbMenuItemDetail miDtl)
        {
            miDtl.InclusiveTax = 0;
            miDtl.InclusiveTaxRate = 0;
            miDtl.HasAnyDiscount = false;
            miDtl.HasManualDiscount = false;

            if (miDtl.PostToCovers)
            {
                // A return, or a voided item in a voided transaction, removes its guests from the
                // running covers instead of adding them.
                if (miDtl.Return || (mCheck.TF_TRANSACTION_VOID && miDtl.Void))
                {
                    mMenuItemAndServiceChargeGuestCount -= miDtl.AbsoluteGuestCount;
                }
                else
                {
                    mMenuItemAndServiceChargeGuestCount += miDtl.AbsoluteGuestCount;
                }
            }

            if (miDtl.Placeholder && (miDtl.IsComboMealMainOrSide))
            {
                mBt.HavePlaceholders = true;
            }

            // Items with a non-zero total post sales, itemizers, auto service sales and taxes.
            // Zero-total items only get zero tax rows.
            if (miDtl.Total != 0)
            {
                // The sales itemizer is indexed as SlsItmzrIndex - 1, so the index is 1-based
                // here.
                mBt.SalesItemizer[miDtl.SlsItmzrIndex - 1] += miDtl.Total;
                mBt.SubtotalDiscount.Add(miDtl);

                // Only service charge itemizer indexes 1 to 8 are posted; other values are
                // ignored.
                if (miDtl.SvcChgItmzrIndex > 0 && miDtl.SvcChgItmzrIndex <= 8)
                {
                    mBt.ServiceChgItmzrTtls[miDtl.SvcChgItmzrIndex - 1] += miDtl.Total;
                }

                if (miDtl.AutoSvc)
                {
                    mBt.AutoSvcSalesTotal += miDtl.Total;
                }

                // Items flagged non-taxable go straight to NonTaxableSales. Taxable items whose
                // rates are all inactive also end up there, through the taxable flag.
                if (miDtl.NonTaxable)
                {
                    mBt.NonTaxableSales += miDtl.Total;
                }
                else
                {
                    var taxData = new TaxData(mCheck, miDtl);
                    var taxable = false;
                    AddToTaxAndTaxableSales(taxData, ref taxable, miDtl);

                    if (!taxable)
                    {
                        mBt.NonTaxableSales += miDtl.Total;
                    }
                }
            }
            else
            {
                // Zero-total taxable items still get a zero tax row for each applicable active
                // rate, so they carry the same per-rate rows as priced items.
                if (!miDtl.NonTaxable)
                {
                    var taxData = new TaxData(mCheck, miDtl);

                    if (mTaxParm.TaxOpVat)
                    {
                        ApplyMiZeroTotalTaxDataVat(miDtl, taxData);
                    }
                    else
                    {
                        ApplyMiZeroTotalTaxDataNonVat(miDtl, taxData);
                    }
                }
            }
        }

        /// <summary>
        /// Under VAT, zero rows are added only for active inclusive rates that the item has
        /// enabled.
        /// </summary>
        private void ApplyMiZeroTotalTaxDataVat(DbMenuItemDetail miDtl, TaxData data)
        {
            foreach (int rateNumber in mActiveTaxRates)
            {
                if (data.TaxRates.RateIsActive(rateNumber + 1) && mTaxParm.Taxes.TaxRate[rateNumber].IsInclusiveTax)
                {
                    AddZeroTax(miDtl, rateNumber, true);
                }
            }
        }

        /// <summary>
        /// Outside VAT, every active rate the item has enabled gets a zero row, marked inclusive or
        /// not to match the rate.
        /// </summary>
        private void ApplyMiZeroTotalTaxDataNonVat(DbMenuItemDetail miDtl, TaxData data)
        {
            foreach (int rateNumber in mActiveTaxRates)
            {
                if (data.TaxRates.RateIsActive(rateNumber + 1))
                {
                    TaxRateDef taxRate = mTaxParm.Taxes.TaxRate[rateNumber];
                    AddZeroTax(miDtl, rateNumber, taxRate.IsInclusiveTax);
                }
            }
        }

        /// <summary>
        /// Records one rate's tax on a detail. It marks the rate as applied on the check and writes
        /// the detail's per-rate row. For menu items with a sales itemizer, it also adds the tax to
        /// the check's itemizer-by-rate map.
        /// </summary>
        private void AddTax(CheckDetailItem dtl, int index, decimal tax, decimal taxable, bool inclusive)
        {
            mCheck.ApplyTax(index);

            // Non-item discounts use AppendTax; item discounts and all other details use AddTax.
            if ((dtl is DbDiscountDetail) && !((DbDiscountDetail)dtl).ItemDsc)
            {
                dtl.TaxDataPerRate.AppendTax(index, tax, taxable, inclusive);
            }
            else
            {
                dtl.TaxDataPerRate.AddTax(index, tax, taxable, inclusive);
            }

            if (dtl is DbMenuItemDetail)
            {
                var miDtl = dtl as DbMenuItemDetail;
                if (miDtl.SlsItmzrIndex != 0)
                {
                    mCheck.AddSalesItemizerTotal(miDtl.SlsItmzrIndex, index, tax);
                }
            }
        }

        private void AddZeroTax(CheckDetailItem dtl, int index, bool inclusive)
        {
            AddTax(dtl, index, 0, 0, inclusive);
        }

        /// <summary>
        /// Posts a detail's taxes and taxable sales for each active rate, and sets isTaxable when
        /// any rate the detail has enabled is active. Under VAT, AccumulateVatTaxes does this.
        /// Otherwise the rate type chooses the branch: inclusive (only when active), flat,
        /// breakpoint or surcharge. Each branch records the tax when the rate is active, or the
        /// exempt amount when the detail is exempt on it.
        /// </summary>
        private void AddToTaxAndTaxableSales(TaxData data, ref bool isTaxable, CheckDetailItem dtl)
        {
            #region IAF_CheckID_354_GlobalChangeCalcPrice

            /* Water Marking for VAT START */
            if (mTaxParm.TaxOpVat)
            {
                // mBt is passed so inclusive taxable sales are posted during VAT accumulation.
                AccumulateVatTaxes(data, ref isTaxable, dtl, mBt);
                /* Water Marking for VAT END */
            }
            else
            {
                // We to need to keep track if the Canadian GST is active. This makes sure that the correct Canadian taxable
                // total will be calculated.
                bool lCanadianGstActiveForThisItem = mTaxCalculator.CanadianGstActive(data.TaxRates);

                // The combined inclusive tax and its per-rate split are computed once, before the
                // loop; the loop then consumes the split in rate order.
                bool lMultipleInclusiveTaxesActive;
                decimal lInclusiveTaxWhenMultipleInclusiveTaxRates = InclusiveTaxWhenMultipleInclusiveTaxes(data, out lMultipleInclusiveTaxesActive);
                int lMultipleInclusiveTaxIndex = 0;
                // IAF_CheckID_354_GlobalChangeCalcPrice: Clearing the Exempt amount of the current Detail, this is completely cleared in AddDetailTotals
                // The exempt amount needs to be set preferably after the calculation.Only this gives the exact amount which shall be added to exempt amount for items with multiple tax rates
                // like 5% and 10%.
                dtl.TaxExemptAmount = 0;

                // The exempt amount is rebuilt rate by rate in the loop below.
                foreach (Int32 taxRateNumber in mActiveTaxRates)
                {
                    TaxRateDef taxRateDef = mTaxParm.Taxes.TaxRate[taxRateNumber];

                    // Runs for every active rate, whether or not the detail has it enabled.
                    // CalculateAutoSvc later filters by the auto gratuity tax mask.
                    AddToAutogratuityTaxableSales(data, lCanadianGstActiveForThisItem, taxRateNumber);

                    bool isActive = data.TaxRates.RateIsActive(taxRateNumber + 1);
                    bool isTaxExempt = data.ExemptTaxRates.RateIsActive(taxRateNumber + 1);

                    // Starts as the detail's full total; only the inclusive branch reduces it, by
                    // the tax contained in that total.
                    decimal taxableSales = data.Total;
                    #region IAF_CheckID_354_GlobalChangeCalcPrice

                    // Uses a non-short-circuit &, so both operands are evaluated. Only active
                    // inclusive rates take this branch; inactive inclusive rates fall through to
                    // the TaxType tests.
                    if (taxRateDef.IsInclusiveTax & isActive)
                    {
                        AddInclusiveTaxesToTaxAndTaxableSales(data, dtl, lMultipleInclusiveTaxesActive, lInclusiveTaxWhenMultipleInclusiveTaxRates, ref lMultipleInclusiveTaxIndex, taxRateNumber, taxRateDef, ref taxableSales);
                    }
                    else if (taxRateDef.TaxType == ETaxType.FLAT)
                    {
                        AddFlatTaxesToTaxAndTaxableSales(dtl, taxRateNumber, taxRateDef, isActive, isTaxExempt, taxableSales);
                    }
                    else if (taxRateDef.TaxType == ETaxType.BPOINT)
                    {
                        AddBreakpointTaxesToTaxAndTaxableSales(dtl, taxRateDef, taxRateNumber, isActive, isTaxExempt, taxableSales);
                    }
                    else if (taxRateDef.TaxType == ETaxType.SURCHARGE)
                    {
                        AddItemSurchargeTaxes(dtl, taxRateDef, taxRateNumber, isActive, isTaxExempt, taxableSales);
                    }

                    // Active rates post the taxable amount (net of inclusive tax for inclusive
                    // rates) to TaxableSales, and to the Canadian arrays when GST applies to this
                    // detail.
                    if (isActive)
                    {
                        isTaxable = true;
                        mBt.TaxableSales[taxRateNumber] += taxableSales;
                        if (lCanadianGstActiveForThisItem)
                        {
                            mTaxCalculator.AddToCanadianTaxable(mBt.CanadianTaxableSales, taxableSales, taxRateNumber);
                        }
                    }
                }
            }
            #endregion
        }

        #region IAF_CheckID_354_GlobalChangeCalcPrice, Added SubMethods to AddToTaxAndTaxableSales() which reduces method complexity


        /// <summary>
        /// When the detail feeds the auto gratuity, its full total is added to rate i's auto
        /// service taxable sales, and to the Canadian auto service array when GST applies.
        /// </summary>
        private void AddToAutogratuityTaxableSales(TaxData data, bool canadianGstActiveForThisItem, int i)
        {
            if (data.AddToAutogratuity)
            {
                mBt.AutoSvcTaxableSales[i] += data.Total;

                if (canadianGstActiveForThisItem)
                {
                    mTaxCalculator.AddToCanadianTaxable(mBt.CanadianAutoSvcTaxableSales, data.Total, i);
                }
            }
        }

        /// <summary>
        /// Takes this rate's inclusive tax, adds it to the rate's running Tax and reduces the
        /// taxable amount. When several inclusive rates apply, the combined inclusive tax is taken
        /// off instead of this rate's share, so each rate reports the same net amount. Example: if
        /// a 110.00 item with one inclusive rate yields 10.00 of tax, the rate's taxable sales are
        /// 100.00.
        /// </summary>
        private void AddInclusiveTaxesToTaxAndTaxableSales(TaxData data, CheckDetailItem dtl, bool multipleInclusiveTaxesActive, decimal inclusiveTaxWhenMultipleInclusiveTaRates, ref int multipleInclusiveTaxIndex, int i, TaxRateDef taxRateDef, ref decimal taxableSales)
        {
            decimal inclusiveTaxAmount = 0;
            inclusiveTaxAmount = GetInclusiveTaxAmount(data, ref multipleInclusiveTaxIndex, taxRateDef);
            mBt.Tax[i] += inclusiveTaxAmount;

            taxableSales = taxableSales -
                            (multipleInclusiveTaxesActive ?
                            inclusiveTaxWhenMultipleInclusiveTaRates :
                            inclusiveTaxAmount); // Check# 12: Subtract the inclusive tax forgiven from the Taxable amount
            // The forgiven tax is subtracted from the running rate total before it is recorded on
            // the detail. The detail receives only this item's amount, less the forgiven tax.
            mBt.Tax[i] -= dtl.TaxForgivenTotal; // Check# 12: Subtract the inclusive tax forgiven from the Tax amount
            // The per-rate row gets this item's inclusive tax less its forgiven tax, and the net
            // taxable amount computed above.
            AddTax(dtl, i, inclusiveTaxAmount - dtl.TaxForgivenTotal, taxableSales, true);
            // Only non-zero inclusive tax is copied onto the item or service charge. For items,
            // the rate is stored 1-based (i + 1).
            if (inclusiveTaxAmount != 0)
            {
                if (data.Dtl is DbMenuItemDetail)
                {
                    ((DbMenuItemDetail)data.Dtl).InclusiveTaxRate = i + 1;
                    ((DbMenuItemDetail)data.Dtl).InclusiveTax += inclusiveTaxAmount;
                }
                else if (data.Dtl is DbServiceChargeDetail)
                {
                    ((DbServiceChargeDetail)data.Dtl).InclusiveTax += inclusiveTaxAmount;
                }
            }
        }

        /// <summary>
        /// The percentage applies only when the absolute taxable amount reaches the rate's
        /// StartAmount. Example: StartAmount 5.00 and taxable -4.00 give no tax, while -6.00 gives
        /// -6.00 times the percentage. Active rates record this as the detail's tax; exempt rates
        /// add it to the detail's exempt amount.
        /// </summary>
        private void AddFlatTaxesToTaxAndTaxableSales(CheckDetailItem dtl, int i, TaxRateDef taxRateDef, bool isActive, bool isTaxExempt, decimal taxableSales)
        {
            decimal flatTaxAmount = 0;
            flatTaxAmount = 0;
            if (Math.Abs(taxableSales) >= taxRateDef.StartAmount)
            {
                flatTaxAmount = taxableSales * taxRateDef.Percentage;
            }

            if (isActive)
            {
                AddTax(dtl, i, flatTaxAmount, taxableSales, false);
            }
            else if (isTaxExempt)
            {
                dtl.TaxExemptAmount += flatTaxAmount;
            }
        }

        /// <summary>
        /// Active breakpoint rates record a zero tax row with the taxable amount; no per-item
        /// amount is computed here. Exempt rates measure the exempt amount with TaxAlg.
        /// </summary>
        private void AddBreakpointTaxesToTaxAndTaxableSales(CheckDetailItem dtl, TaxRateDef taxRateDef, int i, bool isActive, bool isTaxExempt, decimal taxableSales)
        {
            if (isActive)
            {
                AddTax(dtl, i, 0, taxableSales, false);
            }
            else if (isTaxExempt)
            {
                dtl.TaxExemptAmount += TaxCalc.TaxAlg(taxableSales, taxRateDef, mTaxParm, mNumDecimalPlaces);
            }
        }

        /// <summary>
        /// Only menu items carry a surcharge. It is added straight to the rate's Tax when active,
        /// and AddSurchargeTaxes later moves that into TaxTotal. When exempt, it goes to the
        /// detail's exempt amount instead.
        /// </summary>
        private void AddItemSurchargeTaxes(CheckDetailItem dtl, TaxRateDef taxRateDef, int i, bool isActive, bool isTaxExempt, decimal taxableSales)
        {
            if (dtl is DbMenuItemDetail)
            {
                var miDtl = dtl as DbMenuItemDetail;
                if (isActive)
                {
                    mBt.Tax[i] += miDtl.Surcharge;
                }
                else if (isTaxExempt)
                {
                    dtl.TaxExemptAmount += miDtl.Surcharge;
                }
            }
        }

        /// <summary>
        /// Collects the active inclusive rates this detail has enabled, together with their
        /// percentages. With more than one, it computes the combined inclusive tax and fills the
        /// per-rate split. With one or none, the split is left empty so GetInclusiveTaxAmount takes
        /// a single-rate path.
        /// </summary>
        private decimal InclusiveTaxWhenMultipleInclusiveTaxes(TaxData data, out bool multipleInclusiveTaxesActive)
        {
            decimal inclusiveTaxWhenMultipleInclusiveTaxRates = 0;
            mActiveIncusiveTaxRates.Clear();
            mActiveIncusiveTaxRatePercentages.Clear();
            mInclusiveTaxAllocations.Clear();
            foreach (int taxRateNumber in mActiveTaxRates)
            {
                if (data.TaxRates.RateIsActive(taxRateNumber + 1) && mTaxParm.Taxes.TaxRate[taxRateNumber].IsInclusiveTax)
                {
                    mActiveIncusiveTaxRates.Add(taxRateNumber);
                    mActiveIncusiveTaxRatePercentages.Add(mTaxParm.Taxes.TaxRate[taxRateNumber].Percentage);
                }
            }

            inclusiveTaxWhenMultipleInclusiveTaxRates = 0;
            multipleInclusiveTaxesActive = mActiveIncusiveTaxRates.Count > 1;
            if (multipleInclusiveTaxesActive)
            {
                inclusiveTaxWhenMultipleInclusiveTaxRates = CalculateMultipleInclusiveTaxes(data.Total);
            }

            return inclusiveTaxWhenMultipleInclusiveTaxRates;
        }

        /// <summary>
        /// Three sources, checked in order: the next prorated share when several inclusive rates
        /// apply; the discount's precomputed inclusive tax; or TaxAlg on the detail total. The
        /// shares line up with the calling rates because both lists follow mActiveTaxRates order,
        /// and only active inclusive rates call this.
        /// </summary>
        private decimal GetInclusiveTaxAmount(TaxData data, ref int multipleInclusiveTaxIndex, TaxRateDef taxRateDef)
        {
            decimal inclusiveTaxAmount = 0;
            if (mInclusiveTaxAllocations.Count > 1)
            {
                if (multipleInclusiveTaxIndex < mInclusiveTaxAllocations.Count)
                {
                    inclusiveTaxAmount = mInclusiveTaxAllocations[multipleInclusiveTaxIndex++];
                }
            }
            else if (data.Dtl is DbDiscountDetail)
            {
                inclusiveTaxAmount = data.DiscountInclTax;
            }
            else
            {
                decimal totalBeforeProration = data.Total;

                // For an unshared detail with more than one unit, tax is computed on one unit and
                // multiplied back, so rounding happens per unit. Example: total 9.00 with Count 3
                // uses TaxAlg on 3.00, then multiplies by 3.
                if (!data.Shared && Math.Abs(data.Count) > 1)
                {
                    totalBeforeProration = data.Total / data.Count;
                }

                inclusiveTaxAmount = TaxCalc.TaxAlg(totalBeforeProration, taxRateDef, mTaxParm, mNumDecimalPlaces);

                if (totalBeforeProration != data.Total)
                {
                    inclusiveTaxAmount *= data.Count;
                }
            }

            return inclusiveTaxAmount;
        }

        #endregion

        /// <summary>
        /// Sums the inclusive percentages, capped at 1.00. Example: 0.05 + 0.10 gives 0.15, while
        /// 0.60 + 0.50 is capped to 1.00. The combined inclusive tax on amount is then split across
        /// the rates in proportion to their percentages. The out argument replaces
        /// mInclusiveTaxAllocations with the split.
        /// </summary>
        private decimal CalculateMultipleInclusiveTaxes(decimal amount)
        {
            decimal taxPercentMax = 0;
            foreach (var lTaxPercentage in mActiveIncusiveTaxRatePercentages)
            {
                taxPercentMax += lTaxPercentage;

                // If Percenages summed are more than 100%.
                if (taxPercentMax > 1.0m)
                {
                    taxPercentMax = 1.00m;
                }
            }

            decimal tax = TaxCalc.CalcInclusiveTax(amount, taxPercentMax, mNumDecimalPlaces);
            MathUtils.Prorate(tax, mActiveIncusiveTaxRatePercentages, out mInclusiveTaxAllocations, mNumDecimalPlaces);
            return tax;
        }

        /// <summary>
        /// Clears the auto service charge total, its inclusive tax and both auto service taxable
        /// sales arrays. AutoSvcSalesTotal is not cleared.
        /// </summary>
        private void ResetAsvcTotals()
        {
            mBt.AutoSvcTotal = 0;
            mBt.AutoSvcInclusiveTaxTotal = 0;

            BaseTotals.Clear(mBt.AutoSvcTaxableSales);
            BaseTotals.Clear(mBt.CanadianAutoSvcTaxableSales);
        }

        /// <summary>
        /// Rebuilds the auto service charge from AutoSvcSalesTotal. It first switches the charge on
        /// or off according to the minimum cover rule, then computes the charge and its taxable
        /// amount per rate. The per-rate taxable amounts are zeroed first, so each summary pass
        /// starts clean.
        /// </summary>
        private void CalculateAutoSvc()
        {
            // first clear the current auto svc taxables so we can re-calculate them.
            foreach (int taxRateNumber in mActiveTaxRates)
            {
                mBt.AutoSvcTaxable[taxRateNumber] = 0;
            }

            BaseTotals.Clear(mBt.CanadianAutoSvcTaxable);

            // The else branch is reached both when the charge is active and when it was turned
            // off. Either way, the minimum-cover test there only switches it off. Example: a
            // minimum of 6 guests with 4 covers switches it off; with 6 or more covers, an
            // inactive default-off charge is switched on.
            if (!mCheck.AutoServiceChargeActive && !mCheck.AutoSvcTurnedOff)
            {
                // Set the transaction default to ON, in this scenario, when the service setting of 'Cover Count' is greater than zero, 
                // the 'Transaction Default' parameter of the service is checked, and the cover count of the transaction is also greater 
                // than zero, the service will be enabled at the transaction level.
                if (mRvcParm.General.AutoSvcDefltToOff && mRvcParm.Posting.AutoSvcChgGuests > 0 && !mCheck.TF_SKIP_COVER_AUTOSVC_CALC && mCheck.Covers >= mRvcParm.Posting.AutoSvcChgGuests)
                {
                    mCheck.SetAutogratuityFromTransState();
                }
            }
            else
            {
                // Turn OFF because we have less than the minimum number of covers
                if (mRvcParm.General.AutoSvcDefltToOff && mRvcParm.Posting.AutoSvcChgGuests > 0 && !mCheck.TF_SKIP_COVER_AUTOSVC_CALC && mCheck.Covers < mRvcParm.Posting.AutoSvcChgGuests)
                {
                    mCheck.SetAutogratuityOff();
                }
            }

            // Only apply if we have an auto svc sales total.
            if (!mCheck.AutoServiceChargeActive)
            {
                return;
            }

            // A zero sales base yields no charge, and the taxable amounts stay at the zero set
            // above.
            if (mBt.AutoSvcSalesTotal == 0)
            {
                return;
            }

            // Example: sales of 80.00 at a 0.15 percentage give 12.00, truncated under the
            // Japanese flag and rounded otherwise.
            mBt.AutoSvcTotal = mBt.AutoSvcSalesTotal * mCheck.AutoServiceCharge.Percentage;

            if (mTaxParm.JapanTruncateFlag)
            {
                mBt.AutoSvcTotal = CurrencyUtil.TruncateCurrency(mBt.AutoSvcTotal, mNumDecimalPlaces);
            }
            else
            {
                mBt.AutoSvcTotal = CurrencyUtil.RoundCurrency(mBt.AutoSvcTotal, mNumDecimalPlaces);
            }

            if (mCheck.AutoServiceCharge.UseFloor)
            {
                // The floor takes its sign from the sales base, so a negative sales base gets a
                // negative minimum.
                mBt.AutoSvcTotal = AdjustServiceChargeForFloorLimit(mBt.AutoSvcTotal, Math.Sign(mBt.AutoSvcSalesTotal));
            }

            if (mRvcParm.Posting.RoundSvcCharges)
            {
                mBt.AutoSvcTotal = CurrencyUtil.RoundCurrencyFiveOrTen(mBt.AutoSvcTotal, mNumDecimalPlaces, mRvcParm.Posting.RoundSvcChargesTens,
                                            mRvcParm.Posting.RoundSvcCharges010, MathUtils.RoundingType.HalfUp);
            }

            bool AddAutoSvcInclusiveTaxTotalInMain = false;

            foreach (int taxRateNumber in mActiveTaxRates)
            {
                // Only rates in the auto gratuity tax mask get auto service taxable amounts, and,
                // when a serving period is in effect, only rates active in that period.
                if (mCheck.AutoGratutityTaxRate.CheckBit(1 + taxRateNumber))
                {
                    /* Pass Svc Chg Sales if no serving period *or* rate active in period */
                    if (!mCheck.ServingPeriod.ServingPeriodID.Valid || mCheck.CheckServingPeriodTaxMask.RateIsActive(taxRateNumber + 1))
                    {
                        TaxRateDef taxRateOb = mTaxParm.Taxes.TaxRate[taxRateNumber];

                        // Outside add-on mode, inclusive rates use the whole auto service sales
                        // base as taxable sales.
                        if (!mTaxParm.TaxOpAddOn && taxRateOb.IsInclusiveTax)
                        { /* incl fixed % */
                            mBt.AutoSvcTaxableSales[taxRateNumber] += mBt.AutoSvcSalesTotal;
                        }

                        AddAutoSvcTaxable(mBt.AutoSvcTaxableSales[taxRateNumber],
                            ref mBt.AutoSvcTaxable[taxRateNumber]);

                        // In add-on mode, only the first matching inclusive rate backs the
                        // inclusive tax out of its auto service taxable amount. It adds that tax
                        // to the rate's Tax and to AutoSvcInclusiveTaxTotal.
                        if (mTaxParm.TaxOpAddOn && taxRateOb.IsInclusiveTax && !AddAutoSvcInclusiveTaxTotalInMain)
                        {
                            AddAutoSvcInclusiveTaxTotalInMain = true;
                            /* We only need to do this for the first Inclusive tax rate and then count must equal one of the
                             * Addon taxrates (postive ONE currency unit). */
                            decimal InclTax;
                            InclTax = TaxCalc.CalcInclusiveTax(mBt.AutoSvcTaxable[taxRateNumber], taxRateOb.Percentage, mCurrency.BaseCurrency.ScaleFactor);
                            mBt.AutoSvcInclusiveTaxTotal += InclTax;
                            mBt.Tax[taxRateNumber] += InclTax;
                            mBt.AutoSvcTaxable[taxRateNumber] -= InclTax;
                        }
                    }
                }
            }

            // The tax calculator clears the Canadian auto service taxable sales according to the
            // auto gratuity tax mask before they are converted below.
            mTaxCalculator.ClearInactiveCanadianAutoSvcTaxable(mBt.CanadianAutoSvcTaxableSales, mCheck.AutoGratutityTaxRate);

            for (int taxRateNumber = 0; taxRateNumber < mBt.CanadianTaxableSales.Length; taxRateNumber++)
            {
                AddAutoSvcTaxable(mBt.CanadianAutoSvcTaxableSales[taxRateNumber], ref mBt.CanadianAutoSvcTaxable[taxRateNumber]);
            }
        }

        /// <summary>
        /// Converts a taxable sales base into the auto service charge it earns: percentage,
        /// rounding, then the floor. The result is added to accum. A zero base adds nothing, so the
        /// floor never applies to it.
        /// </summary>
        private void AddAutoSvcTaxable(decimal sales, ref decimal accum)
        {
            if (sales != 0)
            {
                decimal amount = CurrencyUtil.RoundCurrency(sales * mCheck.AutoServiceCharge.Percentage, mNumDecimalPlaces);

                if (mCheck.AutoServiceCharge.UseFloor)
                {
                    amount = AdjustServiceChargeForFloorLimit(amount, Math.Sign(sales));
                }

                accum += amount;
            }
        }

        /// <summary>
        /// If the amount is smaller in size than the configured minimum, it is replaced by the
        /// minimum, with its sign matched to sign. Example: amount 1.20, minimum 2.00, sign -1
        /// gives -2.00. The callers only pass non-zero bases, so sign is never 0 here.
        /// </summary>
        private decimal AdjustServiceChargeForFloorLimit(decimal amount, int sign)
        {
            if (Math.Abs(amount) < Math.Abs(mCheck.AutoServiceCharge.Amount))
            {
                amount = mCheck.AutoServiceCharge.Amount;
                if (Math.Sign(amount) != sign)
                {
                    amount = -amount;
                }
            }

            return amount;
        }

        /// <summary>
        /// TaxTotal and both inclusive totals are reset on every call; in non-add-on mode they stay
        /// zero here. For add-on rates, the tax is recomputed by the calculator. It counts toward
        /// TaxTotal unless it is below the threshold, or it is moved to the exempt totals when the
        /// rate is exempt on the check. For inclusive rates, the tax is reported separately and not
        /// added to TaxTotal.
        /// </summary>
        private void CalculateAddOnAndTotalInclusiveTaxes()
        {
            mBt.TaxTotal = 0;
            mBt.CheckInclusiveTaxTotal = 0;
            mBt.ItemInclusiveTaxTotal = 0;

            if (mTaxParm.TaxOpAddOn)
            {
                foreach (int taxRateNumber in mActiveTaxRates)
                {
                    TaxRateDef taxRate = mTaxParm.Taxes.TaxRate[taxRateNumber];
                    var taxType = taxRate.TaxType;

                    if (taxRate.IsAddOn)
                    {
                        // Zeroed before ComputeTax so that nothing from an earlier pass remains in
                        // it.
                        mBt.Tax[taxRateNumber] = 0;
                        mTaxCalculator.ComputeTax(taxRate, taxRateNumber);

                        /* If tax applies, include it, if not, zero it out. */
                        if (!mCheck.TaxRateIsExempt(taxRateNumber + 1))
                        {
                            // Below the calculator's threshold the rate's tax becomes zero but is
                            // still added, so it contributes nothing.
                            if (!mTaxCalculator.CheckAboveTaxThreshold())
                            {
                                mBt.Tax[taxRateNumber] = 0;
                            }

                            mBt.TaxTotal += mBt.Tax[taxRateNumber];
                        }
                        else
                        {
                            // The exempt branch moves both the tax and the taxable sales into the
                            // exempt totals. It also exempts the rate's auto service charge, then
                            // zeroes the rate's tax and taxable sales.
                            mBt.TaxExemptAmount += mBt.Tax[taxRateNumber];
                            mBt.TaxExemptSales[taxRateNumber] += mBt.TaxableSales[taxRateNumber];
                            mTaxCalculator.TaxExempt(taxRateNumber);
                            AddAutogratuityTaxesToTaxExemptTotals(taxRateNumber);
                            mBt.Tax[taxRateNumber] = 0;
                            mBt.TaxableSales[taxRateNumber] = 0;
                        }
                    }
                    else if (taxRate.IsInclusiveTax)
                    {
                        mBt.CheckInclusiveTax[taxRateNumber] = 0;
                        if (!mCheck.TaxRateIsExempt(taxRateNumber + 1))
                        {
                            // ItemInclusiveTaxTotal sums the inclusive tax already posted by
                            // items. CheckInclusiveTax recomputes the rate's tax on the gross
                            // amount: taxable sales plus auto service taxable plus the tax itself.
                            mBt.ItemInclusiveTaxTotal += mBt.Tax[taxRateNumber];
                            decimal total = mBt.TaxableSales[taxRateNumber] + mBt.AutoSvcTaxable[taxRateNumber] + mBt.Tax[taxRateNumber];
                            mBt.CheckInclusiveTax[taxRateNumber] = TaxCalc.TaxAlg(total, taxRate, mTaxParm, mCurrency.BaseCurrency.ScaleFactor);
                            mBt.CheckInclusiveTaxTotal += mBt.CheckInclusiveTax[taxRateNumber];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds surcharge rate taxes, which were built from item surcharges, into TaxTotal. Exempt
        /// rates are skipped. It must follow CalculateAddOnAndTotalInclusiveTaxes, which resets
        /// TaxTotal.
        /// </summary>
        private void AddSurchargeTaxes()
        {
            foreach (int taxRateNumber in mActiveTaxRates)
            {
                if (mTaxParm.Taxes.TaxRate[taxRateNumber].IsSurcharge && !mCheck.TaxRateIsExempt(taxRateNumber + 1))
                {
                    mBt.TaxTotal += mBt.Tax[taxRateNumber];
                }
            }
        }

        /// <summary>
        /// Under VAT, each active inclusive rate's tax is zeroed and then recomputed by the
        /// calculator unless the rate is exempt, or is below the threshold. Nothing is added to
        /// TaxTotal here.
        /// </summary>
        private void CalculateVatTaxes()
        {
            if (mTaxParm.TaxOpVat)
            {
                foreach (int taxRateNumber in mActiveTaxRates)
                {
                    TaxRateDef taxRate = mTaxParm.Taxes.TaxRate[taxRateNumber];
                    var taxType = taxRate.TaxType;

                    if (taxRate.IsInclusiveTax)
                    {
                        mBt.Tax[taxRateNumber] = 0;
                        if (!mCheck.TaxRateIsExempt(taxRateNumber + 1))
                        {
                            mTaxCalculator.ComputeTax(taxRate, taxRateNumber);

                            if (!mTaxCalculator.CheckAboveTaxThreshold())
                            {
                                mBt.Tax[taxRateNumber] = 0;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets RoundingTotal, the adjustment between the amount due and the amount to be paid.
        /// Waste checks zero discounts, tax and service charges and count only sales, or nothing at
        /// all when price data is disabled for waste. Currency rounding is applied first. If the
        /// payments already equal the rounded figure, the method stops. Otherwise the last tender
        /// may replace the result with change-due rounding.
        /// </summary>
        private void CalculateTotalDueRounding()
        {
            mBt.RoundingTotal = 0;
            decimal checkTotalWithOutPayments = 0;

            if (mCheck.IsWasteActive)
            {
                mBt.DiscountTotal = 0;
                mBt.TaxTotal = 0;
                mBt.AutoSvcTotal = 0;
                mBt.ServiceChargeTotal = 0;
                checkTotalWithOutPayments = mBt.SalesTotal;

                if (mRvcParm.Format.DisablePriceDataForWasteCheck)
                {
                    checkTotalWithOutPayments = 0;
                    mBt.RoundingTotal = 0;
                }
            }
            else
            {
                checkTotalWithOutPayments = mBt.SalesTotal + mBt.DiscountTotal + mBt.TaxTotal + mBt.AutoSvcTotal + mBt.ServiceChargeTotal;
            }

            if (mCurrency.Round)
            {
                decimal rounded = CurrencyUtil.RoundCurrencyFiveOrTen(checkTotalWithOutPayments, mCurrency.BaseCurrency.ScaleFactor,
                                            mCurrency.RoundToSecondLeastSignificant, mCurrency.RoundToNearest0, MathUtils.RoundingType.HalfUp);

                if (rounded == mBt.Payments)
                {
                    mBt.RoundingTotal = rounded - checkTotalWithOutPayments;
                    return;
                }

                mBt.RoundingTotal = rounded - checkTotalWithOutPayments;
            }

            DbTenderMediaDetail fullPayDtl = null;
            // The loop keeps only the last tender in list order; that tender's options decide
            // change-due rounding.
            foreach (CheckDetailItem tempTenderDetail in mCheck.Detail.GetTenderMediaList())
            {
                fullPayDtl = (DbTenderMediaDetail)tempTenderDetail;
            }

            if (fullPayDtl != null)
            {
                if (fullPayDtl.RoundChangeDueOnly || fullPayDtl.TendersAndChangeDueMustBeRounded)
                {
                    SetRoundingTotalIfPaidInFullAndRoundingChangeDue(checkTotalWithOutPayments, fullPayDtl);
                }
            }
        }

        /// <summary>
        /// When payments cover the amount due, the overpayment is either absorbed entirely (next
        /// highest dollar) or only its rounding remainder is. When they fall short, a shortfall of
        /// at most half a rounding unit is absorbed, so the balance becomes zero.
        /// </summary>
        private void SetRoundingTotalIfPaidInFullAndRoundingChangeDue(decimal checkTotalWithOutPayments, DbTenderMediaDetail tmedDtl)
        {
            if (Math.Abs(mBt.Payments) >= Math.Abs(checkTotalWithOutPayments))
            {
                decimal over = mBt.Payments - checkTotalWithOutPayments;

                if (tmedDtl.RndToNextHighestDollar)
                {
                    mBt.RoundingTotal = over;
                }
                else
                {
                    decimal rounded = CurrencyUtil.RoundCurrencyFiveOrTen(mBt.Payments - checkTotalWithOutPayments, mCurrency.BaseCurrency.ScaleFactor,
                                                tmedDtl.Round2ndLeastSignificantDigit, tmedDtl.RoundToTens,
                                                tmedDtl.RoundChangeDueDown ? MathUtils.RoundingType.Up : MathUtils.RoundingType.HalfUp);
                    mBt.RoundingTotal = over - rounded;
                }
            }
            else
            {
                // Example: if the currency unit is 0.01 and neither RoundToTens nor
                // Round2ndLeastSignificantDigit is set, the unit is 0.05, so a shortfall up to
                // 0.025 is written off.
                decimal unit = MathUtils.GetCurrencyUnit(mCurrency.BaseCurrency.ScaleFactor);
                if (tmedDtl.RoundToTens)
                {
                    unit *= 10;
                }
                else
                {
                    unit *= 5;
                }

                if (tmedDtl.Round2ndLeastSignificantDigit)
                {
                    unit *= 10;
                }

                if (Math.Abs(checkTotalWithOutPayments - mBt.Payments) <= (unit / 2))
                {
                    mBt.RoundingTotal = mBt.Payments - checkTotalWithOutPayments;
                }
            }
        }

        /// <summary>
        /// Registers an order type once and adds each of its enabled tax bits (1 to 64, mapping to
        /// rates 0 to 63) whose rate is enabled for posting. Whether zero-percent rates count
        /// depends on PostTaxableSalesWhenTaxRateZero.
        /// </summary>
        private void AddToActiveOrderTypesAndTaxRates(RvcOrderType orderType)
        {
            if (orderType != null && !mActiveOrderTypes.Contains(orderType))
            {
                mActiveOrderTypes.Add(orderType);

                for (int orderTypeTaxRate = 0; orderTypeTaxRate < 64; orderTypeTaxRate++)
                {
                    if (orderType.TaxEnabled.CheckBit(orderTypeTaxRate + 1))
                    {
                        if (mTaxParm.Taxes.TaxRate[orderTypeTaxRate].IsEnabledForPosting(mTaxParm.PostTaxableSalesWhenTaxRateZero))
                        {
                            if (!mActiveTaxRates.Contains(orderTypeTaxRate))
                            {
                                mActiveTaxRates.Add(orderTypeTaxRate);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rates already in the active list are not added again.
        /// </summary>
        private void AddConfiguredTaxRates()
        {
            // Scans all 64 configured rates; used when the check's order type is not active and
            // valid.
            for (int taxRate = 0; taxRate < 64; taxRate++)
            {
                if (mTaxParm.Taxes.TaxRate[taxRate].IsEnabledForPosting(mTaxParm.PostTaxableSalesWhenTaxRateZero) && !mActiveTaxRates.Contains(taxRate))
                {
                    mActiveTaxRates.Add(taxRate);
                }
            }
        }

        /// <summary>
        /// A tender whose tax rates match an existing group, compared over the active rates, adds
        /// its payment to that group. Otherwise it starts a new group. Grouping lets each set of
        /// rates be prorated once in ApplyTaxExemptCoupons.
        /// </summary>
        private void AddTaxExemptCoupon(DbTenderMediaDetail tmedDtl)
        {
            if (mTaxExemptCouponList == null)
            {
                mTaxExemptCouponList = new List<TaxExemptCouponDetails>();
            }

            foreach (TaxExemptCouponDetails tecDetails in mTaxExemptCouponList)
            {
                if (tecDetails.HasSameTaxRates(tmedDtl, mActiveTaxRates))
                {
                    tecDetails.AddPayment(tmedDtl);
                    return;
                }
            }

            mTaxExemptCouponList.Add(new TaxExemptCouponDetails(tmedDtl));
        }

        /// <summary>
        /// For each coupon group and each add-on rate it covers that has taxable sales, this
        /// decides how much of the rate's taxable sales the coupon exempts and how much tax it
        /// forgives. A coupon smaller than the check total exempts a proportional share. Otherwise
        /// the rate's whole taxable amount is exempted.
        /// </summary>
        private void ApplyTaxExemptCoupons()
        {
            decimal checkTotalWithOutPayments;

            foreach (int lActiveTaxRate in mActiveTaxRates)
            {
                mBt.TaxExemptCouponTaxable[lActiveTaxRate] = 0;
            }

            if (mTaxExemptCouponList == null)
            {
                return;
            }

            /* Calculate taxable amounts for any tax exempt coupons that applied. */

            checkTotalWithOutPayments = mBt.SalesTotal + mBt.DiscountTotal + mBt.AutoSvcTotal + mBt.ServiceChargeTotal - mBt.ChargedTipTotal;

            // The forgiven total is rebuilt from zero for each coupon, so repeated passes do not
            // add up.
            foreach (TaxExemptCouponDetails teCoupon in mTaxExemptCouponList)
            {
                teCoupon.Detail.TaxForgivenTotal = 0;

                foreach (int lActiveTaxRate in mActiveTaxRates)
                {
                    TaxRateDef taxRate = mTaxParm.Taxes.TaxRate[lActiveTaxRate];
                    if (taxRate == null || !teCoupon.TaxRates.CheckBit(lActiveTaxRate + 1))
                    {
                        continue;
                    }

                    if (mBt.TaxableSales[lActiveTaxRate] == 0 && mBt.AutoSvcTaxable[lActiveTaxRate] == 0)
                    {
                        continue;
                    }

                    if (taxRate.IsAddOn)
                    {
                        // A zero check total fails this test, so no division by zero occurs; such
                        // a coupon takes the full exemption path below.
                        if (Math.Abs(teCoupon.Payment) < Math.Abs(checkTotalWithOutPayments))
                        {
                            decimal percentOfCheck = Math.Abs(teCoupon.Payment) / Math.Abs(checkTotalWithOutPayments);

                            if (percentOfCheck < 1.0m)
                            {
                                //while there will likely be only one tax rate enabled for tax-exempt coupons
                                //in practice, the logic here will apply the tax-exempt coupon to the first
                                //active tax rate it processes -- giving us a simple way to sweep up any
                                //partially applied tax-exempt amounts to the specified active tax rate

                                decimal taxable = mBt.TaxableSales[lActiveTaxRate] + mBt.AutoSvcTaxable[lActiveTaxRate];

                                //taxable is used when one tax rate is enabled for the tax exempt coupon 
                                //percentOfCheck represents the percentage of checkTotalWithOutPayments that
                                //the tax exempt coupon represents and will therefore determine how much
                                //to deduct from the taxable sales for the tax being computed
                                decimal lCouponTaxable = taxable * percentOfCheck;

                                // Example: check total 100.00, coupon 25.00 and taxable 80.00 give
                                // a share of 0.25 and 20.00 exempt. The forgiven tax is
                                // TaxAlg(80.00) minus TaxAlg(60.00).
                                lCouponTaxable = CurrencyUtil.RoundCurrency(lCouponTaxable, mCurrency.BaseCurrency.ScaleFactor);

                                // The coupon's taxable amount takes the sign of the taxable sales,
                                // so refunds reduce in the same direction.
                                MathUtils.SetSign(ref lCouponTaxable, MathUtils.Sign(taxable));

                                // only do the tax amount prorating if the percentage of check isn't too high
                                if (Math.Abs(lCouponTaxable) <= Math.Abs(taxable))
                                {
                                    // The prorated part is added to the coupon taxable total for
                                    // this rate.
                                    mBt.TaxExemptCouponTaxable[lActiveTaxRate] += lCouponTaxable;

                                    //similar to how taxable is calculated, the same proration is applied to the current active tax
                                    //and the tax forgiven is the difference between the full and the reduced taxable sales
                                    decimal prorationedActiveTaxForFullTaxableSales = TaxCalc.TaxAlg(taxable, taxRate, mTaxParm, mNumDecimalPlaces);
                                    decimal prorationedActiveTaxForTaxableSalesLessTaxExemptCoupon = TaxCalc.TaxAlg(taxable - lCouponTaxable, taxRate, mTaxParm, mNumDecimalPlaces);
                                    decimal taxForgiven = prorationedActiveTaxForFullTaxableSales - prorationedActiveTaxForTaxableSalesLessTaxExemptCoupon;

                                    //record the total tax forgiven to support future proportioning of forgiven tax
                                    teCoupon.Detail.TaxForgivenTotal += taxForgiven;

                                    // Skips the full exemption below once the prorated part has
                                    // been posted.
                                    continue;
                                }
                            }
                        }

                        // Reached when the coupon covers the whole check total, or the prorated
                        // amount exceeded the taxable amount. The rate's full taxable sales and
                        // auto service taxable become coupon-taxable, and all of its tax is
                        // forgiven.
                        mBt.TaxExemptCouponTaxable[lActiveTaxRate] += mBt.TaxableSales[lActiveTaxRate] + mBt.AutoSvcTaxable[lActiveTaxRate];

                        /* Water Marking for IAF START */
                        /* At the moment we are not taking care of allocation of taxForgiven to the Item Discount and item inclusive taxes. */
                        teCoupon.Detail.TaxForgivenTotal += TaxCalc.TaxAlg(mBt.TaxableSales[lActiveTaxRate] + mBt.AutoSvcTaxable[lActiveTaxRate],
                                                             taxRate, mTaxParm, mNumDecimalPlaces);
                        /* Water Marking for IAF END */
                        mTaxCalculator.ExemptAllTaxes(mBt.CanadianTaxableSales, lActiveTaxRate);
                        // Both Canadian taxable arrays are exempted for this rate through the
                        // calculator.
                        mTaxCalculator.ExemptAllTaxes(mBt.CanadianAutoSvcTaxableSales, lActiveTaxRate);
                    }
                }
            }
        }

        #endregion
    }
}
