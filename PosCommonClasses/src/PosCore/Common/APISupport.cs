using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Common
{
    public class CurrencyUtil
    {

        /// <summary>
        /// Rounds a currency amount to the currency decimal places
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="baseCurrencyDecimalPlaces"></param>
        /// <returns></returns>
        public static decimal RoundCurrency(decimal amount, int baseCurrencyDecimalPlaces)
        {
            return MathUtils.Round(amount, baseCurrencyDecimalPlaces, MathUtils.RoundingType.HalfUp);
        }

        /// <summary>
        /// Truncates a currency amount to the currency decimal places
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="baseCurrencyDecimalPlaces"></param>
        /// <returns></returns>
        public static decimal TruncateCurrency(decimal amount, int baseCurrencyDecimalPlaces)
        {
            return MathUtils.Round(amount, baseCurrencyDecimalPlaces, MathUtils.RoundingType.Down);
        }

        /// <summary>
        ///  Rounds a currency amount to numbers ending in 0 or 5.
        /// </summary>
        /// <param name="amount">The amount to round</param>
        /// <param name="baseCurrencyDecimalPlaces">The number of decimal places of the currency code</param>
        /// <param name="roundSecondLeastSignificantDigit">If true this round to numbers ending in 1 or 6, cash rounding, 1s and 5s.
        ///        If false this rounds to numbers ending in 0 or 5 random </param>
        /// <param name="roundToZero">If true, will round to zero if second least digit and least significant digit are ones. 
        ///        e.g. 0.12 would round to 0.10</param>
        /// <param name="roundingType">See description of MathUtils.RoundNearest5 for details on the rounding type.</param>
        /// <returns></returns>
        public static decimal RoundCurrencyFiveOrTen(decimal amount, int baseCurrencyDecimalPlaces, bool roundSecondLeastSignificantDigit, bool roundToZero, MathUtils.RoundingType roundingType = MathUtils.RoundingType.HalfUp)
        {
            // temp is the decimal place the rounding acts on. For example, with 2 places temp is
            // 2, or 1 when the second least significant digit is rounded.
            int temp = baseCurrencyDecimalPlaces;

            //if we round the second least significant digit, then the amount will 
            //have to be divided by 10
            //usually second least significant digit is tenths position
            if (roundSecondLeastSignificantDigit)
            {
                temp--;
            }

            if (roundToZero)
            {
                // roundToZero rounds to one place fewer than temp. With 2 places and no
                // second-digit rounding this calls Round(amount, 1), so 0.12 becomes 0.10.
                return MathUtils.Round(amount, temp - 1, roundingType);
            }
            else
            {
                return MathUtils.RoundNearest5(amount, temp, roundingType);
            }
        }

        /// <summary>
        /// Convert according to the currency rate
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="baseCurrencyID"></param>
        /// <param name="foreignCurrencyID"></param>
        /// <param name="conversionCurrencyID"></param>
        /// <param name="conversionDestCurrencyID"></param>
        /// <param name="conversionRate"></param>
        /// <param name="fromBaseToForeign">
        /// true:  convert base currency amount to foreign currency
        /// false: convert foreign currency amount to base currency
        /// </param>
        /// <returns>converted amount</returns>
        public static decimal Convert(decimal amount, 
                                      int baseCurrencyID, int baseCurrencyScaleFactor,
                                      int foreignCurrencyID, int foreignCurrencyScaleFactor,
                                      int conversionCurrencyID, int conversionDestCurrencyID,
                                      decimal conversionRate,
                                      bool fromBaseToForeign)
        {
            // if has no currency id, return the same amount
            if ((baseCurrencyID <= 0) ||
                (foreignCurrencyID <= 0) ||
                (conversionCurrencyID <= 0))
            {
                return amount;
            }

            // Starts as the input amount. When neither currency pairing matches, the amount is
            // only rounded, not converted.
            decimal convertedAmount = amount;
            decimal sameCurrencyConvRate = 0m;

            // The rate is the number of conversionCurrency units per conversionDestCurrency unit.
            // With rate 1.25, 10.00 base becomes 8.00 foreign, and the reverse pairing multiplies
            // instead. A zero rate throws DivideByZeroException on the dividing branches.
            if ((baseCurrencyID == conversionCurrencyID) &&
                (foreignCurrencyID == conversionDestCurrencyID))
            {
                sameCurrencyConvRate = conversionRate;
                if (fromBaseToForeign)
                {
                    convertedAmount = amount / sameCurrencyConvRate;
                }
                else
                {
                    convertedAmount = amount * sameCurrencyConvRate;
                }
            }
            else if ((baseCurrencyID == conversionDestCurrencyID)&&
                     (foreignCurrencyID == conversionCurrencyID ))
            {
                sameCurrencyConvRate = conversionRate;
                if (fromBaseToForeign)
                {
                    convertedAmount = amount * sameCurrencyConvRate;
                }
                else
                {
                    convertedAmount = amount / sameCurrencyConvRate;
                }
            }

            // Rounds to the target currency, using its scale factor as the number of decimal
            // places.
            if (fromBaseToForeign)
            {
                convertedAmount = RoundCurrency(convertedAmount, foreignCurrencyScaleFactor);
            }
            else
            {
                convertedAmount = RoundCurrency(convertedAmount, baseCurrencyScaleFactor);
            }

            return convertedAmount;
        }

        /// <summary>
        /// Distributes an amount based on percentage that is passed in as "allocations".
        /// Distribution is performed in the fraction of the currency precision to miminize
        /// "rounding difference" with rounding of MidpointRounding.AwayFromZero. 
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="allocations">Percentage of all parts</param>
        /// <param name="baseCurrencyDecimalPlaces"></param>
        /// <returns>distributed amounts with percentage defined by the parameter "allocations"</returns>
        public static decimal[] DistributeAmount(decimal amount, List<decimal> allocations, int baseCurrencyDecimalPlaces)
        {
            // Allocations are weights relative to their sum and need not total 100. A zero sum
            // with at least one allocation throws DivideByZeroException.
            decimal totalAllocation = 0.0m;
            decimal[] allocationAmounts = new decimal[allocations.Count];

            for (int i = 0; i < allocations.Count; i++)
            {
                totalAllocation += allocations[i];
            }

            // In this function, distribution is performed in the fraction of the currency precision
            // to minimize "rounding difference" in absolute value with 
            // rounding of MidpointRounding.AwayFromZero.
            // Example:  5 / 3 = 1.666666666666667 -> rounding of .AwayFromZero is 1.67
            //           5 / 7 = 0.714285714285714 -> rounding of .AwayFromZero is 0.71
            int factor = (int)Math.Pow(10, baseCurrencyDecimalPlaces);
            amount *= factor;

            decimal check = amount;

            for (int i = 0; i < allocationAmounts.Length; i++)
            {
                // Floor keeps each share at or below its exact value, so the leftover in check is
                // never negative.
                allocationAmounts[i] = Math.Floor(amount * allocations[i] / totalAllocation);
                check -= allocationAmounts[i];
            }

            // Hands out the leftover smallest units one at a time from the first share onward. For
            // 5.00 over weights 1,1,1, each share starts at 166 and the leftover is 2, giving
            // 1.67, 1.67 and 1.66.
            for (int i = 0; i < check; i++)
            {
                allocationAmounts[i]++;
            }

            for (int i = 0; i < allocationAmounts.Length; i++)
            {
                // Converts back to currency units. When the amount has no digits beyond the
                // currency's places, the shares sum exactly to it.
                allocationAmounts[i] = allocationAmounts[i] / factor;
            }

            return allocationAmounts;
        }
    }

    /// <summary>
    /// Mutable two-value holder; both members can be reassigned after construction.
    /// </summary>
    public class Pair<FE, SE>
    {
        public Pair(FE f, SE s)
        {
            this.first = f;
            this.second = s;
        }

        public FE first { get; set; }
        public SE second { get; set; }
    }
}
