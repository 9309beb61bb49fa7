/*
 * Pairs a decimal value with a currency string; both are set in the constructor and have no public
 * setters.
 */
namespace Elmetor.PosCore.Common
{
    public class Amount
    {
        public Amount(decimal value, string currencyString)
        {
            Value = value;
            CurrencyString = currencyString;
        }

        public string CurrencyString { get; private set; }
        public decimal Value { get; private set; }

        public override string ToString()
        {
            // Only the currency string is returned, so Value never appears in this text.
            return CurrencyString;
        }
    }
}
