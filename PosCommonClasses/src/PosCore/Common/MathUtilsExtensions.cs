using System;
using System.Globalization;

namespace Elmetor.PosCore.Common
{
    /// <summary>
    /// The MathUtils currency helpers as extension methods on decimal.
    /// </summary>
    public static class MathUtilsExtensions
    {
        /// <summary>
        /// Rounds half away from zero to the currency's decimal places.
        /// </summary>
        public static decimal RoundCurrency(this decimal amount, Int32 decimalPlaces)
        {
            return CurrencyUtil.RoundCurrency(amount, decimalPlaces);
        }

        public static string CurrencyToString(this decimal data, Int32 decimalPlaces, NumberFormatInfo numFmtInfo)
        {
            return MathUtils.CurrencyToString(data, decimalPlaces, numFmtInfo);
        }

        /// <summary>
        /// data is a fraction: 0.125 prints as "12.50%".
        /// </summary>
        public static string PercentageToString(this decimal data, NumberFormatInfo numFmtInfo)
        {
            return MathUtils.PercentageToString(data, numFmtInfo);
        }
    }
}
