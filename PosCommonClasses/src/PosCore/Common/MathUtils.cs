using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.PosCore.Common
{
    /// <summary>
    /// Contains various static mathematical calculations
    /// </summary>
    public class MathUtils
    {
        public enum RoundingType
        {
            HalfUp,
            Up,
            Down,
            ToEven,
            HalfDown
        };

        /// <summary>
        /// Index of 10^0 in Power10; add a decimal-place count to it to reach the matching power of
        /// ten.
        /// </summary>
        const int Power10Offset = 28;

        public enum ToIntResult
        {
            Success,
            NoString,
            BadFormat,
            TooLarge
        }

        /// <summary>
        /// Built once from the thread culture when the class is first used; SetLocaleId replaces it
        /// for every caller in the process.
        /// </summary>
        public static NumberFormatInfo NumFormatInfo = new CultureInfo(CultureInfo.CurrentCulture.Name).NumberFormat;

        /// <summary>
        /// Index i holds 10^(i-28), so Power10[Power10Offset + n] is 10^n for n from -28 to 28; an
        /// index outside 0..56 throws IndexOutOfRangeException.
        /// </summary>
        private static decimal[] Power10 = new decimal[] { 
                                                            new decimal(1,0,0,false, 28),
                                                            new decimal(1,0,0,false, 27),
                                                            new decimal(1,0,0,false, 26),
                                                            new decimal(1,0,0,false, 25),
                                                            new decimal(1,0,0,false, 24),
                                                            new decimal(1,0,0,false, 23),
                                                            new decimal(1,0,0,false, 22),
                                                            new decimal(1,0,0,false, 21),
                                                            new decimal(1,0,0,false, 20),
                                                            new decimal(1,0,0,false, 19),
                                                            new decimal(1,0,0,false, 18),
                                                            new decimal(1,0,0,false, 17),
                                                            new decimal(1,0,0,false, 16),
                                                            new decimal(1,0,0,false, 15),
                                                            new decimal(1,0,0,false, 14),
                                                            new decimal(1,0,0,false, 13),
                                                            new decimal(1,0,0,false, 12),
                                                            new decimal(1,0,0,false, 11),
                                                            new decimal(1,0,0,false, 10),
                                                            new decimal(1,0,0,false, 9),
                                                            new decimal(1,0,0,false, 8),
                                                            new decimal(1,0,0,false, 7),
                                                            new decimal(1,0,0,false, 6),
                                                            new decimal(1,0,0,false, 5),
                                                            new decimal(1,0,0,false, 4),
                                                            new decimal(1,0,0,false, 3),
                                                            new decimal(1,0,0,false, 2),
                                                            new decimal(1,0,0,false, 1),

                                                            decimal.One,

                                                            new decimal(10),
                                                            new decimal(100),
                                                            new decimal(1000),
                                                            new decimal(10000),
                                                            new decimal(100000),
                                                            new decimal(1000000),
                                                            new decimal(10000000),
                                                            new decimal(100000000),
                                                            new decimal(1000000000),
                                                            new decimal(10000000000),
                                                            new decimal(100000000000),
                                                            new decimal(1000000000000),
                                                            new decimal(10000000000000),
                                                            new decimal(100000000000000),
                                                            new decimal(1000000000000000),
                                                            new decimal(10000000000000000),
                                                            new decimal(100000000000000000),
                                                            new decimal(1000000000000000000),
                                                            new decimal(10000000000000000000),
                                                            100000000000000000000m,
                                                            1000000000000000000000m,
                                                            10000000000000000000000m,
                                                            100000000000000000000000m,
                                                            1000000000000000000000000m,
                                                            10000000000000000000000000m,
                                                            100000000000000000000000000m,
                                                            1000000000000000000000000000m,
                                                            10000000000000000000000000000m };
        /// <summary>
        /// Sets formatting info to use when interpreting incoming strings.
        /// </summary>
        /// <param name="numFmtInfo">The new format info to use.</param>
        public static void SetLocaleId(NumberFormatInfo numFmtInfo)
        {
            NumFormatInfo = numFmtInfo;
        }

        /// <summary>
        /// NoString for null, empty or blank input; value is left at 0 on every failure.
        /// </summary>
        public static ToIntResult StringToInt32(string s, out int value)
        {
            value = 0;

            if (StringUtils.IsBlank(s))
            {
                return ToIntResult.NoString;
            }

            try
            {
                value = Int32.Parse(s, NumFormatInfo);
            }
            catch (FormatException)
            {
                return ToIntResult.BadFormat;
            }
            catch
            {
                return ToIntResult.TooLarge;
            }

            return ToIntResult.Success;
        }


        /// <summary>
        /// Converts a string to a 32-bit integer using the specified number format info.
        /// </summary>
        public static ToIntResult StringToInt32(string s, out int value, NumberFormatInfo numFmtInfo)
        {
            value = 0;

            if (StringUtils.IsBlank(s))
            {
                return ToIntResult.NoString;
            }

            try
            {
                value = Int32.Parse(s, numFmtInfo);
            }
            catch (FormatException)
            {
                return ToIntResult.BadFormat;
            }
            catch
            {
                return ToIntResult.TooLarge;
            }

            return ToIntResult.Success;
        }

        
        /// <summary>
        /// NumberStyles.Integer allows leading and trailing white space and a leading sign, but no
        /// thousands separators or decimal point.
        /// </summary>
        public static ToIntResult StringToInt64(string s, out long value, NumberFormatInfo numFmtInfo)
        {
            value = 0L;

            if (StringUtils.IsBlank(s))
            {
                return ToIntResult.NoString;
            }

            try
            {
                value = Int64.Parse(s, NumberStyles.Integer, numFmtInfo);
            }
            catch (FormatException)
            {
                return ToIntResult.BadFormat;
            }
            catch
            {
                return ToIntResult.TooLarge;
            }

            return ToIntResult.Success;
        }





        public static ToIntResult StringToInt64(string s, out long value)
        {
            value = 0L;

            if (StringUtils.IsBlank(s))
            {
                return ToIntResult.NoString;
            }

            try
            {
                value = Int64.Parse(s, NumberStyles.Integer, NumFormatInfo);
            }
            catch (FormatException)
            {
                return ToIntResult.BadFormat;
            }
            catch
            {
                return ToIntResult.TooLarge;
            }

            return ToIntResult.Success;
        }
        /// <summary>
        /// Compares the absolute value of the first argument with the absolute value of the second
        /// </summary>
        /// <param name="d1">first object to be compared</param>
        /// <param name="d2">second object to be compared</param>
        /// <returns>0 if the absolute values are equal</returns>
        /// <returns>1 if the absolute value of d1 is greater than that of d2</returns>
        /// <returns>-1 if the absolute value of d1 is lesser than that of d2</returns>
        public static int AbsCompare(decimal d1, decimal d2)
        {
            decimal d1Abs = Math.Abs(d1);
            decimal d2Abs = Math.Abs(d2);
            if (d1Abs > d2Abs)
            {
                return 1;
            }
            else if (d1Abs == d2Abs)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Zero counts as positive, so the sign helpers never return 0; GetSameSignAs(5, 0) is 5.
        /// </summary>
        public static int Sign(decimal d)
        {
            if (d < 0)
            {
                return -1;
            }
            return 1;
        }

        public static decimal GetSameSignAs(decimal d1, decimal d2)
        {
            return Math.Abs(d1) * Sign(d2);
        }

        public static decimal GetOppositeSignAs(decimal d1, decimal d2)
        {
            // With d2 zero the result is -|d1|, because Sign(0) is 1.
            return Math.Abs(d1) * Sign(d2) * -1;
        }

        public static void SetSign(ref decimal amount, int sign)
        {
            amount = Math.Abs(amount) * sign;
        }

        /// <summary>
        /// Converts a string into a decimal
        /// </summary>
        /// <param name="s">The string to convert</param>
        /// <param name="value">The out value, populated only if conversion succeeds</param>
        /// <returns>A ToIntResult value</returns>
        public static ToIntResult StringToDecimal(string s, out decimal value)
        {
            value = 0;

            if (StringUtils.IsBlank(s))
            {
                return ToIntResult.NoString;
            }

            try
            {
                value = Decimal.Parse(s, NumFormatInfo);
            }
            catch (FormatException)
            {
                return ToIntResult.BadFormat;
            }
            catch
            {
                return ToIntResult.TooLarge;
            }

            return ToIntResult.Success;
        }
        

        /// <summary>
        /// Converts a string into a decimal using the specified number format
        /// </summary>
        /// <param name="s">The string to convert</param>
        /// <param name="value">The out value, populated only if conversion succeeds</param>
        /// <param name="numFmtInfo">The format info to use in the conversion.</param>
        /// <returns>A ToIntResult value</returns>
        public static ToIntResult StringToDecimal(string s, out decimal value, NumberFormatInfo numFmtInfo)
        {
            value = 0;

            if (StringUtils.IsBlank(s))
            {
                return ToIntResult.NoString;
            }

            try
            {
                value = Decimal.Parse(s, numFmtInfo);
            }
            catch (FormatException)
            {
                return ToIntResult.BadFormat;
            }
            catch
            {
                return ToIntResult.TooLarge;
            }

            return ToIntResult.Success;
        }

        /// <summary>
        /// Converts a string into a decimal, utilizing the specified number format and a decimal place for currency.
        /// </summary>
        /// <param name="s">The string to convert</param>
        /// <param name="d">The decimal value, populated only if conversion succeeds</param>
        /// <param name="decimalPlaces">The decimal places to place the decimal for a currency amount.</param>
        /// <param name="numFmtInfo">The format info to use in the conversion.</param>
        /// <returns>A ToIntResult value</returns>
        public static ToIntResult StringToCurrency(string s, out decimal d, Int32 decimalPlaces, NumberFormatInfo numFmtInfo)
        {
            ToIntResult tiResult = StringToDecimal(s, out d, numFmtInfo);

            if (tiResult != ToIntResult.Success)
            {
                return tiResult;
            }

            // no decimal separator entered, so place the implied decimal point.
            if (s.IndexOf('.') == -1 && s.IndexOf(',') == -1 && decimalPlaces != 0)
            {
                // With no '.' or ',' typed, the digits are read as minor units: "1234" with 2
                // places becomes 12.34. A negative decimalPlaces multiplies instead, since Power10
                // holds 10^-n there.
                d = d / Power10[Power10Offset + decimalPlaces];
            }

            try
            {
                // Any exception from rounding is swallowed, leaving d as parsed and scaled, and
                // the result is still Success.
                d = CurrencyUtil.RoundCurrency(d, decimalPlaces);
            }
            catch
            {
                // oh well, just ignore error.
            }

            return tiResult;
        }

        /// <summary>
        /// Converts a string into a decimal, utilizing the site's curreny placement information.
        /// </summary>
        /// <param name="s">The string to convert</param>
        /// <param name="d">The decimal value, populated only if conversion succeeds</param>
        /// <param name="decimalPlaces">The decimal places to place the decimal for a currency amount.</param>
        /// <returns>A ToIntResult value</returns>
        public static ToIntResult StringToCurrency(string s, out decimal d, Int32 decimalPlaces)
        {
            ToIntResult tiResult = StringToDecimal(s, out d, NumFormatInfo);
            
            if (tiResult != ToIntResult.Success)
            {
                return tiResult;
            }

            // no decimal separator entered, so place the implied decimal point.
            if (s.IndexOf('.') == -1 && s.IndexOf(',') == -1 && decimalPlaces != 0)
            {
                d = d / Power10[Power10Offset + decimalPlaces];
            }

            try
            {
                // A failure here is ignored and d keeps its unrounded value.
                d = CurrencyUtil.RoundCurrency(d, decimalPlaces);
            }
            catch
            {
                // oh well, just ignore error.
            }

            return tiResult;
        }

        /// <summary>
        /// Converts a currency value to a string, formatted for the specified number of 
        /// decimal places, using the specified formatting.
        /// </summary>
        /// <param name="data">The currency value.</param>
        /// <param name="decimalPlaces">The decimal places to place the decimal for a currency amount.</param>
        /// <param name="numFmtInfo">The format info to use in the conversion.</param>
        /// <returns>A string of the formatted value.</returns>
        public static string CurrencyToString(decimal data, Int32 decimalPlaces, NumberFormatInfo numFmtInfo)
        {
            return data.ToString(CurrencyFormatString(decimalPlaces), numFmtInfo);
        }
        
        private static string ThousandsCurrencyFormatString(Int32 decimalPlaces)
        {
            switch (decimalPlaces)
            {
                case 0:
                    return "N0";
                case 1:
                    return "N1";
                case 2:
                    return "N2";
                case 3:
                    return "N3";
                default:
                    // A negative count is made positive, so -2 formats like 2.
                    return String.Format("N{0}", Math.Abs(decimalPlaces).ToString());
            }
        }
        
        private static string CurrencyFormatString(Int32 decimalPlaces)
        {
            switch (decimalPlaces)
            {
                case 0:
                    return "F0";
                case 1:
                    return "F1";
                case 2:
                    return "F2";
                case 3:
                    return "F3";
                default:
                    // Negative counts are made positive, so "F-2" is never produced.
                    return String.Format("F{0}", Math.Abs(decimalPlaces).ToString());
            }
        }

        /// <summary>
        /// Converts a currency value to a string, formatted for the specified number of 
        /// decimal places, using the specified formatting.
        /// </summary>
        /// <param name="data">The currency value.</param>
        /// <param name="decimalPlaces">The decimal places to place the decimal for a currency amount.</param>
        /// <param name="useThousands">Whether or not the thousand separator should be used.</param>
        /// <param name="numFmtInfo">The format info to use in the conversion.</param>
        /// <returns>A string of the formatted value.</returns>
        public static string CurrencyToString(decimal data, Int32 decimalPlaces, bool useThousands, NumberFormatInfo numFmtInfo)
        {
            if (useThousands)
            {
                return data.ToString(ThousandsCurrencyFormatString(decimalPlaces), numFmtInfo);
            }
            else
            {
                return data.ToString(CurrencyFormatString(decimalPlaces), numFmtInfo);
            }
        }

        public static string PercentageOrWeightToString(decimal data, NumberFormatInfo numFmtInfo)
        {
            return CurrencyToString(data, 2, numFmtInfo);
        }

        public static string PercentageToString(decimal data, NumberFormatInfo numFmtInfo)
        {
            // data is a fraction: 0.125 prints as "12.50%".
            return CurrencyToString(100 * data, 2, numFmtInfo) + "%";
        }

        /// <summary>
        /// Smallest currency step for the place count: 2 gives 0.01, 0 gives 1, -1 gives 10.
        /// </summary>
        public static decimal GetCurrencyUnit(int decimalPlaces)
        {
            return Power10[Power10Offset - decimalPlaces];
        }

        /// <summary>
        /// returns num rounded to place using the 'roundingType' that you provide
        /// </summary>
        /// <param name="d">num that needs to be rounded</param>
        /// <param name="place">number of decimal places that d needs to be rounded to</param>
        /// <param name="type">rounding type to be used</param>
        /// <returns>d rounded </returns>
        public static decimal Round(decimal d, int place, RoundingType type)
        {
            switch (type)
            {
                case RoundingType.HalfUp:
                    // Rounding is applied to the magnitude and the sign restored, so halves move
                    // away from zero: 2.345 to 2 places gives 2.35, -2.345 gives -2.35.
                    return RoundHalfUpOrDown(d, place, 0.5m);
                case RoundingType.HalfDown:
                    // Adding 0.499 before truncating means an exact half rounds toward zero, but
                    // any extra digit of 0.001 or more at the next scaled place rounds away: 2.345
                    // gives 2.34, 2.3451 gives 2.35.
                    return RoundHalfUpOrDown(d, place, 0.499m);
                case RoundingType.Up:
                    return RoundUp(d, place);
                case RoundingType.Down:
                    // Truncates the magnitude, so both signs move toward zero: -1.239 to 2 places
                    // gives -1.23.
                    return Truncate(d, place);
                case RoundingType.ToEven:
                    // Math.Round on decimal rounds halves to the nearest even digit: 2.345 gives
                    // 2.34, 2.355 gives 2.36.
                    return Math.Round(d, place);
                default:
                    throw new ArgumentException(String.Format("Invalid RoundingType {0}", type));
            }
        }

        /// <summary>
        /// Round the given decimal to the given decimal place, using a roundingType of RoundDown. If d is negative then it rounds away from zero.
        /// </summary>
        public static decimal Truncate(decimal d, int place)
        {
            int sign = Sign(d);
            // The scaled product can exceed decimal range for large d and large place, which
            // throws OverflowException.
            return Math.Truncate(d * sign * Power10[place + Power10Offset]) / Power10[place + Power10Offset] * sign;
        }

        /// <summary>
        /// Round the given decimal to the given decimal place, using a roundingType of RoundUp. If d is negative, then it rounds toward zero. 
        /// </summary>
        public static decimal RoundUp(decimal d, int place)
        {
            int sign = Sign(d);
            // Applied to the magnitude, so 1.231 gives 1.24 and -1.231 gives -1.24.
            return CF.Ceiling(d * sign * Power10[place + Power10Offset]) / Power10[place + Power10Offset] * sign;
        }

        /// <summary>
        /// Round the given decimal to the given decimal place, using a roundingType of RoundHalfUp
        /// </summary>
        public static decimal RoundHalfUp(decimal d, int place)
        {
            return RoundHalfUpOrDown(d, place, 0.5m);
        }

        /// <summary>
        /// Round the given decimal to the given decimal place, using a roundingType of RoundHalfDown
        /// </summary>
        public static decimal RoundHalfDown(decimal d, int place)
        {
            return RoundHalfUpOrDown(d, place, 0.499m);
        }

        private static decimal RoundHalfUpOrDown(decimal d, int place, decimal upDownAmount)
        {
            int sign = Sign(d);
            // place may be negative: place -1 rounds to tens, since Power10 at offset -1 is 0.1.
            return Math.Truncate(d * sign * Power10[place + Power10Offset] + upDownAmount) / Power10[place + Power10Offset] * sign;
        }

        /// <summary>
        /// Round the given decimal to the nearest number that ends in 0 or 5 at the specified decimal place. (e.g. RoundNearest5(0.19m, -1) = 0.20m
        /// RoundNearest5(0.16m, -1) = 0.15m.
        /// </summary>
        public static decimal RoundNearest5(decimal d, int place, RoundingType roundingType = RoundingType.HalfUp)
        {
            // Doubling and rounding one place coarser gives steps of half that unit: 0.19 to place
            // -1 doubles to 0.38, rounds to 0.4 at place 0, and halves to 0.2.
            return Round(d * 2, place - 1, roundingType) / 2;
        }

        /// <summary>
        /// Detects if numberString is a full barcode (UPC, EAN, ISBN, maybe others)
        /// by looking at the length of the bar code and whether or not the checkdigit
        /// validates.
        /// </summary>
        /// <param name="barcodeStringIn">Barcode we are check on.</param>
        /// <param name="adjustedBarcodeString">Barcode with the module value attached, useful for 
        /// identifying barcodes that can only be expressed with one module. It is the caller's 
        /// resposibilty to call this method initialized with a valid barcode.</param>
        /// <param name="eanAllowed">Whether or not the check digit checks for 8 and 13 digit barcodes</param>
        /// <param name="zeroAllowed">Whether or not a string of all zeros should pass the check digit test</param>
        /// <param name="checkCheckDigit">Whether or not to check the check digit</param>
        /// <param name="DoEToAExpansion">Whether or not to do the E-A UPC expansion</param>
        /// <param name="MaxBarcodeDigits">Maximum length of barcodes read</param>
        /// <returns>True if it validates</returns>
        public static bool ValidateBarcodeEntry(string barcodeStringIn, out string adjustedBarcodeString,
            bool eanAllowed, bool zeroAllowed,
            bool checkCheckDigit, bool DoEToAExpansion, long MaxBarcodeDigits)
        {
            adjustedBarcodeString = barcodeStringIn;

            // Length is checked before any digit test, so non-digit characters are only rejected
            // later by the checksum.
            if (barcodeStringIn.Length == 0 || barcodeStringIn.Length > MaxBarcodeDigits)
            {
                return false;
            }

            // With check digits off, any length from 1 to MaxBarcodeDigits passes and
            // adjustedBarcodeString is the input unchanged.
            if (!checkCheckDigit)
            {
                return true;
            }

            if (zeroAllowed)
            {
                // test for 0000000000; allow them to be thrown into menu level.
                bool digitPresent = false;
                foreach (char digit in barcodeStringIn)
                {
                    if (digit != '0')
                    {
                        digitPresent = true;
                        break;
                    }
                }
                if (!digitPresent)
                {
                    // All-zero input of any allowed length passes here before length or check
                    // digit is looked at.
                    return true;
                }
            }

            switch (barcodeStringIn.Length)
            {
                case 7:
                case 6:
                    // 7-digit barcodes starting with 0 are like 6-digit barcodes with
                    // no check digit (allowEanChecksDigit, always).
                    if (barcodeStringIn.Length == 7 && barcodeStringIn[0] != '0')
                    {
                        return false;
                    }
                    string upcaString;
                    // The E-to-A expansion here runs only for the check; UpcValidate expands a
                    // short code itself, so the adjusted output stays in UPC-E form.
                    if (DoEToAExpansion)
                    {
                        // do the E-A conversion and check the check digit
                        if (!UpceToUpca(barcodeStringIn, out upcaString))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        upcaString = barcodeStringIn;
                    }
                    return UpcValidate(upcaString, out adjustedBarcodeString);
                case 8:
                    // do the standard UPC check; if it fails, do the ean check
                    if (UpcValidate(barcodeStringIn, out adjustedBarcodeString))
                    {
                        // do the E-A conversion (maybe)
                        if (DoEToAExpansion && !UpceToUpca(barcodeStringIn, out adjustedBarcodeString))
                        {
                            return false;
                        }
                        return true;
                    }
                    else if (!eanAllowed)
                    {
                        return false;
                    }

                    // Reached when the 8 digits fail as UPC-E; adjustedBarcodeString is set back
                    // to the input.
                    adjustedBarcodeString = barcodeStringIn;
                    return EanValidate(barcodeStringIn);

                case 10:
                case 11:
                case 12:
                    // Lengths 10 and 11 get a check digit appended (and 10 a leading 0); length 12
                    // must already carry a valid one.
                    return UpcValidate(barcodeStringIn, out adjustedBarcodeString);
                case 13:
                    // this is allowed for 13 digits
                    if (!eanAllowed)
                    {
                        return false;
                    }

                    // adjustedBarcodeString stays equal to the input for 13 digits.
                    return EanValidate(barcodeStringIn);

                default:
                    // Length 9 and anything above 13 never validate.
                    return false;
            }
        }

        /// <summary>
        /// Convert UPC-E to UPC-A
        /// </summary>
        private static bool UpceToUpca(string upce, out string upca)
        {
            // Input is not checked for digits; non-digit characters are copied through and
            // rejected later by the checksum.
            upca = String.Empty;

            int upceLength = upce.Length;
            if (upceLength < 6 || upceLength > 8)
            {
                return false;
            }

            // entire output string will be set in code below
            StringBuilder upcaSB = new StringBuilder("000000000000");

            int upcaIndex = 0;
            int upceRepeatForPadding = 0;
            if (upceLength >= 7)
            {
                // 7-digit barcodes must start with 0.
                // In the case of 8-digit barcodes, this is lost because the 8th
                // digit is the module.
                if (upce[0] != '0')
                {
                    return false;
                }

                upcaSB[upcaIndex++] = upce[upceRepeatForPadding++];
            }
            else
            {
                // A 6-digit code has no number-system digit, so position 0 keeps its '0'.
                upcaIndex++;
            }

            upcaSB[upcaIndex++] = upce[upceRepeatForPadding++];
            upcaSB[upcaIndex++] = upce[upceRepeatForPadding++];
            // The last of the six data digits picks the layout: 0-2, 3 and 4 place manufacturer
            // and item digits differently, 5-9 keep the first five digits in front.
            switch (upce[upceRepeatForPadding + 3])
            {
                case '0':
                case '1':
                case '2':
                    upcaSB[upcaIndex] = upce[upceRepeatForPadding + 3];
                    upcaSB[upcaIndex + 5] = upce[upceRepeatForPadding];
                    upcaSB[upcaIndex + 6] = upce[upceRepeatForPadding + 1];
                    upcaSB[upcaIndex + 7] = upce[upceRepeatForPadding + 2];
                    break;
                case '3':
                    upcaSB[upcaIndex] = upce[upceRepeatForPadding];
                    upcaSB[upcaIndex + 6] = upce[upceRepeatForPadding + 1];
                    upcaSB[upcaIndex + 7] = upce[upceRepeatForPadding + 2];
                    break;
                case '4':
                    upcaSB[upcaIndex] = upce[upceRepeatForPadding];
                    upcaSB[upcaIndex + 1] = upce[upceRepeatForPadding + 1];
                    upcaSB[upcaIndex + 7] = upce[upceRepeatForPadding + 2];
                    break;
                default:
                    // the assignments overlap in the 2-5 index range, so just copy the values that don't change.
                    upcaSB[upcaIndex] = upce[upceRepeatForPadding];
                    upcaSB[upcaIndex + 1] = upce[upceRepeatForPadding + 1];
                    upcaSB[upcaIndex + 2] = upce[upceRepeatForPadding + 2];
                    upcaSB[upcaIndex + 7] = upce[upceRepeatForPadding + 3];
                    break;
            }

            if (upceLength == 8)
            {
                // In an 8-digit code the final digit is carried over as the check digit, making 12
                // characters; 6- and 7-digit codes give 11.
                upcaSB[upcaIndex + 8] = upce[7];
                upcaSB.Length = upcaIndex + 9;
            }
            else
            {
                upcaSB.Length = upcaIndex + 8;
            }

            upca = upcaSB.ToString();
            return true;
        }

        /// <summary>
        /// Decides whether to call the UpceValidate or the UpcaValidate, depending on the length of the barcode.
        /// 
        /// len 11 and 12 are valid UPC-A barcodes, len 10 would be missing a leading 0, len 6 - 8 are
        /// valid UPC barcodes.
        /// </summary>
        private static bool UpcValidate(string barcode, out string adjusted)
        {
            const int minUpceLen = 9;

            // Lengths under 9 are treated as UPC-E, the rest as UPC-A.
            if (barcode.Length < minUpceLen)
            {
                return UpceValidate(barcode, out adjusted);

            }
            else
            {
                return UpcaValidate(barcode, out adjusted);
            }
        }

        /// <summary>
        /// Validate barcode as a UPC-E barcode, add a leading 0 and a check digit to it, and then write it to the 'adjusted' out variable.
        /// </summary>
        private static bool UpceValidate(string barcode, out string adjusted)
        {
            adjusted = null;
            int bcLen = barcode.Length;
            const int minUpceLength = 6;
            const int maxUpceLength = 8;

            if (bcLen < minUpceLength || bcLen > maxUpceLength)
            {
                return false;
            }

            // UPC-E barcodes that are 7 or 8 digits long must start with 0. 8-digit barcodes represent the 7-digit barcodes with the module on the end.
            if (bcLen == maxUpceLength - 1 || bcLen == maxUpceLength)
            {
                if (barcode[0] != '0')
                {
                    return false;
                }
            }

            string upca;
            if (!UpceToUpca(barcode, out upca))
            {
                return false;
            }

            string adjustedUpca;
            if (!UpcaValidate(upca, out adjustedUpca))
            {
                return false;
            }

            // add a leading 0 to the adjusted upc-a
            if (bcLen == minUpceLength)
            {
                // Prefixes the number-system '0' from the expansion and appends its computed check
                // digit: 6 digits become 8.
                adjusted = adjustedUpca[0] + barcode + adjustedUpca[11];
            }
            else if (bcLen == maxUpceLength - 1)
            {
                // A 7-digit code already begins with '0', so only the check digit is added.
                adjusted = barcode + adjustedUpca[11];
            }
            else
            {
                // all else...
                adjusted = barcode;
            }
            return true;
        }

        /// <summary>
        /// Validate barcode as a UPC-A barcode by checking the length, and appending a leading 0 and a check digit if necessary.
        /// </summary>
        private static bool UpcaValidate(string barcode, out string adjusted)
        {
            const int barcodeLengthUpcA = 12;
            const int barcodeLengthMinUpcA = 10;

            adjusted = null;
            int bcLen = barcode.Length;
            if (bcLen < barcodeLengthMinUpcA || bcLen > barcodeLengthUpcA)
            {
                return false;
            }

            if (bcLen == barcodeLengthUpcA)
            {
                // 12-digit barcodes and check digit are UPC-A, just check the CheckDigit
                if (!ModuloAccountChecksum(barcode, "313131313131", 10, false))
                {
                    return false;
                }
                else
                {
                    adjusted = barcode;
                    return true;
                }
            }

            if (bcLen == barcodeLengthMinUpcA)
            {
                // 10 digit barcodes are missing the leading 0
                adjusted = "0" + barcode;
            }
            if (bcLen == barcodeLengthUpcA - 1)
            {
                // 11-digit barcodes need the checkDigit
                adjusted = barcode;
            }
            int remainder;
            // Weights are right-aligned to the digits, and the remainder of the weighted sum gives
            // the missing check digit.
            ModuloAccountChecksum(adjusted, "31313131313", 10, false, out remainder);
            // -1 only comes from a non-digit character or a zero modulo.
            if (remainder == -1)
            {
                return false;
            }

            if (remainder == 0)
            {
                adjusted = adjusted + "0";
            }
            else
            {
                // 0x3A is one past '9', so remainder r yields the digit 10 - r: remainder 3 gives
                // '7'.
                adjusted = adjusted + (char)(0x3A - remainder);
            }
            return true;

        }

        /// <summary>
        /// Validate barcode as an EAN or ISBN barcode, check also checks the EAN/ISBN checkdigit.
        /// </summary>
        private static bool EanValidate(string barcode)
        {
            int bclen = barcode.Length;

            if (bclen == 8)
            {
                return ModuloAccountChecksum(barcode, "31313131", 10, false);
            }
            else if (bclen == 13)
            {
                return ModuloAccountChecksum(barcode, "1313131313131", 10, false);
            }
            return false;
        }

        /// <summary>
        /// Multiply numberString by weightString and see if modulo of the result
        /// is zero.
        /// </summary>
        /// <param name="numberString">String that we are calculating checkDigit for.</param>
        /// <param name="weightStringArg">A weight string to be multiplied with each 
        /// successive digit of the number string.</param>
        /// <param name="modulo">The modulus to divide valued result of multiplications 
        /// by used for calculating the check digit.</param>
        /// <param name="isPda">Indicates whether or not to use pda multiplication.</param>
        /// <returns>True if the generated check digit matches the last digit of numberString.</returns>
        public static bool ModuloAccountChecksum(string numberString, string weightStringArg, int modulo,
                bool isPda)
        {
            int remainder;
            return ModuloAccountChecksum(numberString, weightStringArg, modulo, isPda, out remainder);
        }

        /// <summary>
        /// Multiply numberString by weightString and see if modulo of the result
        /// is zero.
        /// </summary>
        /// <param name="numberString">String that we are calculating checkDigit for.</param>
        /// <param name="weightStringArg">A weight string to be multiplied with each 
        /// successive digit of the number string.</param>
        /// <param name="modulo">The modulus to divide valued result of multiplications 
        /// by used for calculating the check digit.</param>
        /// <param name="isPda">Indicates whether or not to use pda multiplication.</param>
        /// <param name="remainder">Where to put the resulting remainder. (Can be -1 
        /// if failure is cuased by non numeric characters.</param>
        /// <returns>True if the generated check digit matches the last digit of numberString.</returns>
        public static bool ModuloAccountChecksum(string numberString, string weightStringArg, int modulo,
                bool isPda, out int remainder)
        {
            remainder = -1;
            SafeByteArray inputNumber = new SafeByteArray();
            if (!inputNumber.FromString(numberString))
            {
                return false;
            }

            return ModuloAccountChecksum(inputNumber, weightStringArg, modulo, isPda, out remainder);
        }

        /// <summary>
        /// Multiply numberString by weightString and see if modulo of the result
        /// is zero.
        /// </summary>
        /// <param name="numberString">String that we are calculating checkDigit for.</param>
        /// <param name="weightStringArg">A weight string to be multiplied with each 
        /// successive digit of the number string.</param>
        /// <param name="modulo">The modulus to divide valued result of multiplications 
        /// by used for calculating the check digit.</param>
        /// <param name="isPda">Indicates whether or not to use pda multiplication.</param>
        /// <param name="remainder">Where to put the resulting remainder. (Can be -1 
        /// if failure is cuased by non numeric characters.</param>
        /// <returns>True if the generated check digit matches the last digit of numberString.</returns>
        public static bool ModuloAccountChecksum(SafeByteArray numberString, string weightStringArg, int modulo,
                bool isPda, out int remainder)
        {
            remainder = -1;
            if (modulo == 0)
            {
                return false;
            }
            if (weightStringArg.Length == 0)
            {
                return false;
            }

            // Build the weight string adding weightString repetitively until it
            // is at least as long as the numberstring.
            StringBuilder weightString = new StringBuilder(weightStringArg);
            // Repeating the pattern until it covers the number lets a short pattern serve any
            // length.
            while (weightString.Length < numberString.Length)
            {
                // Now that we KNOW that the weightString has a length > 0, it's
                // a lot safer to add
                weightString.Append(weightStringArg);
            }
            string weights = weightString.ToString();

            // Line up the end of the weight string with the end of the number string.
            int weightSubStringIndex = weights.Length - numberString.Length;

            // Add the products of the string digits and the weight digits together.
            int sum = 0;
            for (int i = 0; i < numberString.Length; i++, weightSubStringIndex++)
            {
                // If the character is not a digit, fail.
                char c = (char)numberString[i];
                char d;

                if (!char.IsDigit(c))
                {
                    return false;
                }

                d = weights[weightSubStringIndex];
                if (!char.IsDigit(d))
                {
                    return false;
                }

                int product = DigitValue(c) * DigitValue(d);
                // In PDA mode each product adds its digit sum, so 7 x 2 = 14 adds 1 + 4 = 5.
                if (isPda)
                {
                    // PDA check digit method!
                    sum += (product % 10) + (product / 10);
                }
                else
                {
                    sum += product;
                }
            }

            remainder = sum % modulo;
            if (remainder == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static int DigitValue(char c)
        {
            return c - '0';
        }

        /// <summary>
        /// This method will convert a decimal value to a Fraction
        /// </summary>
        public static bool DecimalToFraction(decimal value, out int Numerator, out int Denominator)
        {
            try
            {
                // Multiplies by ten until no fraction remains: 0.375 gives 375/1000, unreduced.
                Denominator = 1;
                while (Math.Floor(value) != value)
                {
                    Denominator *= 10;
                    value *= 10;
                }
                // Values outside int range overflow silently in an unchecked context, so the catch
                // is not a reliable guard for them.
                Numerator = (int)value;
                return true;
            }
            catch (System.Exception)
            {
                Numerator = 0;
                Denominator = 1;
                return false;
            }
        }

        /// <summary>
        /// Prorates the allocation of amount based on parts.  Rounds all allocations using roundingDecimalPlaces.
        /// </summary>
        /// <param name="amount">amount to allocate</param>
        /// <param name="parts">list of parts which will be prorated</param>
        /// <param name="allocation">empty list; populated with allocations based on prorate</param>
        public static void Prorate(decimal amount, List<decimal> parts, out List<decimal> allocation, int roundingDecimalPlaces)
        {
            allocation = new List<decimal>(parts.Count);

            // A single part gets the whole amount even if it is zero; an empty list gives an empty
            // allocation.
            if (parts.Count == 1)
            {
                allocation.Add(amount);
                return;
            }

            // Determine the total of all the parts, remembering the last part with a non-zero value.
            decimal totalOfAllParts = decimal.Zero;
            int partWithNonZeroValueNum = 0;
            for (int partCnt = 0; partCnt < parts.Count; partCnt++)
            {
                decimal part = parts[partCnt];
                totalOfAllParts += part;
                if (part != decimal.Zero)
                {
                    // The last non-zero part absorbs all rounding left over, so allocations always
                    // sum exactly to amount.
                    partWithNonZeroValueNum = partCnt;
                }
            }

            // Special case is that the total over all parts is zero.
            if (totalOfAllParts == decimal.Zero)
            {
                for (int partCnt = 0; partCnt < parts.Count; partCnt++)
                {
                    allocation.Add(decimal.Zero);
                }
                return;
            }

            decimal totalRemainingParts = totalOfAllParts;
            decimal remainingAmount = amount;

            for (int partCnt = 0; partCnt < parts.Count; partCnt++)
            {
                if (partCnt == partWithNonZeroValueNum)
                {
                    // Force the last part with non-zero value to have the exact same value.
                    allocation.Add(remainingAmount);
                }
                else if (totalRemainingParts == decimal.Zero)
                {
                    // To prevent divide by zero, we use totalOfAllParts (which cannot be zero as we have guarded before getting here).
                    decimal preRoundingAmount = amount * parts[partCnt] / totalOfAllParts;
                    allocation.Add(RoundHalfUp(preRoundingAmount, roundingDecimalPlaces));
                }
                else
                {
                    // Each part takes its share of what remains, so rounding errors are not
                    // compounded: 10.00 over 1,1,1 gives 3.33, 3.34, then 3.33 to the last part.
                    decimal preRoundingAmount = remainingAmount * parts[partCnt] / totalRemainingParts;
                    allocation.Add(RoundHalfUp(preRoundingAmount, roundingDecimalPlaces));
                }

                remainingAmount -= allocation[partCnt];
                totalRemainingParts -= parts[partCnt];
            }
        }
    }
}
