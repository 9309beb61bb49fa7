/*
 * Tax calculators share one contract. Init stores the check, parameters, totals and decimal places
 * that ComputeTax then uses to fill one rate's result. The exemption and Canadian hooks do nothing
 * unless overridden, and the threshold check passes by default.
 */
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Checks
{
	public abstract class TaxCalculatorBase
	{
		public abstract void Init(GuestCheck check, DbTaxParameters taxParams, BaseTotals bt, int decimalPlaces);

		public abstract void ComputeTax(TaxRateDef taxRateDef, int taxRateIndex);

		public virtual void TaxExempt(int taxRateIndex)
		{
			; // default implementation 
		}

		/// <summary>
		/// Returns false, so only a subclass can report a Canadian GST rate as active.
		/// </summary>
		public virtual bool CanadianGstActive(TaxRates taxRates)
		{
			return false;
		}

		public virtual void AddToCanadianTaxable(decimal[] taxableArray, decimal taxable, int taxRate)
		{
			; // default implementation
		}

		public virtual void ClearInactiveCanadianAutoSvcTaxable(decimal[] taxableArray, TaxRates autoSvcTaxRates)
		{
			; // default implementation
		}

		internal virtual void ExemptAllTaxes(decimal[] taxableArray, int taxRate)
		{
			; // default implementation
		}

		internal virtual void ExemptCanadianTaxable(decimal[] taxableArray, decimal taxable, int taxRate, decimal percentage)
		{
			; // default implementation
		}

		internal virtual bool CheckAboveTaxThreshold()
		{
			return true;
		}
	}
}
