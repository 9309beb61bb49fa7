#region Using

using System;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DbRecords;

#endregion

namespace Elmetor.PosCore.Checks
{
	/// <summary>
	/// Canadian tax calculator: GST plus up to two provincial taxes (PST1, PST2), with compounding
	/// on GST or PST1 and PST taxable thresholds.
	/// </summary>
	public class TaxCanada : TaxCalculatorBase
	{
		GuestCheck mCheck;
		DbTaxParameters mTaxParams;
		BaseTotals mBt;
		TaxRateDef mGstTaxRateDef;
		TaxRateDef mPst1TaxRateDef;
		DbCanadianPst mPst1, mPst2;
		int mDecimalPlaces;
		int mCanadianGstTaxIndex;
		int mCanadianPst1TaxIndex;
		int mCanadianPst2TaxIndex;
		bool mIsValid;
		#region Temp Variables

		TaxRateDef mTaxRateDef;
		int mTaxRateIndex;

		#endregion
		const int PST1_INDEX = 0;
		const int PST2_INDEX = 1;

		public override void Init(GuestCheck check, DbTaxParameters taxParams, BaseTotals bt, int decimalPlaces)
		{
			mCheck = check;
			mTaxParams = taxParams;
			mBt = bt;
			mDecimalPlaces = decimalPlaces;
			// GST's TaxIndex is 1-based, so it is shifted to the 0-based rate index used by the
			// Tax arrays; the PST RateIndex values are used as they stand.
			mCanadianGstTaxIndex = taxParams.CanadianGst.TaxIndex - 1;
			mCanadianPst1TaxIndex = taxParams.CanadianPst[PST1_INDEX].RateIndex;
			mCanadianPst2TaxIndex = taxParams.CanadianPst[PST2_INDEX].RateIndex;
			mPst1 = mTaxParams.CanadianPst[PST1_INDEX];
			mPst2 = mTaxParams.CanadianPst[PST2_INDEX];
			// All three indices must fall in 0..63, the range of the tax rate arrays; when they
			// don't, every Canadian override below does nothing.
			mIsValid = mCanadianGstTaxIndex >= 0 && mCanadianGstTaxIndex < 64 &&
					mCanadianPst1TaxIndex >= 0 && mCanadianPst1TaxIndex < 64 &&
							 mCanadianPst2TaxIndex >= 0 && mCanadianPst2TaxIndex < 64;
			// The rate definitions are looked up only once the indices are known to be valid.
			if(mIsValid)
			{
				mGstTaxRateDef = mTaxParams.Taxes.TaxRate[mCanadianGstTaxIndex];
				mPst1TaxRateDef = mTaxParams.Taxes.TaxRate[mCanadianPst1TaxIndex];
			}
		}

		public override void TaxExempt(int taxRateIndex)
		{
			// Only the GST index triggers this; exempting either PST alone leaves the Canadian
			// taxable arrays as they are.
			if(taxRateIndex == mCanadianGstTaxIndex)
			{
				// GST tax exments cause Canada Pst exemption.
				for(int i = 0; i < mBt.CanadianTaxableSales.Length; i++)
				{
					mBt.CanadianTaxableSales[i] = 0;
					mBt.CanadianAutoSvcTaxableSales[i] = 0;
				}
			}
		}

		public override bool CanadianGstActive(TaxRates taxRates)
		{
			if(!mIsValid)
			{
				return false;
			}

			// RateIsActive takes a 1-based rate number, hence the +1 on the 0-based index.
			return taxRates.RateIsActive(1 + mCanadianGstTaxIndex);
		}

		public override void ClearInactiveCanadianAutoSvcTaxable(decimal[] taxableArray, TaxRates autoSvcTaxRates)
		{
			if(mIsValid)
			{
				if(!autoSvcTaxRates.CheckBit(mPst1.TaxIndex))
				{
					taxableArray[PST1_INDEX] = 0;
				}

				if(!autoSvcTaxRates.CheckBit(mPst2.TaxIndex))
				{
					taxableArray[PST2_INDEX] = 0;
				}
			}
		}

		public override void AddToCanadianTaxable(decimal[] taxableArray, decimal taxable, int taxRate)
		{
			if(mIsValid)
			{
				// taxRate is 0-based while the PST TaxIndex is 1-based, so a rate matches when it
				// equals TaxIndex - 1.
				if(taxRate == (mPst1.TaxIndex - 1))
				{
					taxableArray[PST1_INDEX] += taxable;
				}

				if(taxRate == (mPst2.TaxIndex - 1))
				{
					taxableArray[PST2_INDEX] += taxable;
				}
			}
		}

