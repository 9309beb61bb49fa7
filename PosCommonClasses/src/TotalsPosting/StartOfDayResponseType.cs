/*
 * Start-of-day results, valued 0 (InvalidRunTime) through 3 (Success) by position.
 */
namespace Elmetor.TotalsPosting
{    
    public enum StartOfDayResponseType
    {
        InvalidRunTime,
        NotAllowed,
        Fail,
        Success
    }
}
