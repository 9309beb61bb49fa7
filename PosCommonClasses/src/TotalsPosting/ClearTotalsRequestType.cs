/*
 * Kinds of clear-totals request, valued 0 through 4 in listed order.
 */
namespace Elmetor.TotalsPosting
{   
    public enum ClearTotalsRequestType
    {
        CCStatusCheck,
        LastRunDateTime,
        ClearTotals,
        ProgressCheck,
        CurrentHierarchy
    }
}
