/*
 * Numbers days Mon to Sun as 1 to 7, the same numbers DayofWeekPayPeriod uses, then
 * start-of-period markers 8 to 15.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Summary description for FinancialCalendarEntryType.
    /// </summary>
    public enum FinancialCalendarEntryType
	{
		Mon			= 1,
		Tue			= 2,
		Wed			= 3,
		Thr			= 4,
		Fri			= 5,
		Sat			= 6,
		Sun			= 7,
		StartOfWeek = 8,
		StartOfMonth= 9,
		StartOfYear	= 10,
		StartOfPayPeriod= 11,
		StartOfQuarter	= 12,
		StartOfOther1	= 13,
		StartOfOther2	= 14,
		StartOfOther3	= 15
    };
}
