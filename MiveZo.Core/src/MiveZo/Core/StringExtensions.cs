/*
 * Formatting helpers that turn decimals into currency, percentage and quantity text, and that cut
 * or center strings; currency text follows AsCurrency and so the global rounding setting.
 */
using System;

namespace MiveZo.Core
{
    public static class StringExtensions
    {
        /// <summary>
        /// Returns string with max length set to 'maxLength' param. Appends '...' if string exceeds max length.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public static string WithMaxLength(this string value, int maxLength)
        {
            // Null or whitespace-only input is returned unchanged, so Length is never read on a
            // null.
            if (!string.IsNullOrWhiteSpace(value))
            {
                if (value.Length > maxLength)
                {
                    value = value.Substring(0, maxLength) + "...";
                }
            }
            return value;
        }

        public static string ToCurrencyString(this decimal source)
        {
            return source.AsCurrency().ToString("N2");
        }

        public static string ToPercentString(this decimal source)
        {
            decimal percent = source;

            // Values at or below 1 are taken as fractions: 0.25 gives "25.0%", while 25 stays
            // "25.0%".
            if (percent <= 1m)
            {
                percent = percent * 100m;
            }

            return percent.ToString("N1") + "%";
        }

        public static string ToQuantityString(this decimal source)
        {
            _ = Convert.ToString(source);
            // Whole numbers show no decimals (12 gives "12"), and others show three (1.5 gives
            // "1.500").
            if (source % 1 != 0)
            {
                return source.ToString("N3");
            }
            else
            {
                return source.ToString("N0");
            }
        }

        public static string PadBoth(this string source, int length, char padchar = ' ')
        {
            // Left padding gets half the extra space, rounded down: "ab" padded to 7 leaves 5
            // extra, PadLeft pads to 4 (2 chars) and PadRight adds the other 3.
            var padding = (length - source.Length) / 2 + source.Length;
            return source.PadLeft(padding, padchar).PadRight(length, padchar);
        }
    }
}