		internal override void ExemptAllTaxes(decimal[] taxableArray, int taxRate)
		{
			if(mIsValid)
			{
				if(taxRate == (mPst1.TaxIndex - 1))
				{
					taxableArray[PST1_INDEX] = 0;
				}

				if(taxRate == (mPst2.TaxIndex - 1))
				{
					taxableArray[PST2_INDEX] = 0;
				}
			}
		}

		internal override void ExemptCanadianTaxable(decimal[] taxableArray, decimal taxable, int taxRate, decimal percentage)
		{
			if(mIsValid)
			{
				if(taxRate == (mPst1.TaxIndex - 1))
				{
					taxableArray[PST1_INDEX] += taxable;
				}

				if(taxRate == (mPst2.TaxIndex - 1))
				{
					taxableArray[PST2_INDEX] += taxable;
				}
			}
		}
		public override void ComputeTax(TaxRateDef taxRateDef, int taxRateIndex)
		{
			// Tax is reset before any early return, so an invalid or undefined rate always leaves
			// zero tax for this index.
			mBt.Tax[taxRateIndex] = 0;
			if(!mIsValid || taxRateIndex < 0 || taxRateIndex >= 64)
			{
				return;
			}

			if(!TaxCalc.TaxRateIsDefined(taxRateDef, mTaxParams))
			{
				return;
			}

			mTaxRateDef = taxRateDef;
			mTaxRateIndex = taxRateIndex;
			// Any rate that is not PST1 is treated as PST2 when choosing which Canadian taxable
			// bucket to read.
			int pstIndex = mTaxRateIndex == mCanadianPst1TaxIndex ? PST1_INDEX : PST2_INDEX;
			decimal taxableSales = mBt.GetAddOnTaxableAmount(taxRateIndex);

			// Compound TaxRateIndex with GST if appropriate.
			if(CompoundWithGst())
			{
				// ExtraTaxableSales is cleared first so a repeated call cannot add to the previous
				// value; the PST1 step below adds to it.
				mBt.ExtraTaxableSales[mTaxRateIndex] = 0;
				{
					// TaxRateIsExempt takes the 1-based rate number.
					if(!mCheck.TaxRateIsExempt(mTaxRateIndex + 1))
					{
						// Calculate included GST.
						mBt.ExtraTaxableSales[mTaxRateIndex] = CalcIncludedGst(pstIndex);
						taxableSales += mBt.ExtraTaxableSales[taxRateIndex];
					}
				}
			}

			// Compound TaxRateIndex with PST1 if appropriate.
			if(CompoundWithPst1())
			{
				if(!mCheck.TaxRateIsExempt(mTaxRateIndex + 1))
				{
					// This reads the PST1 tax already stored in Tax, so PST1 must be computed
					// before PST2 for the compounding to include it.
					mBt.ExtraTaxableSales[mTaxRateIndex] += mBt.Tax[mCanadianPst1TaxIndex];
					taxableSales += mBt.Tax[mCanadianPst1TaxIndex];
				}
			}

			mBt.Tax[taxRateIndex] = TaxCalc.TaxAlg(taxableSales, taxRateDef, mTaxParams, mDecimalPlaces);
		}

		bool CompoundWithGst()
		{
			bool retval = false;

			if(mTaxRateIndex == mCanadianPst1TaxIndex)
			{
				retval = mTaxParams.CanadianGst.CompoundWithPst1;
			}
			else if(mTaxRateIndex == mCanadianPst2TaxIndex)
			{
				retval = mTaxParams.CanadianGst.CompoundWithPst2;
			}

			return retval;
		}

		bool CompoundWithPst1()
		{
			bool retval = false;

			if(mTaxRateIndex == mCanadianPst2TaxIndex)
			{
				// PST2 compounds on PST1 only when both the Quebec resort option and GST-with-PST2
				// compounding are set.
				if(mTaxParams.CanadianGst.QuebecResortTax && mTaxParams.CanadianGst.CompoundWithPst2)
				{
					retval = true;
				}
			}

			return retval;
		}

