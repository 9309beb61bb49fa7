/*
 * Numbers the best-deal choice for automatic discount awards, using the same three numbers as
 * ComboAlgorithm.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Derived from Part #9160.021
    /// </summary>
    /// 
    public enum DiscountAutoAwardAlgorithm              
    {
        None                    		= 0,
        BestDealForCustomer     		= 1,
        BestDealForMerchant     		= 2
    }
}
