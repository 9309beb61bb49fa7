/*
 * Numbers the financial calendar entry kinds: weekdays Monday 1 through Sunday 7, then period
 * starts from 8 through 15.
 */
namespace Elmetor.PosCore.DataStore
{
   public enum FinancialCalendarEntryType
    {
      Mon = 1, Tue = 2, Wed = 3, Thr = 4, 
      Fri = 5, Sat = 6, Sun = 7, StartOfWeek =8 , StartOfMonth = 9, 
      StartOfYear = 10, StartOfPayPeriod = 11, StartOfQuarter = 12,
      StartOfOther1 = 13, StartOfOther2 = 14, StartOfOther3 = 15
    }
}