		/// <summary>
		/// Returns whether the current PST's taxable sales reach its threshold; any rate other than
		/// PST1 or PST2 always counts as above it.
		/// </summary>
		internal override bool CheckAboveTaxThreshold()
		{
			if((mTaxRateIndex != mCanadianPst1TaxIndex) &&
					(mTaxRateIndex != mCanadianPst2TaxIndex))
			{
				return true;
			}

			// if number of taxes is less than 2 return true with out checking for the 
			// thresholds 
			if(mTaxParams.CanadianPst.Count < 2)
			{
				return true;
			}

			// we only do this for PST1 and PST2
			DbCanadianPst pst;
			bool exceeds = true;

			// determine which PST is at the current tax rate
			pst = mTaxRateIndex == mCanadianPst1TaxIndex ? mPst1 : mPst2;
			decimal taxable;
			taxable = 0;

			// based on the above logic we check only first two taxes
			for(int i = 0; i < 2; i++)
			{
				// is tax is disabled dont count it 
				// NOTE: Get 'Enable' flag specific to current index i, that relates to current PST iteration
				if(i == mCanadianPst1TaxIndex ? pst.T2Enable : pst.T1Enable)
				{
					// This threshold only comes into consideration if no other taxable 
					// sales have occured
					// NOTE: Get 'UseIfOther0' flag specific to current index i, that relates to current PST iteration
					if(i == mCanadianPst1TaxIndex ? pst.T2UseIfOther0 : pst.T1UseIfOther0)
					{
						// check for other taxable sales
						int tax_index; // xlate to untranslated tax rate index
						tax_index =
								mTaxRateIndex == mCanadianPst1TaxIndex ? mCanadianPst2TaxIndex : mCanadianPst1TaxIndex;

						// if there were sales on the other active pst, this threshold 
						// does not apply
						if((mBt.TaxableSales[tax_index] + mBt.AutoSvcTaxable[tax_index]) != 0
								&& mCheck.TaxRateActive(tax_index + 1))
						{
							continue;
						}
					}

					// checking the sales includes GST 
					// NOTE: Get 'IncludeGST' flag specific to current index i, that relates to current PST iteration
					bool amt_inc_gst = i == mCanadianPst1TaxIndex ? pst.T2IncludeGst : pst.T1IncludeGst;
					decimal limit;

					// PST1 has its own threashold as well as same as PST2
					// NOTE: Get appropriate 'Threshold' value relating to PST number, that corresponds to current index i
					limit = i == mCanadianPst1TaxIndex ? pst.Threshold2 : pst.Threshold1;
					int itself;

					// the index IS is used to xlate relative indices
					itself = mTaxRateIndex == mCanadianPst1TaxIndex ? PST1_INDEX : PST2_INDEX;

					// is the First PST included in this 
					if((i == mCanadianPst1TaxIndex) ? pst.T2IncludePst1 : pst.T1IncludePst1)
					{
						taxable = AddToPstTaxable(mCanadianPst1TaxIndex, itself, taxable, amt_inc_gst);
					}

					// is the second PST included in this one
					if((i == mCanadianPst1TaxIndex) ? pst.T2IncIudePst2 : pst.T1IncludePst2)
					{
						taxable = AddToPstTaxable(mCanadianPst2TaxIndex, itself, taxable, amt_inc_gst);
					}

					// The comparison is on absolute values, so a negative taxable total of -50
					// meets a 50 limit.
					exceeds = MathUtils.AbsCompare(taxable, limit) >= 0;
					break;
				}
			}

			return exceeds;
		}

		/// <summary>
		/// Adds a PST's sales and auto service taxable to accum, plus the included GST when asked,
		/// but only when that tax rate is active.
		/// </summary>
		decimal AddToPstTaxable(int taxRateIndex, int pstIndex, decimal accum, bool includeGST)
		{
			if(mCheck.TaxRateActive(taxRateIndex + 1))
			{
				accum += mBt.TaxableSales[taxRateIndex] + mBt.AutoSvcTaxable[taxRateIndex];
				if(includeGST)
				{
					accum += CalcIncludedGst(pstIndex);
				}
			}

			return accum;
		}
		/// <summary>
		/// GST on a PST bucket's Canadian taxable sales; zero when the check is GST exempt.
		/// </summary>
		decimal CalcIncludedGst(int pstIndex)
		{
			if(mCheck.TaxRateIsExempt(1 + mCanadianGstTaxIndex))
			{
				return 0;
			}

			return TaxCalc.TaxAlg(mBt.CanadianTaxableSales[pstIndex] + mBt.CanadianAutoSvcTaxable[pstIndex], mGstTaxRateDef, mTaxParams, mDecimalPlaces);
		}

		decimal CalcIncludedPst1()
		{
			return TaxCalc.TaxAlg(mBt.CanadianTaxableSales[PST1_INDEX] + mBt.CanadianAutoSvcTaxable[PST1_INDEX],
					mPst1TaxRateDef, mTaxParams, mDecimalPlaces);
		}
	}
}
