/*
 * Splits a PMS posting amount across the check's sales itemizers, taxes, discounts and service
 * charges, in proportion to how much of the check the payment covers. Each public Prorate entry
 * reduces its input to a payment, a tip and base totals. The private Prorate then computes the
 * percentage and fills the PmsTotals, and MakeCorrectToThePenny pushes rounding leftovers back
 * through RoundingFix. The instance holds running sums that Prorate adds to; Clear zeroes them
 * only at construction.
 */
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.Ops;

namespace Elmetor.PosCore.Checks
{
	public class PmsProration
	{
		/// <summary>
		/// Totals of the amounts after each one was prorated and rounded on its own.
		/// </summary>
		private decimal mSumProratedSaleItemizers;

		private decimal mSumProratedDiscountItemizers;

		private decimal mSumProratedTaxItemizers;

		/// <summary>
		/// Totals of the unprorated amounts; MakeCorrectToThePenny prorates each of these as a
		/// whole.
		/// </summary>
		private decimal mSumSalesItemizers;

		private decimal mSumDiscountItemizers;

		private decimal mSumTaxItemizers;

		private decimal mPaymentAmount;

		private decimal mChargedTip;

		private decimal mAmountDueWithNoTips;

		private decimal mPaymentWithNoTips;

		private decimal mCheckTotalWithNoTips;

		/// <summary>
		/// Share of the check that this payment covers, rounded to six places. It stays at its last
		/// value when the check total is zero.
		/// </summary>
		private decimal mProratePercentage;

		private int mDecimalPlaces;

		private GuestCheck mCheck;

		private DbTaxParameters mTaxParm;

		/// <summary>
		/// The standard-interface variants always process exactly this many itemizer and tax slots,
		/// zeros included.
		/// </summary>
		private const int STANDARD_INTERFACE_ITEMIZER_LENGTH = 4;

		public decimal SumProratedSaleItemizers
		{
			get
			{
				return this.mSumProratedSaleItemizers;
			}
		}

		public decimal SumProratedDiscountItemizers
		{
			get
			{
				return this.mSumProratedDiscountItemizers;
			}
		}

		public decimal SumProratedTaxItemizers
		{
			get
			{
				return this.mSumProratedTaxItemizers;
			}
		}

		public PmsProration(GuestCheck check, DbTaxParameters taxParm, int decimalPlaces)
		{
			this.mCheck = check;
			this.mTaxParm = taxParm;
			this.mDecimalPlaces = decimalPlaces;
			this.Clear();
		}

		private void Clear()
		{
			this.mSumProratedSaleItemizers = 0m;
			this.mSumProratedDiscountItemizers = 0m;
			this.mSumProratedTaxItemizers = 0m;
			this.mSumSalesItemizers = 0m;
			this.mSumDiscountItemizers = 0m;
			this.mSumTaxItemizers = 0m;
			this.mPaymentAmount = 0m;
			this.mChargedTip = 0m;
			this.mAmountDueWithNoTips = 0m;
			this.mPaymentWithNoTips = 0m;
			this.mCheckTotalWithNoTips = 0m;
			this.mProratePercentage = 0m;
		}

		public void Prorate(OpsTmedEventArgs tMedArgs, PmsTotals postedTotals, BaseTotals currentBaseTotal)
		{
			decimal total = 0m;
			decimal chargeTipAmount = 0m;
			// On an over-tender, the charged tip is taken out of the total and no tip is passed
			// on.
			if (tMedArgs.IsOverTender())
			{
				total = tMedArgs.Total - tMedArgs.ChargeTipTotal;
				chargeTipAmount = 0m;
			}
			else
			{
				total = tMedArgs.Total;
				chargeTipAmount = tMedArgs.ChargeTipTotal;
			}
			this.Prorate(tMedArgs.PmsTotals, total, chargeTipAmount, postedTotals.ChargedTip, currentBaseTotal.DiscountTotal, currentBaseTotal.AutoSvcTotal, currentBaseTotal.ServiceChargeTotal);
		}

