using System;

using Elmetor.PosCore;

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;

using Elmetor.PosCore.Checks;


namespace Elmetor.PosCore.Checks
{
    public class BaseTotals
    {
        public enum ECalcType
        {
            Normal,
            FoodAndBeverage,
            ExcludeTenderMedia,
            ExcludeChargeTip
        }
				
        /// <summary>
        /// SBO Requirement - Flag to differentiate account order type 
        /// from check order type
        /// </summary>
        public ECalcType CalcType;

        public decimal[] SalesItemizer = new decimal[16];
        public decimal[] DiscountSalesItemizer = new decimal[16];

        /// <summary>
        /// Total Discounts
        /// </summary>
        public decimal DiscountTotal;

        /// <summary>
        /// Total Service Charges
        /// </summary>
        public decimal ServiceChargeTotal;

        /// <summary>
        /// Total Tips
        /// </summary>
        internal decimal ChargedTipTotal;

        /// <summary>
        /// All subtotal discount subtotals are kept in a separate structure.  They 
        /// are added to the ServiceChgItmzrTtls in the appropriate points in the 
        /// posting logic.
        /// </summary>
        internal SubTotalDiscItmzrTtls SubtotalDiscount = new SubTotalDiscItmzrTtls();

        /// <summary>
        /// Total Auto Service
        /// </summary>
        public decimal AutoSvcTotal;

        /// <summary>
        /// Total Inclusive Tax Included in Auto Svc, Auto Grat Tax,   HHC 32 - 8
        /// </summary>
        public decimal AutoSvcInclusiveTaxTotal;

        /// <summary>
        /// Auto Service Sales Total
        /// </summary>
        public decimal AutoSvcSalesTotal;

        /// <summary>
        /// NonTaxable Sales Totals
        /// </summary>
        public decimal NonTaxableSales;

        /// <summary>
        /// Total Payments.
        /// </summary>
        public decimal Payments;

        /// <summary>
        /// Total Rounding.
        /// </summary>
        public decimal RoundingTotal;

        /// <summary>
        /// Guest Count
        /// </summary>
        public int GuestCount;

        /// <summary>
        /// Flag to mark that there are placeholders on the check - just
        /// passed through from Data read - used by TransferItems.
        /// </summary>
        public bool HavePlaceholders;

        /// <summary>
        /// Total Tax Exempted Tax
        /// </summary>
        public decimal TaxExemptedTotal;

        /// <summary>
        /// Total Tax Forgiven Tax
        /// </summary>
        public decimal TaxForgivenTotal;

        /// <summary>
        /// Taxable Sales Arrays 
        /// </summary>
        public decimal[] TaxableSales = new decimal[64];
        public decimal[] ExtraTaxableSales = new decimal[64];

        /// <summary>
        /// Tax Exempt Sales Array
        /// </summary>
        public decimal[] TaxExemptSales = new decimal[64];

        /// <summary>
        /// Tax Arrays
        /// </summary>
        public decimal[] Tax = new decimal[64];
        internal decimal[] CheckInclusiveTax = new decimal[64];
        public decimal TaxTotal;
        public decimal CheckInclusiveTaxTotal;
        public decimal ItemInclusiveTaxTotal;

        /// <summary>
        /// Service Charge Array
        /// DISCOUNT D 
        /// MEAL PROGRAM DISCOUNT E
        /// ALT CURR X
        /// TAX G H I J K L M N 
        /// </summary>
        public decimal[] ServiceChgItmzrTtls = new decimal[8];

        /// <summary>
        /// TaxExempt Coupon Array
        /// </summary>
        internal decimal[] TaxExemptCouponTaxable = new decimal[64];

        /// <summary>
        /// Auto Service Arrays
        /// </summary>
        public decimal[] AutoSvcTaxable = new decimal[64];
        public decimal[] AutoSvcTaxableSales = new decimal[64];

        internal decimal TaxExemptAmount = 0;

        public decimal[] CanadianTaxableSales = new decimal[3];
        public decimal[] CanadianAutoSvcTaxableSales = new decimal[3];
        public decimal[] CanadianAutoSvcTaxable = new decimal[3];

        #region checkin/tipout
        /// <summary>
        /// Total of the Cash Tips - CAM Routine SVCCHRGAMOUNT
        /// </summary>
        internal decimal CashTips = 0;

        /// <summary>
        /// Total Tip Amount - CAM Routine TIPSAMOUNT 
        /// </summary>
        internal decimal AmtTip;

        /// <summary>
        /// Charged Receipts -- SalesAmt from chk to calc max tips (HHC 72)
        /// </summary>
        internal decimal ChargedReceipts;

        /// <summary>
        /// Gross Receipts
        /// </summary>
        internal decimal GrossReceipts;
        internal decimal AllChargedReceipts;
        internal bool NoPostingToTipGrossReceipts;
        #endregion

