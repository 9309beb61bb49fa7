/*
 * Stores the check, tax parameters, totals and decimal places passed to Init; ComputeTax has an
 * empty body, so calling it changes none of the totals.
 */
#region Using

using Elmetor.PosCore.DataStore.DbRecords;

#endregion

namespace Elmetor.PosCore.Checks
{
	public class TaxJapan : TaxCalculatorBase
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

		public override void ComputeTax(TaxRateDef taxRateDef, int tax_rate)
		{
		}
	}
}
