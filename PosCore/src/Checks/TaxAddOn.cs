#region Using

using Elmetor.PosCore.DataStore.DbRecords;

#endregion

namespace Elmetor.PosCore.Checks
{
	/// <summary>
	/// Plain add-on tax: tax on this rate's taxable amount, computed on its own.
	/// </summary>
	public class TaxAddOn : TaxCalculatorBase
	{
		private int mDecimalPlaces;
		private GuestCheck mCheck;
		private DbTaxParameters mTaxParams;
		private BaseTotals mBt;

		public override void Init(GuestCheck check, DbTaxParameters taxParams, BaseTotals bt, int decimalPlaces)
		{
			mCheck = check;
			mTaxParams = taxParams;
			mBt = bt;
			mDecimalPlaces = decimalPlaces;
		}

		public override void ComputeTax(TaxRateDef taxRateDef, int taxRateIndex)
		{
			// The add-on tax algorithm will plainly add the
			// taxable amount to the total, and add on the tax
			// from the taxable rate specified.
			decimal taxableSales = mBt.GetAddOnTaxableAmount(taxRateIndex);
			mBt.Tax[taxRateIndex] = TaxCalc.TaxAlg(taxableSales, taxRateDef, mTaxParams, mDecimalPlaces);

			// The forgiven tax is the difference in tax with and without the exempt coupon amount,
			// so per-call rounding is kept, not the rate times the coupon.
			if(mBt.TaxExemptCouponTaxable[taxRateIndex] != 0)
			{
				decimal couponEffect;
				couponEffect = 0;
				couponEffect = TaxCalc.TaxAlg(taxableSales + mBt.TaxExemptCouponTaxable[taxRateIndex],
						taxRateDef, mTaxParams, mDecimalPlaces) - TaxCalc.TaxAlg(taxableSales, taxRateDef, mTaxParams, mDecimalPlaces);
				mBt.TaxForgivenTotal += couponEffect;
			}
		}
	}
}