		public void ProrateStandardInterface(PmsTotals pmsTotals, decimal paymentAmount, decimal chargeTipAmount, decimal postedChargeTip, BaseTotals currentBaseTotal)
		{
			this.Prorate(pmsTotals, paymentAmount, chargeTipAmount, postedChargeTip, currentBaseTotal.DiscountTotal, currentBaseTotal.AutoSvcTotal, currentBaseTotal.ServiceChargeTotal, true);
		}

		public void Prorate(PmsTotals pmsTotals, decimal paymentAmount, decimal chargeTipAmount, decimal postedChargeTip, BaseTotals currentBaseTotal)
		{
			this.Prorate(pmsTotals, paymentAmount, chargeTipAmount, postedChargeTip, currentBaseTotal.DiscountTotal, currentBaseTotal.AutoSvcTotal, currentBaseTotal.ServiceChargeTotal, false);
		}

		/// <summary>
		/// Same flow as the eight-argument overload's non-standard path.
		/// </summary>
		private void Prorate(PmsTotals pmsTotals, decimal paymentAmount, decimal chargeTipTotal, decimal postedChargeTip, decimal discountTotal, decimal autoSvcTotal, decimal serviceChargeTotal)
		{
			this.mPaymentAmount = paymentAmount;
			this.mChargedTip = chargeTipTotal;
			pmsTotals.ChargedTip = this.mChargedTip;
			this.mAmountDueWithNoTips = this.mCheck.TotalDue;
			this.mPaymentWithNoTips = this.mPaymentAmount - this.mChargedTip;
			if (this.mPaymentWithNoTips > this.mAmountDueWithNoTips)
			{
				this.mPaymentAmount = this.mAmountDueWithNoTips + this.mChargedTip;
			}
			this.mCheckTotalWithNoTips = this.mAmountDueWithNoTips + this.mCheck.Payment - postedChargeTip;
			this.GetProratePercentage();
			BaseTotals baseTotal = this.mCheck.CalculateTotalsWithNoTenders();
			this.ProrateSalesItemizers(pmsTotals, baseTotal);
			this.ProrateTaxes(pmsTotals, baseTotal);
			pmsTotals.Discount = this.GetProratedAmount(discountTotal);
			pmsTotals.AutoServiceCharge = this.GetProratedAmount(autoSvcTotal);
			// Tips already posted are removed from the service charge before it is prorated.
			pmsTotals.ServiceCharge = this.GetProratedAmount(serviceChargeTotal - postedChargeTip);
			this.MakeCorrectToThePenny(pmsTotals);
		}

		private void Prorate(PmsTotals pmsTotals, decimal paymentAmount, decimal chargeTipTotal, decimal postedChargeTip, decimal discountTotal, decimal autoSvcTotal, decimal serviceChargeTotal, bool StandardInterface)
		{
			this.mPaymentAmount = paymentAmount;
			this.mChargedTip = chargeTipTotal;
			pmsTotals.ChargedTip = this.mChargedTip;
			this.mAmountDueWithNoTips = this.mCheck.TotalDue;
			this.mPaymentWithNoTips = this.mPaymentAmount - this.mChargedTip;
			// If the tip-free payment exceeds the amount due, the payment used is capped at due
			// plus tip. The tip-free figure itself is left unchanged for GetProratePercentage.
			if (this.mPaymentWithNoTips > this.mAmountDueWithNoTips)
			{
				this.mPaymentAmount = this.mAmountDueWithNoTips + this.mChargedTip;
			}
			// The whole check without tips. Example: due 80 plus 20 already paid, minus 0 posted
			// tip, gives 100.
			this.mCheckTotalWithNoTips = this.mAmountDueWithNoTips + this.mCheck.Payment - postedChargeTip;
			this.GetProratePercentage();
			BaseTotals baseTotal = this.mCheck.CalculateTotalsWithNoTenders();
			if (StandardInterface)
			{
				this.ProrateSalesItemizersStandardInterface(pmsTotals, baseTotal);
				this.ProrateTaxesStandardInterface(pmsTotals, baseTotal);
			}
			else
			{
				this.ProrateSalesItemizers(pmsTotals, baseTotal);
				this.ProrateTaxes(pmsTotals, baseTotal);
			}
			pmsTotals.Discount = this.GetProratedAmount(discountTotal);
			pmsTotals.AutoServiceCharge = this.GetProratedAmount(autoSvcTotal);
			pmsTotals.ServiceCharge = this.GetProratedAmount(serviceChargeTotal - postedChargeTip);
			this.MakeCorrectToThePenny(pmsTotals);
		}

