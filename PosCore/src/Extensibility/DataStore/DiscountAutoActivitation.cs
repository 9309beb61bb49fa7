/*
 * Numbers three discount activation modes from 0, so a default-initialized variable means manual
 * entry and application.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Derived from Part #9160.021
    /// </summary>
    /// 
    public enum DiscountAutoActivitation
    {
        ManuallyEnteredAndApplied       = 0,
        AutoAppliedServerCannotEnter    = 1,
        AutoAppliedServerMustEnter      = 2     
    }
}
