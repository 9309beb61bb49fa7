using System;
using System.Collections.Generic;

using Elmetor.PosCore;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Checks
{
    /// <summary>
    /// Class used in CalcTotals to handle "taxables" of various sorts - menu items, coupons,
    /// service charges, discounts.
    /// </summary>
    public class TaxData
    {
        /// <summary>
        /// The original record, menu item, etc.
        /// </summary>
        public CheckDetailItem Dtl;

		/// <summary>
		/// The tax rates (bits) for the item.
		/// </summary>
        public TaxRates TaxRates;
        public TaxRates OriginalTaxRates;
        public TaxRates ExemptTaxRates;

		/// <summary>
		/// The total of the item.  Note that after a daily posting, it may only be the balance.
		/// </summary>
		public decimal Total;

		/// <summary>
		/// Its count (multi-add).
		/// </summary>
        public int Count;

		/// <summary>
		/// True if shared.
		/// </summary>
		public bool Shared;

		/// <summary>
		/// The inclusive tax of the discount allocation.
		/// </summary>
        public decimal DiscountInclTax;

		/// <summary>
		/// True if added to auto gratuity amounts (from the RVC, essentially).
		/// </summary>
		public bool AddToAutogratuity;

        public TaxData(GuestCheck check,DbMenuItemDetail dtl)
        {
            Dtl = dtl;
            TaxRates = dtl.TaxEnabled;
            // An order type set on the item itself takes precedence over the check's order types.
            if (dtl.OrderType != null && dtl.OrderType.OrdTypeID.Valid)
            {
                // Masking keeps only the rates enabled for the order type; OriginalTaxRates is
                // saved after masking so Set can restore it.
                TaxRates.Mask(dtl.OrderType.TaxEnabled);
                OriginalTaxRates = TaxRates;
                ExemptTaxRates = GetExemptTaxRates(dtl, dtl.OrderType.TaxEnabled);
            }
            else
            {
                // With no valid item order type, the transaction or check order type is used
                // instead.
                MaskTaxRatesAccordingToActiveOrderType(check, dtl);//dtl.OrdTypeObjNum, dtl.Check.OrdTypeObjNum, MenuItem
            }
            Total = dtl.Total;
            Count = dtl.SalesCount;
            Shared = dtl.Shared;
            AddToAutogratuity = dtl.AutoSvc;
        }

        public TaxData(GuestCheck check, DbServiceChargeDetail dtl)
        {
            Dtl = dtl;
            Total = dtl.Total;
            Count = dtl.SalesCount;
            Shared = dtl.Shared;
            // Service charges are never added to auto gratuity amounts.
            AddToAutogratuity = false;                              // cannot remember why this was false but will go with it
            TaxRates = dtl.Taxes;
            MaskTaxRatesAccordingToActiveOrderType(check, dtl);//check.dscntSCTaxEx.OrdTypeObjNum, dtl.Check.OrdTypeObjNum, service charge
        }

        public TaxData(GuestCheck check, DbDiscountDetail dtl)
        {
            Dtl = dtl;
            // A discount always counts as one and is never shared; Total is left at zero until Set
            // fills it.
            Count = 1;
            Shared = false;
            AddToAutogratuity = dtl.SubtotalDiscountAffectAutoSvc;
            TaxRates = dtl.Taxes;
            MaskTaxRatesAccordingToActiveOrderType(check, dtl); //dtl.OrdTypeObjNum, dtl.Check.OrdTypeObjNum, discounts
        }

        /// <summary>
        /// Set our attributes from the given subtotal discount structure, which is in
        /// turn from the allocation and the menu item details.
        /// </summary>
        /// <param name="dscDtl">The subtotal discount structure (depending on it being item or subtotal
        /// discount).</param>
        /// <param name="alloc">The allocation.</param>
        /// <param name="miDtl">The TaxData version of the menu item for the allocation - some
        /// of our data comes from this.</param>
        public void Set(DbDiscountDetail dscDtl, DiscountAllocation alloc, DbMenuItemDetail miDtl)
        {
            // Allocation amounts are negated because a discount reduces the taxable total.
            Total = -alloc.Total;
            DiscountInclTax = -alloc.InclusiveTax;
            // Rates are restored from OriginalTaxRates before each masking so masks from earlier
            // allocations do not accumulate.
            TaxRates = OriginalTaxRates;
            TaxRates.Mask(miDtl.TaxEnabled);
            AddToAutogratuity = false;
            // Only items flagged for auto service can pass the discount into auto gratuity; item
            // or subtotal discount settings decide which flag applies.
            if (miDtl.AutoSvc) AddToAutogratuity =
                            dscDtl.ItemDsc ? ((DbDiscountDetail)Dtl).ItemDiscountAffectAutoSvc :
                            ((DbDiscountDetail)Dtl).SubtotalDiscountAffectAutoSvc;
        }

        /// <summary>
        /// This is an apparently duplicated code - the only difference is using a TransMod or a Memory Model box for the
        /// TaxRates.  Used by items, discounts, service charge.
        /// </summary>
        /// <param name="check"></param>
        /// <param name="dtl"></param>
        private void MaskTaxRatesAccordingToActiveOrderType(GuestCheck check, CheckDetailItem dtl)
        {
            //Bug99680 - Changes done to NOT mask Tax Rates of the menu item when
            //Print Tip Lines prop - Re-calculate Taxes is set to False and when a check is merged with another
            //check and if the merged check has a prev rounded menu item.
            if (!dtl.PrevRnd && check.TransactionOrderType.OrdTypeID.Valid)
            {
                TaxRates.Mask(check.TransactionOrderType.TaxEnabled);
                ExemptTaxRates = GetExemptTaxRates(dtl, check.TransactionOrderType.TaxEnabled);
            }
            else if (check.OrderType.OrdTypeID.Valid)
            {
                TaxRates.Mask(check.OrderType.TaxEnabled);
                ExemptTaxRates = GetExemptTaxRates(dtl, check.OrderType.TaxEnabled);
            }
            else
            {
                // With no valid order type, no mask is applied and exempt rates come from the
                // item's original rates alone.
                ExemptTaxRates = GetExemptTaxRates(dtl);
            }
            // The masked rates are saved so later calls to Set can start again from them.
            OriginalTaxRates = TaxRates;
        }

        private TaxRates GetExemptTaxRates(CheckDetailItem dtl)
        {
            // Detail records other than menu items always get an empty exempt set.
            TaxRates exemptTaxRates = new TaxRates();
            if (dtl is DbMenuItemDetail)
            {
                DbMenuItemDetail miDtl = (DbMenuItemDetail)dtl;
                exemptTaxRates = TaxRates.GetAdditionalSetBits(miDtl.OriginalTaxRates);
            }
            return exemptTaxRates;
        }

        private TaxRates GetExemptTaxRates(CheckDetailItem dtl, Bits orderTypeRates)
        {
            TaxRates exemptTaxRates = new TaxRates();
            if (dtl is DbMenuItemDetail)
            {
                TaxRates originalTaxRates = ((DbMenuItemDetail)dtl).OriginalTaxRates;
                // The item's original rates are masked by the order type first, so only rates the
                // order type allows can count as exempt.
                originalTaxRates.Mask(orderTypeRates);
                exemptTaxRates = TaxRates.GetAdditionalSetBits(originalTaxRates);
            }
            return exemptTaxRates;
        }
    }

    /// <summary>
    /// This class keeps track of added tax exemption and GROUP_TAX_EXM_DTL.RESOLV_TENDER_ID. A new object is created for each type of
    /// TC_Exempt (7140 and 7141) tender received along with a fully charged tender in a multiple payment check.
    /// </summary>
    internal class TaxExemptCouponDetails
    {
        internal decimal Payment;
        internal TaxRates TaxRates;
        internal DbTenderMediaDetail Detail;

        #region constructor implementation
        /// <summary>
        /// Constructs and returns a new instance of TaxExemptCouponDetails and initializes the fields
        /// </summary>
        /// <param name="detail">detail</param>
        internal TaxExemptCouponDetails(DbTenderMediaDetail detail)
        {
            this.Detail = detail;
            // The first tender's total starts the payment; further tenders with the same rates are
            // added through AddPayment.
            this.Payment = detail.Total;
            this.TaxRates = detail.ExemptTaxes;
        }
        #endregion

        /// <summary>
        /// Increments the value of this.Payment property of current TaxExemptCouponDetails instance by detail.Total property.
        /// A null check for detail is done in calling method.
        /// </summary>
        /// <param name="detail">detail</param>
        internal void AddPayment(DbTenderMediaDetail detail)
        {
            //TaxExemptCouponDetails with TC_EXEMPT_2 to be sent to Exchange as single tender media detail per
            //taxration. To calculate amount of TC Exempt 2 tender the sent, we combine the total of tender
            //medias having same taxration.
            //Ref: TFS Bug: Bug 40463: HHC 58: DESC 634: Tax Exemption: Wrong values are being posted to the hotel 
            //for Tax Exempt Couponwith Multiple Tenders on check..

            this.Payment += detail.Total;
        }

        /// <summary>
        /// Returns a boolean value indicating whether the tax rates of specified tender media detail is same as the tax rates 
        /// of current TaxExemptCouponDetails instance. A null check for detail is done in calling method.
        /// </summary>
        /// <param name="detail">detail</param>
        /// <param name="activeTaxRates">activeTaxRates</param>
        /// <returns>A boolean value indicating whether the tax rates of specified tender media detail is same as the tax rates 
        /// of current TaxExemptCouponDetails instance.</returns>
        internal bool HasSameTaxRates(DbTenderMediaDetail detail, List<int> activeTaxRates)
        {
            bool hasSameTaxRates = true;
            foreach (int taxBit in activeTaxRates)
            {
                //Ref: TFS Bug: Bug 40463: HHC 58: DESC 634: Tax Exemption: Wrong values are being posted to the hotel 
                //for Tax Exempt Couponwith Multiple Tenders on check..

                if (this.TaxRates.CheckBit(1 + taxBit) != detail.ExemptTaxes.CheckBit(1 + taxBit))
                {
                    // One mismatching active rate is enough to decide; an empty activeTaxRates
                    // list always returns true.
                    hasSameTaxRates = false;
                    break;
                }
            }

            return hasSameTaxRates;
        }
    }
}