		/// <summary>
		/// The sum of all sales itemizers.
		/// </summary>
		public decimal SalesTotal
		{
			get
			{
				decimal total = 0;
				// Only the 16 sales itemizers are summed; discount itemizers and service charges
				// are not part of this total.
				foreach (decimal amount in SalesItemizer) { total += amount; }
				return total;
			}
		}

		/// <summary>
		/// Make a copy of the totals structure.
		/// </summary>
		/// <returns>The copy.</returns>
		public BaseTotals Clone()
		{
			// Arrays are cloned so the copy and the original never share storage;
			// TaxExemptedTotal, TaxForgivenTotal, ExtraTaxableSales's Canadian companions,
			// SubtotalDiscount, AllChargedReceipts and TaxExemptAmount are not copied.
			return new BaseTotals
			{
				CalcType = this.CalcType,				
				SalesItemizer = (decimal[])this.SalesItemizer.Clone(),
				DiscountSalesItemizer = (decimal[])this.DiscountSalesItemizer.Clone(),
				DiscountTotal = this.DiscountTotal, ServiceChargeTotal = this.ServiceChargeTotal, ChargedTipTotal = this.ChargedTipTotal,
				AutoSvcTotal = this.AutoSvcTotal,
				AutoSvcInclusiveTaxTotal = this.AutoSvcInclusiveTaxTotal,			//AddTaxableToItmzr()
				AutoSvcSalesTotal = this.AutoSvcSalesTotal,
				TaxExemptCouponTaxable = (decimal[])this.TaxExemptCouponTaxable.Clone(),
				AutoSvcTaxable = (decimal[])this.AutoSvcTaxable.Clone(),
				AutoSvcTaxableSales = (decimal[])this.AutoSvcTaxableSales.Clone(),
				TaxableSales = (decimal[])this.TaxableSales.Clone(),
				ExtraTaxableSales = (decimal[])this.ExtraTaxableSales.Clone(),
				ServiceChgItmzrTtls = (decimal[])this.ServiceChgItmzrTtls.Clone(),
				NonTaxableSales = this.NonTaxableSales,
				TaxExemptSales = (decimal[])this.TaxExemptSales.Clone(),
				Tax = (decimal[])this.Tax.Clone(), 
				CheckInclusiveTax = (decimal[])this.CheckInclusiveTax.Clone(),
				CheckInclusiveTaxTotal = this.CheckInclusiveTaxTotal,
				ItemInclusiveTaxTotal = this.ItemInclusiveTaxTotal,
				Payments = this.Payments, RoundingTotal = this.RoundingTotal,
				GuestCount = this.GuestCount, HavePlaceholders = this.HavePlaceholders,
				TaxTotal = this.TaxTotal,
				CashTips = this.CashTips, AmtTip = this.AmtTip,
				NoPostingToTipGrossReceipts = this.NoPostingToTipGrossReceipts,
				ChargedReceipts = this.ChargedReceipts, GrossReceipts = this.GrossReceipts
			};
		}

		/// <summary>
		/// Add two sets of totals together.
		/// </summary>
		/// <param name="total1">First total.</param>
		/// <param name="total2">Second total.</param>
		/// <returns>The sum.</returns>
		public static BaseTotals operator +(BaseTotals total1, BaseTotals total2)
		{
			// Cloning total1 first leaves both operands unchanged; total2's values are added onto
			// the copy.
			BaseTotals newTotal = total1.Clone();

			// The fixed bound of 16 assumes both operands keep the default itemizer array sizes.
			for (int i = 0; i < 16; i++)
			{
				newTotal.SalesItemizer[i] += total2.SalesItemizer[i];
				newTotal.DiscountSalesItemizer[i] += total2.DiscountSalesItemizer[i];
			}

			newTotal.DiscountTotal += total2.DiscountTotal;
			newTotal.ServiceChargeTotal += total2.ServiceChargeTotal;
			newTotal.ChargedTipTotal += total2.ChargedTipTotal;

			newTotal.AutoSvcTotal += total2.AutoSvcTotal;
			newTotal.AutoSvcInclusiveTaxTotal += total2.AutoSvcInclusiveTaxTotal;		

			newTotal.AutoSvcSalesTotal += total2.AutoSvcSalesTotal;

			// The 64 bound matches the tax-rate arrays; a shorter array would throw.
			for (int i = 0; i < 64; i++)
			{
				newTotal.TaxExemptCouponTaxable[i] += total2.TaxExemptCouponTaxable[i];
				newTotal.AutoSvcTaxable[i] += total2.AutoSvcTaxable[i];
				newTotal.AutoSvcTaxableSales[i] += total2.AutoSvcTaxableSales[i];

				newTotal.TaxableSales[i] += total2.TaxableSales[i];
				newTotal.ExtraTaxableSales[i] += total2.ExtraTaxableSales[i];

				newTotal.TaxExemptSales[i] += total2.TaxExemptSales[i];

				newTotal.Tax[i] += total2.Tax[i];
				newTotal.CheckInclusiveTax[i] += total2.CheckInclusiveTax[i];
			}

			for (int i = 0; i < newTotal.ServiceChgItmzrTtls.Length; i++)
			{
				newTotal.ServiceChgItmzrTtls[i] += total2.ServiceChgItmzrTtls[i];
			}

			newTotal.NonTaxableSales += total2.NonTaxableSales;
			newTotal.TaxTotal += total2.TaxTotal;
			newTotal.CheckInclusiveTaxTotal += total2.CheckInclusiveTaxTotal;
			newTotal.ItemInclusiveTaxTotal += total2.ItemInclusiveTaxTotal;
			newTotal.Payments += total2.Payments;
			newTotal.RoundingTotal += total2.RoundingTotal;
			newTotal.GuestCount += total2.GuestCount;
			newTotal.CashTips += total2.CashTips;                  //CHNGTIPSAMT
			newTotal.AmtTip += total2.AmtTip;

			// Suppression of posting to tip gross receipts carries over if either side has it set.
			newTotal.NoPostingToTipGrossReceipts = total1.NoPostingToTipGrossReceipts || total2.NoPostingToTipGrossReceipts;
			newTotal.ChargedReceipts += total2.ChargedReceipts;
			newTotal.GrossReceipts += total2.GrossReceipts;

			return newTotal;
		}

