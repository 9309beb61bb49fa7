using System;

using Elmetor.PosCore.Config;

namespace Elmetor.PosCore.Common
{
    public class TimeUtils
    {
        /// <summary>
        /// True when the time of day of now lies within start..end inclusive, to the minute;
        /// seconds and the date are ignored. A period whose end is before its start wraps past
        /// midnight. Equal non-midnight start and end are treated as a full wrapping day, while
        /// 00:00 to 00:00 is always valid.
        /// </summary>
        public static bool PeriodValid
        (
            DateTime now,
            Int32 startHour,
            Int32 startMinute,
            Int32 endHour,
            Int32 endMinute,
            out Boolean periodStartedYesterday
        )
        {
            periodStartedYesterday = false;

            bool endTimeIsBeforeStart = false;
            if (startHour == endHour)
            {
                if (startMinute == endMinute)
                {
                    // For example, 06:00 to 06:00 takes the wrap path. Any now is then either at
                    // or after 06:00, or at or before 06:00, so it is valid.
                    if (startHour != 0 || startMinute != 0)
                        endTimeIsBeforeStart = true;
                    else
                        return true;
                } 
                else
                {
                    endTimeIsBeforeStart = (startMinute > endMinute);
                }
            }
            else
            {
                endTimeIsBeforeStart = (startHour > endHour);
            }

            int compareStart = Compare(now, startHour, startMinute);
            int compareEnd = Compare(now, endHour, endMinute);
            if (endTimeIsBeforeStart)
            {
                // end time is before start time, like start = 11:00 PM and end = 2:00 AM (incorrect), business day starts at 11:00 PM and should end at 2:00 AM
                if (compareStart >= 0) // now is after start time, 1 or 0
                    return true;
                // now is before start, check after end time
                bool valid = (compareEnd <= 0);
                // For example, with start 23:00 and end 02:00 and now at 01:30, the time is before
                // start but not after end. It belongs to the period that began the previous day.
                if (valid == true)
                    periodStartedYesterday = true;

                return valid;  // if now is before end time, -1 or 0, it is still valid
            }
            else
            {
                // start time is before end time, like start = 2:00 AM and end = 10:00 PM, business day starts at 2:00 AM and should end at 10:00 PM
                return ((compareStart >= 0) && (compareEnd <= 0));
            }
        }
        
        /// <summary>
        /// Returns the sign of comparing now's hour and minute with hour:minute, for example 10:05
        /// against 10:00 gives a positive value.
        /// </summary>
        private static int Compare(DateTime now, Int32 hour, Int32 minute)
        {
            int result = now.Hour.CompareTo(hour);
            if (result == 0)
                return now.Minute.CompareTo(minute);

            return result;
        }

        /// <summary>
        /// Wraps Sunday back to Saturday. A value outside the seven defined days throws.
        /// </summary>
        public static DayOfWeek PreviousDay(DayOfWeek dow)
        {
            switch (dow)
            {
                case DayOfWeek.Sunday:      return DayOfWeek.Saturday;
                case DayOfWeek.Monday:      return DayOfWeek.Sunday;
                case DayOfWeek.Tuesday:     return DayOfWeek.Monday;
                case DayOfWeek.Wednesday:   return DayOfWeek.Tuesday;
                case DayOfWeek.Thursday:    return DayOfWeek.Wednesday;
                case DayOfWeek.Friday:      return DayOfWeek.Thursday;
                case DayOfWeek.Saturday:    return DayOfWeek.Friday;
                default: throw new ArgumentException("bad day of week argument");
            }
        }
    }
}
