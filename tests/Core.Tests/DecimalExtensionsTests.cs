/*
 * Checks AsCurrency's rounding to cents under each RoundMethod. Each case sets the global
 * PosRounding and restores it in finally, which is why the class joins the Core state collection.
 */
using MiveZo.Core;
using Xunit;
using static MiveZo.Core.DecimalExtensions;

namespace MiveZo.Core.Tests
{
    [Collection("Core state")]
    public class DecimalExtensionsTests
    {
        /// <summary>
        /// Under DOWN an exact half goes down, so 1.245 gives 1.24, while 1.2451 is past the half
        /// and gives 1.25.
        /// </summary>
        [Theory]
        [InlineData(RoundMethod.UP, "1.231", "1.24")]
        [InlineData(RoundMethod.MID_EVEN, "1.245", "1.24")]
        [InlineData(RoundMethod.MID_ZERO, "1.245", "1.25")]
        [InlineData(RoundMethod.DOWN, "1.245", "1.24")]
        [InlineData(RoundMethod.DOWN, "1.2451", "1.25")]
        public void AsCurrency_rounds_to_cents_by_the_venue_method(RoundMethod method, string amount, string expected)
        {
            var saved = Utilities.GlobalSettings.PosRounding;
            Utilities.GlobalSettings.PosRounding = method;
            try
            {
                Assert.Equal(decimal.Parse(expected, System.Globalization.CultureInfo.InvariantCulture),
                             decimal.Parse(amount, System.Globalization.CultureInfo.InvariantCulture).AsCurrency());
            }
            finally { Utilities.GlobalSettings.PosRounding = saved; }
        }
    }
}
