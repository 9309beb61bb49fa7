/*
 * Numbers how a discount award is spread over a parent item and its condiments, 0 to 4; the
 * default 0 defers to menu item programming.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Derived from Part #9160.021
    /// </summary>
    /// 
    public enum DiscountAwardAllocation           
    {
        UseMenuItemProgramming  = 0,
        ParentOnly              = 1,
        CondimentsOnly          = 2,
        ParentAndCondiments     = 3,
        ParentAndAllCondiments  = 4
    }
}