		/// <summary>
		/// Clear the totals - set everything to zero (and initialize enums).
		/// </summary>
		public void Clear()
		{
			// CalcType is reset too, so a cleared total starts as Normal.
			CalcType = ECalcType.Normal;
			Clear(SalesItemizer);
			Clear(DiscountSalesItemizer);
			Clear(TaxExemptCouponTaxable);
			Clear(AutoSvcTaxable);
			Clear(AutoSvcTaxableSales);
			Clear(TaxableSales);
			Clear(ExtraTaxableSales);				
			Clear(TaxExemptSales);

			Clear(Tax);
			Clear(CheckInclusiveTax);
			Clear(ServiceChgItmzrTtls);
            Clear(CanadianTaxableSales);
			Clear(CanadianAutoSvcTaxableSales);
			Clear(CanadianAutoSvcTaxable);
						
			DiscountTotal = ServiceChargeTotal = ChargedTipTotal = 0;

			AutoSvcTotal = AutoSvcInclusiveTaxTotal = AutoSvcSalesTotal = NonTaxableSales = 0;	//RestructureSvcChgItmzrTtls()
			Payments = RoundingTotal = 0; GuestCount = 0;	HavePlaceholders = false;
			TaxExemptedTotal = TaxForgivenTotal = 0;
			TaxTotal = CheckInclusiveTaxTotal = ItemInclusiveTaxTotal = 0;
			CashTips = 0; AmtTip = 0; NoPostingToTipGrossReceipts = false;
			GrossReceipts = 0;
			ChargedReceipts = 0;
			// Subtotal discount itemizers are cleared along with the main arrays.
			SubtotalDiscount.Clear();
		}

		/// <summary>
		/// Clear an array of decimals - set everything to zero.
		/// </summary>
		/// <param name="arr">The array.</param>
		public static void Clear(decimal[] arr)
		{
			for (int i = 0; i < arr.Length; i++) { arr[i] = 0; }
		}

		internal decimal GetAddOnTaxableAmount(int taxRateIndex)
		{
			// Add-on taxable combines sales and auto service taxable for one tax rate index, from
			// 0 to 63.
			decimal taxableAmount = TaxableSales[taxRateIndex] + AutoSvcTaxable[taxRateIndex];
			// The coupon adjustment runs only when a tax exempt coupon amount exists for this
			// rate.
			if (TaxExemptCouponTaxable[taxRateIndex] != 0)
				taxableAmount = AdjustTaxableForTaxExemptCoupon(taxableAmount, taxRateIndex);
			return taxableAmount;
		}

		/// <summary>
		/// This changes Tax and TaxExemptSales as well as returning the adjusted amount.
		/// </summary>
		private decimal AdjustTaxableForTaxExemptCoupon(decimal amount, int taxRateIndex)
		{
			//Bug93061 - Tax is exempted from a check for a given tax rate by a tax exempt 2 coupon, taxes are still charged on remaining checks.
            if (Math.Abs(TaxExemptCouponTaxable[taxRateIndex]) > Math.Abs(amount))
			{
				// When the coupon exceeds the taxable amount, tax for this rate is zeroed and the
				// whole amount becomes exempt sales.
				Tax[taxRateIndex] = 0;
				TaxExemptSales[taxRateIndex] += amount;
				amount = 0;
			}
			else
			{
				// Otherwise only the coupon part is exempt; for example, 50 taxable with a 20
				// coupon leaves 30 taxable and adds 20 to exempt sales.
				amount -= TaxExemptCouponTaxable[taxRateIndex];
				TaxExemptSales[taxRateIndex] += TaxExemptCouponTaxable[taxRateIndex];
			}
			return amount;
		}
	}
}
