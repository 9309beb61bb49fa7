using System;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Checks
{
    /// <summary>
    /// Tax math for one rate at a time; every result is in base currency units, rounded or
    /// truncated to the given decimal places.
    /// </summary>
    public class TaxCalc
    {
        #region Constants
        private const int VAT_EXTENDED_DECIMAL_PLACES = 6;  // These decimal places are used just for offsetting the
                                                            // calculations in the VAT algorithm

        #endregion Constants

        #region Public methods

        public static bool TaxRateIsDefined(TaxRateDef taxRateDef, DbTaxParameters taxParm)
        {
            if (taxRateDef == null)
            {
                return false;
            }

            if (!taxRateDef.IsEnabled)
            {
                return false;
            }

            if (taxRateDef.TaxType == ETaxType.BPOINT)
            {
                if (taxRateDef.Breakpoints == null)
                {
                    return false;
                }

                if (taxRateDef.RepeatStartIndex > taxRateDef.RepeatEndIndex)
                {
                    return false;
                }

                // The repeat indexes are 1-based, so RepeatEndIndex - 1 must be a valid array
                // slot.
                if (taxRateDef.Breakpoints.GetUpperBound(0) < taxRateDef.RepeatEndIndex - 1)
                {
                    return false;
                }
            }

            // When the store runs VAT, add-on rates are treated as undefined and yield zero tax.
            if (taxParm.TaxOpVat && !taxRateDef.IsInclusiveTax)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns zero for an undefined rate, a zero amount, or a zero non-breakpoint percentage.
        /// </summary>
        public static decimal TaxAlg(decimal taxable, TaxRateDef taxRateDef, DbTaxParameters taxParm, int baseCurrencyDecimalPlaces)
        {
            decimal ret = 0;

            if (!TaxRateIsDefined(taxRateDef, taxParm))
            {
                return ret;
            }

            if (taxable == 0.0M)
            {
                return ret;
            }

            if (taxRateDef.TaxType != ETaxType.BPOINT && taxRateDef.Percentage == 0.0M)
            {
                return ret;
            }

            // Negative amounts are taxed as their magnitude and the sign is restored after, so a
            // refund mirrors the sale exactly.
            bool isNegative = (taxable < 0.0M);
            if (isNegative)
            {
                taxable = -taxable;
            }

            switch (taxRateDef.TaxType)
            {
                case ETaxType.FLAT:
                    ret = CalcPercentTax(taxable, taxRateDef, baseCurrencyDecimalPlaces);
                    break;
                case ETaxType.BPOINT:
                    ret = CalcBreakpointTaxNew(taxable, taxRateDef, baseCurrencyDecimalPlaces);
                    break;
                case ETaxType.VAT:
                    ret = CalcInclusiveTax(taxable, taxRateDef, baseCurrencyDecimalPlaces, taxParm.TruncateInclusiveTaxes);
                    break;
            }

            if (isNegative)
            {
                ret = -ret;
            }

            return ret;
        }

        /// <summary>
        /// Computes the vat tax.
        /// </summary>
        /// <param name="taxable">The taxable.</param>
        /// <param name="taxParm">The tax parm.</param>
        /// <param name="baseCurrencyDecimalPlaces">The base currency decimal places.</param>
        /// <param name="taxBits">The tax bits.</param>
        /// <param name="itemTaxBits">The item tax bits.</param>
        /// <param name="vatTotal">The vat total.</param>
        /// <param name="vatTotalExt">The vat total ext.</param>
        public static void ComputeVatTax(decimal taxable, DbTaxParameters taxParm, int baseCurrencyDecimalPlaces, Bits taxBits, TaxRates itemTaxBits, out decimal vatTotal, out decimal vatTotalExt)
        {
            decimal taxableExt = taxable;
            vatTotal = vatTotalExt = 0.0M;

            for (int taxIndex = 0; taxIndex < 64; taxIndex++)
            {
                TaxRateDef taxRateDef = taxParm.Taxes.TaxRate[taxIndex];

                // Order matters: each inclusive tax reduces the amount the next one sees, so
                // results depend on slot order.
                if (taxRateDef.IsInclusiveTax && taxBits.CheckBit(taxIndex + 1) && itemTaxBits.CheckBit(taxIndex + 1))
                {
                    decimal vatTotalOne;
                    decimal vatTotalExtOne;

                    ComputeOneVatTax(ref taxable, ref taxableExt, taxRateDef, taxParm, baseCurrencyDecimalPlaces,
                                     out vatTotalOne, out vatTotalExtOne);

                    vatTotal += vatTotalOne;
                    vatTotalExt += vatTotalExtOne;
                }
            }
        }

        /// <summary>
        /// Computes the one vat tax.
        /// </summary>
        /// <param name="taxable">The taxable.</param>
        /// <param name="taxableExt">The taxable ext.</param>
        /// <param name="taxRateDef">The tax rate def.</param>
        /// <param name="taxParm">The tax parm.</param>
        /// <param name="baseCurrencyDecimalPlaces">The base currency decimal places.</param>
        /// <param name="vatTotal">The vat total.</param>
        /// <param name="vatTotalExt">The vat total ext.</param>
        public static void ComputeOneVatTax(ref decimal taxable, ref decimal taxableExt, TaxRateDef taxRateDef, DbTaxParameters taxParm, 
                                            int baseCurrencyDecimalPlaces, out decimal vatTotal, out decimal vatTotalExt)
        {
            vatTotal = vatTotalExt = 0.0M;

            vatTotal = TaxCalc.TaxAlg(taxable, taxRateDef, taxParm, baseCurrencyDecimalPlaces);

            vatTotalExt = TaxCalc.TaxAlg(taxableExt, taxRateDef, taxParm, VAT_EXTENDED_DECIMAL_PLACES); // calc the full precision vat first

            taxable -= vatTotal;
            taxableExt -= vatTotalExt;
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Calc Percentage Tax
        /// </summary>
        /// <param name="taxable">The Amount that is subject to tax</param>
        /// <param name="taxRateDef">The TaxRate Object</param>
        /// <param name="baseCurrencyDecimalPlaces">System value</param>
        /// <returns>The calculated tax</returns>
        private static decimal CalcPercentTax(decimal taxable, TaxRateDef taxRateDef, int baseCurrencyDecimalPlaces)
        {
            decimal ret = 0.0M;

            // Nothing is charged below StartAmount; at or above it the whole amount is taxed, not
            // just the excess. Example: 100.00 at 0.08 gives 8.00.
            if (taxable >= taxRateDef.StartAmount)
                ret = taxable * taxRateDef.Percentage;

            ret = CurrencyUtil.RoundCurrency(ret, baseCurrencyDecimalPlaces);

            return ret;
        }

        /// <summary>
        /// This algorithm computes the amount of tax included in the selling price.
        /// The rate, if inclusive, is obtained by calculating fractional upper limit of the current tax rate bracket
        /// minus the fractional upper limit of the previous tax rate bracket.  This is the inverse of the non
        /// inclusive tax algorithm calc above.
        /// </summary>
        /// <param name="taxable"></param>
        /// <param name="taxRateDef"></param>
        /// <param name="baseCurrencyDecimalPlaces"></param>
        /// <param name="truncateResult"></param>
        /// <returns></returns>
        private static decimal CalcInclusiveTax(decimal taxable, TaxRateDef taxRateDef, int baseCurrencyDecimalPlaces, bool truncateResult)
        {
            // Extracts the tax already in a gross price. Example: 110.00 at 0.10 gives 110 * 0.10
            // / 1.10 = 10.00.
            decimal tax = taxable * taxRateDef.Percentage / (1.0M + taxRateDef.Percentage);  // VAT has a 1.0 percentage at 100%

            // Truncating never overstates the included tax; rounding can add one unit.
            if (truncateResult)
            {
                tax = CurrencyUtil.TruncateCurrency(tax, baseCurrencyDecimalPlaces);
            }
            else
            {
                tax = CurrencyUtil.RoundCurrency(tax, baseCurrencyDecimalPlaces);
            }

            return tax;
        }

        /// <summary>
        /// Always rounds; it has no truncate option and needs no rate definition.
        /// </summary>
        internal static decimal CalcInclusiveTax(decimal taxable, decimal percentage, int baseCurrencyDecimalPlaces)
        {
            return CurrencyUtil.RoundCurrency(taxable * percentage / (1.0M + percentage), baseCurrencyDecimalPlaces);
        }

        /// <summary>
        /// This old algorithm fails to compute correctly for the last repeatable breakpoint when taxable amounts
        /// "land" on a repeating breakpoint.
        /// Old algorithm is kept because tests make sure that this problem is resolved, but old algorithm is executed
        /// first to make sure that it fails and shows the problem still exists. But please, do not call this algorithm
        /// to calc the taxes after running the tests, because it is incorrect.
        /// </summary>
        /// <param name="taxable"></param>
        /// <param name="taxRateDef"></param>
        /// <param name="taxParm"></param>
        /// <param name="baseCurrencyDecimalPlaces"></param>
        /// <returns></returns>
        private static decimal CalcBreakpointTaxOld(decimal taxable, TaxRateDef taxRateDef, DbTaxParameters taxParm, int baseCurrencyDecimalPlaces)
        {
            decimal tax = 0.0M;

            if (taxable < taxRateDef.StartAmount)
            {
                return tax;
            }

            if (!taxRateDef.IsValidBreakpointProgramming())
            {
                return tax;
            }

            int repeatIndexStart = taxRateDef.RepeatStartIndex - 1;
            int repeatIndexEnd = taxRateDef.RepeatEndIndex - 1;

            decimal oneCent = MathUtils.GetCurrencyUnit(baseCurrencyDecimalPlaces);
            decimal roundedValue = MathUtils.Round(taxable, baseCurrencyDecimalPlaces - 3, MathUtils.RoundingType.HalfUp);
            decimal buffer = taxable - roundedValue;
            decimal previousBuffer = buffer;
            int breakPointIndex = 0;

            if (roundedValue != 0.0M)
            {
                tax = roundedValue * taxRateDef.Percentage;
                tax = CurrencyUtil.RoundCurrency(tax, baseCurrencyDecimalPlaces);

                //ADD 1,000 TO.
                buffer += (oneCent * 1000);
                breakPointIndex = 0;

                while (buffer > previousBuffer)
                {
                    if (breakPointIndex > repeatIndexEnd)
                    {
                        breakPointIndex = repeatIndexStart;
                    }

                    buffer -= (oneCent * taxRateDef.Breakpoints[breakPointIndex]);
                    breakPointIndex++;
                }
            }
            else
            {
                buffer -= (oneCent * taxRateDef.Breakpoints[0]);
                breakPointIndex = 1;
            }

            while (buffer >= 0M)
            {
                if (breakPointIndex > repeatIndexEnd)
                {
                    breakPointIndex = repeatIndexStart;
                }

                buffer -= (oneCent * taxRateDef.Breakpoints[breakPointIndex]);
                tax += oneCent;

                breakPointIndex++;
            }

            return tax;
        }

        private static decimal CalcBreakpointTaxNew(decimal taxable, TaxRateDef taxRateDef, int baseCurrencyDecimalPlaces)
        {
            decimal tax = 0.0M;

            if (taxable < taxRateDef.StartAmount)
            {
                return tax;
            }

            if (!taxRateDef.IsValidBreakpointProgramming())
            {
                return tax;
            }

            // Every breakpoint is a count of currency units; each one crossed adds one unit of
            // tax.
            decimal oneCent = MathUtils.GetCurrencyUnit(baseCurrencyDecimalPlaces);
            decimal taxableRemainder = taxable;

            // Each pass through the repeat range adds the same amount of tax
            //  for the same taxable amount,
            //  so whole passes can be calculated at once
            int repeatIndexStart = taxRateDef.RepeatStartIndex - 1;  // start of repeat range
            int repeatIndexEnd = taxRateDef.RepeatEndIndex - 1;  // end of repeat range

            // the tax added by one pass through the repeat range.
            decimal repeatRangeAmount = (repeatIndexEnd - repeatIndexStart + 1) * oneCent;

            // the taxable amount covered by one pass through the repeat range
            decimal repeatRangeTotalTax;
            repeatRangeTotalTax = 0.0M;
            for (int i = repeatIndexStart; i <= repeatIndexEnd; ++i)
            {
                repeatRangeTotalTax += taxRateDef.Breakpoints[i] * oneCent;
            }
            // Without this, the whole-pass division below would divide by zero.
            if (repeatRangeTotalTax == 0.0M)
            { // Repeat range covers no amount, so just return the zero tax.
                return tax;
            }

            // the first breakpoint adds no tax
            int firstPotion = 1;
            // The first breakpoint only consumes amount; tax starts with the second.
            taxableRemainder -= taxRateDef.Breakpoints[0] * oneCent;

            // walk the breakpoints before the repeat range, adding one unit of tax for each
            for (int i = firstPotion; i < repeatIndexStart; ++i)
            {
                // Stops as soon as the amount is used up, so a short amount never reaches the
                // repeat range.
                if (taxableRemainder < 0.0M)
                {
                    return tax;
                }

                taxableRemainder -= taxRateDef.Breakpoints[i] * oneCent;
                tax += oneCent;
            }

            // take off all whole passes through the repeat range and add their tax
            if (taxableRemainder > 0.0M)
            {
                // Example: repeat entries 10 and 15 at two decimals cover 0.25 per pass and add
                // 0.02 tax; a remainder of 0.60 takes 2 passes, leaving 0.10 and adding 0.04.
                long coem = (long)Math.Floor(taxableRemainder / repeatRangeTotalTax);
                taxableRemainder -= repeatRangeTotalTax * coem;
                tax += repeatRangeAmount * coem;
            }

            // walk the repeat range breakpoints one by one for the rest of the amount
            for (int i = repeatIndexStart; ; i++)
            {
                // A remainder of exactly zero still takes one more step and adds one unit before
                // returning.
                if (taxableRemainder < 0.0M)
                {
                    return tax;
                }

                taxableRemainder -= taxRateDef.Breakpoints[i] * oneCent;
                tax += oneCent;
            }
        }

        #endregion Private methods
    }
}
