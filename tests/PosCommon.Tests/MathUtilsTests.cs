/*
 * Tests decimal rounding by mode and place count, currency and percentage formatting, and barcode
 * check-digit validation for UPC-A, EAN-13 and EAN-8.
 */
using System;
using System.Globalization;
using Elmetor.PosCore.Common;
using Xunit;

namespace PosCommon.Tests
{
    public class MathUtilsTests
    {
        /// <summary>
        /// HalfUp moves ties away from zero. HalfDown moves ties toward zero, but rounds up once
        /// past half, as with 2.3451. Up goes away from zero, Down goes toward zero, ToEven goes to
        /// the even digit, and -1 places rounds to tens.
        /// </summary>
        [Theory]
        [InlineData("2.345", 2, MathUtils.RoundingType.HalfUp, "2.35")]
        [InlineData("-2.345", 2, MathUtils.RoundingType.HalfUp, "-2.35")]
        [InlineData("2.345", 2, MathUtils.RoundingType.HalfDown, "2.34")]
        [InlineData("2.3451", 2, MathUtils.RoundingType.HalfDown, "2.35")]
        [InlineData("1.231", 2, MathUtils.RoundingType.Up, "1.24")]
        [InlineData("-1.239", 2, MathUtils.RoundingType.Down, "-1.23")]
        [InlineData("2.345", 2, MathUtils.RoundingType.ToEven, "2.34")]
        [InlineData("14", -1, MathUtils.RoundingType.HalfUp, "10")]
        public void Round_applies_the_rounding_type(string value, int places, MathUtils.RoundingType type, string expected)
        {
            // Parsing with the invariant culture fixes the decimal point, and decimal equality
            // ignores trailing zeros.
            Assert.Equal(decimal.Parse(expected, CultureInfo.InvariantCulture),
                MathUtils.Round(decimal.Parse(value, CultureInfo.InvariantCulture), places, type));
        }

        [Fact]
        public void Round_rejects_an_unknown_rounding_type()
        {
            // A value outside the enum's members is refused.
            Assert.Throws<ArgumentException>(() => MathUtils.Round(1m, 2, (MathUtils.RoundingType)99));
        }

        [Fact]
        public void Currency_and_percentages_format_with_the_given_places()
        {
            // The extra true turns on group separators; the overload without it gives none.
            Assert.Equal("1,234.50", MathUtils.CurrencyToString(1234.5m, 2, true, NumberFormatInfo.InvariantInfo));
            Assert.Equal("1234.500", MathUtils.CurrencyToString(1234.5m, 3, NumberFormatInfo.InvariantInfo));
            Assert.Equal("12.50%", MathUtils.PercentageToString(0.125m, NumberFormatInfo.InvariantInfo));
            Assert.Equal(0.01m, MathUtils.GetCurrencyUnit(2));
        }

        /// <summary>
        /// For 03600029145 the check digit is 2: the odd positions 0+6+0+2+1+5=14, times 3, give
        /// 42; adding the even positions 3+0+0+9+4=16 gives 58, and 60-58=2.
        /// </summary>
        [Theory]
        [InlineData("036000291452", true, true, "036000291452")]   // UPC-A
        [InlineData("036000291453", true, false, null)]            // wrong check digit
        [InlineData("03600029145", true, true, "036000291452")]    // 11 digits: check digit appended
        [InlineData("4006381333931", true, true, "4006381333931")] // EAN-13
        [InlineData("4006381333931", false, false, null)]          // EAN not allowed
        [InlineData("4006381333932", true, false, null)]
        [InlineData("96385074", true, true, "96385074")]           // EAN-8
        [InlineData("123456789", true, false, null)]               // length 9 never validates
        public void Barcodes_validate_their_check_digit(string barcode, bool eanAllowed, bool valid, string adjusted)
        {
            string result;
            // Only eanAllowed varies here; the other flags stay fixed and the maximum length is
            // 13. The adjusted barcode is checked only when validation succeeds.
            Assert.Equal(valid, MathUtils.ValidateBarcodeEntry(barcode, out result, eanAllowed, false, true, false, 13));
            if (valid)
                Assert.Equal(adjusted, result);
        }

        [Fact]
        public void Barcode_longer_than_the_maximum_is_rejected()
        {
            string result;
            Assert.False(MathUtils.ValidateBarcodeEntry("036000291452", out result, true, false, true, false, 11));
        }
    }
}
