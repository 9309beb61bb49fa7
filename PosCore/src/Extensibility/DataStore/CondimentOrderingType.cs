/*
 * Lists five condiment ordering modes numbered 0 to 4, so Add is what a default-initialized
 * variable holds.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Derived from Part #9160.021
    /// </summary>
    /// 
    public enum CondimentOrderingType
    {
        Add                     = 0,
        Increment               = 1,
        ReplaceInCondimentGroup = 2,
        ReplaceInMasterGroup    = 3,
        Toggle                  = 4
    }
}