		/// <summary>
		/// Prorates each whole sum once and hands RoundingFix the gap between that and the per-item
		/// rounded sums. The sales sum also absorbs any difference between the payment and the
		/// prorated parts, so the posted parts add back up to the payment. Example: three 10.00
		/// itemizers at 0.333333 round to 3.33 each (9.99), but 30.00 prorates to 10.00, so 0.01
		/// goes to RoundingFix.
		/// </summary>
		private void MakeCorrectToThePenny(PmsTotals pmsTotals)
		{
			this.mSumSalesItemizers = this.GetProratedAmount(this.mSumSalesItemizers);
			this.mSumTaxItemizers = this.GetProratedAmount(this.mSumTaxItemizers);
			this.mSumDiscountItemizers = this.GetProratedAmount(this.mSumDiscountItemizers);
			decimal num = this.mSumSalesItemizers;
			// Tax sums count toward the total only when tax is add-on.
			if (this.mTaxParm.TaxOpAddOn)
			{
				num += this.mSumTaxItemizers;
			}
			num += pmsTotals.Discount + pmsTotals.AutoServiceCharge + pmsTotals.ServiceCharge + this.mChargedTip;
			decimal difference = this.mPaymentAmount - num;
			this.mSumSalesItemizers += difference;
			pmsTotals.RoundingFix(pmsTotals.Sales, this.mSumSalesItemizers - this.mSumProratedSaleItemizers);
			pmsTotals.RoundingFix(pmsTotals.Taxes, this.mSumTaxItemizers - this.mSumProratedTaxItemizers);
		}

		private void ProrateTaxes(PmsTotals pmsTotals, BaseTotals btNoTenders)
		{
			// With VAT, the taxable sales per slot are prorated; otherwise only nonzero add-on tax
			// amounts are, skipping inclusive rates. Slots whose amount is zero, or rounds to
			// zero, get no entry.
			for (int i = 0; i < btNoTenders.Tax.Length; i++)
			{
				decimal amount = 0m;
				if (this.mTaxParm.TaxOpVat)
				{
					amount = btNoTenders.TaxableSales[i];
				}
				else if (btNoTenders.Tax[i] != 0m && !this.mTaxParm.Taxes.TaxRate[i].IsInclusiveTax)
				{
					amount = btNoTenders.Tax[i];
				}
				if (amount != 0m)
				{
					this.mSumTaxItemizers += amount;
					this.AddProratedAmount(pmsTotals.Taxes, i, ref amount);
					this.mSumProratedTaxItemizers += amount;
				}
			}
		}

		private void ProrateTaxesStandardInterface(PmsTotals pmsTotals, BaseTotals btNoTenders)
		{
			// Unlike ProrateTaxes, every slot gets an entry even when its amount is zero.
			for (int i = 0; i < STANDARD_INTERFACE_ITEMIZER_LENGTH; i++)
			{
				decimal amount = 0m;
				if (this.mTaxParm.TaxOpVat)
				{
					amount = btNoTenders.TaxableSales[i];
				}
				else if (btNoTenders.Tax[i] != 0m && !this.mTaxParm.Taxes.TaxRate[i].IsInclusiveTax)
				{
					amount = btNoTenders.Tax[i];
				}
				this.mSumTaxItemizers += amount;
				this.AddProratedAmountStandardInterface(pmsTotals.Taxes, i, ref amount);
				this.mSumProratedTaxItemizers += amount;
			}
		}

