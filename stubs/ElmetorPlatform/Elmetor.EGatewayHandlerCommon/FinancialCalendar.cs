// Stand-in for the gateway's financial calendar helper: business-day start and end from the start-of-day history (revenue center first, then property).
using System;
using System.Collections.Generic;

namespace Elmetor.EGatewayHandlerCommon
{
    /// <summary>One history entry: the value (start of day in minutes for a weekday entry) that held up to EndDate.</summary>
    public partial class FinancialCalendar
    {
        public DateTime EndDate;
        public int EntryType;
        public int EntryValue;

        public FinancialCalendar(DateTime endDate, int entryType, int entryValue)
        {
            EndDate = endDate;
            EntryType = entryType;
            EntryValue = entryValue;
        }
    }

    /// <summary>Orders history entries by end date, oldest first.</summary>
    public partial class FinancialCalendarComparer : IComparer<FinancialCalendar>
    {
        public int Compare(FinancialCalendar x, FinancialCalendar y)
        {
            return x.EndDate.CompareTo(y.EndDate);
        }
    }

    public partial class FinancialCalendarHelper
    {
        private List<FinancialCalendar> mRvcList = new List<FinancialCalendar>();
        private List<FinancialCalendar> mPropList = new List<FinancialCalendar>();

        /// <summary>Takes the sorted history lists of the revenue center and of the property.</summary>
        public void InitCache(List<FinancialCalendar> rvcList, long rvcHierStrucID, List<FinancialCalendar> propList, long propHierStrucID, RvcHier rvcHier)
        {
            mRvcList = rvcList ?? new List<FinancialCalendar>();
            mPropList = propList ?? new List<FinancialCalendar>();
        }

        /// <summary>
        /// Start and end of a business day. DateTime.MinValue asks for the business day the property's
        /// current local time falls in. A start of day after noon belongs to the evening before.
        /// </summary>
        public BusinessDateTimes GetStartEnd(DateTime businessDate, long hierStrucID, int tzIndex, long propHierStrucID)
        {
            DateTime nowLocal = TimeZoneInformation.FromUniversalTime(tzIndex, DateTime.UtcNow);
            DateTime date = businessDate.Date;
            if (businessDate == DateTime.MinValue)
            {
                date = nowLocal.Date;
                if (nowLocal < LocalStart(date))
                {
                    date = date.AddDays(-1);
                }
                else if (nowLocal >= LocalStart(date.AddDays(1)))
                {
                    date = date.AddDays(1);
                }
            }

            BusinessDateTimes result = new BusinessDateTimes();
            result.BusinessDate = date;
            result.LocalStartTime = LocalStart(date);
            result.LocalEndTime = LocalStart(date.AddDays(1));
            TimeSpan offset = nowLocal - DateTime.UtcNow;
            result.StartTime = DateTime.SpecifyKind(result.LocalStartTime - offset, DateTimeKind.Utc);
            result.EndTime = DateTime.SpecifyKind(result.LocalEndTime - offset, DateTimeKind.Utc);
            return result;
        }

        private DateTime LocalStart(DateTime date)
        {
            int minutes = StartMinutes(mRvcList, date) ?? StartMinutes(mPropList, date) ?? 0;
            if (minutes > 1440 / 2)
            {
                minutes -= 1440;
            }
            return date.Date.AddMinutes(minutes);
        }

        /// <summary>
        /// The weekday's value from the first entry whose end date is not before the date; past the
        /// last entry, the last value stays in force. Null when the list has no entry for the weekday.
        /// </summary>
        private static int? StartMinutes(List<FinancialCalendar> list, DateTime date)
        {
            // Weekday entry types run Mon = 1 to Sun = 7.
            int entryType = date.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)date.DayOfWeek;
            FinancialCalendar last = null;
            foreach (FinancialCalendar item in list)
            {
                if (item.EntryType != entryType)
                {
                    continue;
                }
                if (item.EndDate.Date >= date.Date)
                {
                    return item.EntryValue;
                }
                last = item;
            }
            return last == null ? (int?)null : last.EntryValue;
        }
    }
}
