/*
 * Numbers combo menu item options 1 to 10; the eight order-type defaults run 2 to 9, so order type
 * n maps to value n + 1 (order type 3 is 4).
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Derived from Part #9160.021
    /// </summary>
    /// 
    public enum ComboMenuItemOptions
    {
        DefaultIfNoOrderType = 1,
        DefaultForOrderType1 = 2,
        DefaultForOrderType2 = 3,
        DefaultForOrderType3 = 4,
        DefaultForOrderType4 = 5,
        DefaultForOrderType5 = 6,
        DefaultForOrderType6 = 7,
        DefaultForOrderType7 = 8,
        DefaultForOrderType8 = 9,
        AutoFill = 10
    }
}
