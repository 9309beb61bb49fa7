/*
 * Rounds decimal amounts to two places for display, using the rule currently chosen in the global
 * POS rounding setting.
 */
using System;

namespace MiveZo.Core
{
    public static class DecimalExtensions
    {
        public enum RoundMethod
        {
            UP = 0,
            MID_EVEN = 1,
            MID_ZERO = 2,
            DOWN = 3,
        };

        public static decimal AsCurrency(this decimal source)
        {
            switch(Utilities.GlobalSettings.PosRounding)
            {

                case RoundMethod.UP:
                    // Scales to cents before Ceiling so that rounding up happens at the second
                    // place: 1.231 becomes 123.1, then 124, then 1.24.
                    return Math.Ceiling(source * 100) / 100;
                case RoundMethod.MID_EVEN:
                    return Math.Round(source, 2, MidpointRounding.ToEven);
                case RoundMethod.MID_ZERO:
                    return Math.Round(source, 2, MidpointRounding.AwayFromZero);
                case RoundMethod.DOWN:
                    decimal rounded = source;
                    // When the third decimal is exactly 5 with nothing after it, as in 1.235 (1235
                    // % 10 = 5), subtracting 0.001 gives 1.234, which rounds to 1.23 instead of
                    // 1.24.
                    if ((rounded * 1000) % 10 == 5.0M)
                    {
                        rounded -= 0.001M;
                    }
                    return Math.Round(rounded, 2, MidpointRounding.AwayFromZero);
                default:
                    // Any other setting value returns the amount unrounded.
                    return source;
            }
        }
    }
}
