/*
 * Numbers the kinds of automatic discount award from 0 to 3, with None as the default 0.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Derived from Part #9160.021
    /// </summary>
    /// 
    public enum DiscountAutoAward
    {
        None                    = 0,
        PercentOff              = 1,
        AmountOff               = 2,
        AmountSubstitution      = 3
    }
}