		private void ProrateSalesItemizers(PmsTotals pmsTotals, BaseTotals btNoTenders)
		{
			for (int i = 0; i < btNoTenders.SalesItemizer.Length; i++)
			{
				// Each itemizer with sales or a discount is summed. The sales amount is prorated,
				// but the discount amount goes into Discounts unprorated.
				decimal num = btNoTenders.SalesItemizer[i];
				decimal num2 = btNoTenders.DiscountSalesItemizer[i];
				if (!(num == 0m) || !(num2 == 0m))
				{
					this.mSumSalesItemizers += num;
					this.mSumDiscountItemizers += num2;
					this.AddProratedAmount(pmsTotals.Sales, i, ref num);
					if (num2 != 0m)
					{
						pmsTotals.Discounts.Add(i, num2);
					}
					this.mSumProratedSaleItemizers += num;
					this.mSumProratedDiscountItemizers += num2;
				}
			}
		}

		private void ProrateSalesItemizersStandardInterface(PmsTotals pmsTotals, BaseTotals btNoTenders)
		{
			// Adds all four slots to Sales and Discounts, zeros included.
			for (int i = 0; i < STANDARD_INTERFACE_ITEMIZER_LENGTH; i++)
			{
				decimal num = btNoTenders.SalesItemizer[i];
				decimal num2 = btNoTenders.DiscountSalesItemizer[i];
				this.mSumSalesItemizers += num;
				this.mSumDiscountItemizers += num2;
				this.AddProratedAmountStandardInterface(pmsTotals.Sales, i, ref num);
				pmsTotals.Discounts.Add(i, num2);
				this.mSumProratedSaleItemizers += num;
				this.mSumProratedDiscountItemizers += num2;
			}
		}

		/// <summary>
		/// A nonzero amount that prorates to zero is not added. Through ref, the caller receives
		/// the rounded value for its sums.
		/// </summary>
		private void AddProratedAmount(SerializableDictionary<int, decimal> list, int i, ref decimal amount)
		{
			if (amount != 0m)
			{
				amount = this.GetProratedAmount(amount);
			}
			if (amount != 0m)
			{
				list.Add(i, amount);
			}
		}

		private void AddProratedAmountStandardInterface(SerializableDictionary<int, decimal> list, int i, ref decimal amount)
		{
			amount = this.GetProratedAmount(amount);
			list.Add(i, amount);
		}

		/// <summary>
		/// Multiplies by the prorate percentage and rounds to the configured decimal places; for
		/// example, 25.00 at 0.5 gives 12.50.
		/// </summary>
		public decimal GetProratedAmount(decimal amount)
		{
			return CurrencyUtil.RoundCurrency(amount * this.mProratePercentage, this.mDecimalPlaces);
		}

		private void GetProratePercentage()
		{
			// Uses the tip-free payment when it is smaller than a nonnegative amount due, or
			// larger than a negative one; otherwise it uses the amount due. Example: due 80,
			// payment 50 and check total 100 give 0.500000, while a payment of 90 uses 80 and
			// gives 0.800000.
			decimal roundingPenny = (!(this.mAmountDueWithNoTips >= 0m) || !(this.mAmountDueWithNoTips > this.mPaymentWithNoTips)) && (!(this.mAmountDueWithNoTips < 0m) || !(this.mAmountDueWithNoTips < this.mPaymentWithNoTips)) ? this.mAmountDueWithNoTips : this.mPaymentWithNoTips;
			if (this.mCheckTotalWithNoTips != 0m)
			{
				this.mProratePercentage = CurrencyUtil.RoundCurrency(roundingPenny / this.mCheckTotalWithNoTips, 6);
			}
		}
	}
}
