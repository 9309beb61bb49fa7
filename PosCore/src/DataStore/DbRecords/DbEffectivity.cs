/*
 * Holds a time window read from a raw effectivity record and tests whether a moment falls inside
 * it. IsEffective applies three checks in order: the date range, a daily minute window that may
 * wrap past midnight, and a per-weekday mask. GetEffectiveDays and GetEffectiveMinutes measure the
 * same range and window. An EffectivityID of zero means no restriction: IsEffective returns true
 * and both measures return 0.
 */
using System;
using EMC.Data.Constants;
using Elmetor.PosCore.Common;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbEffectivity : DbRecordBase
    {
        public DbKey.EffectivityID EffectivityID;
        public DbKey.HierStrucID HierStrucID;
        public DateTime StartDateTime;
        public DateTime EndDateTime;
        /// <summary>
        /// Minutes since midnight, compared against Hour*60+Minute. When both are zero there is no
        /// daily window.
        /// </summary>
        public int ActiveStartTime;
        public int ActiveEndTime;
        /// <summary>
        /// Indexed by DayOfWeek, with Sunday at 0, and '1' marks an allowed day. Null allows every
        /// day. A non-null string shorter than seven characters throws IndexOutOfRangeException for
        /// the later weekdays.
        /// </summary>
        public string RecurrenceDayOfWeek;

        public bool IsEffective(DateTime dateTime)
        {
            if ((long)this.EffectivityID == 0)
            {
                return true;
            }

            // A bound equal to DateTime.MinValue counts as unset. Both bounds are inclusive, so a
            // moment equal to EndDateTime still passes.
            if ((this.StartDateTime > DateTime.MinValue) && (dateTime < this.StartDateTime))
            {
                return false;
            }

            if ((this.EndDateTime > DateTime.MinValue) && (dateTime > this.EndDateTime))
            {
                return false;
            }

            bool spansMidnight = false;
            if ((this.ActiveStartTime != 0) || (this.ActiveEndTime != 0))
            {
                // Seconds are dropped, so 10:59:59 counts as minute 659.
                long minuteOfDay = (dateTime.Hour * (long)60) + dateTime.Minute;
                // A start later than the end means the window wraps past midnight. Example with
                // start 1320 (22:00) and end 120 (02:00): 01:30 gives 90 < 120, so it is inside
                // and flagged spansMidnight. 23:00 gives 1380, which is inside and not flagged.
                // 12:00 gives 720, which returns false. The start is inclusive and the end
                // exclusive.
                if (this.ActiveStartTime > this.ActiveEndTime)
                {
                    if (minuteOfDay < this.ActiveEndTime)
                    {
                        spansMidnight = true;
                    }
                    else if (minuteOfDay < this.ActiveStartTime)
                    {
                        return false;
                    }
                }
                else if ((minuteOfDay < this.ActiveStartTime) || (minuteOfDay >= this.ActiveEndTime))
                {
                    return false;
                }
            }

            // For the after-midnight part of a wrapping window, the weekday is checked against the
            // previous day. A Friday 22:00–02:00 window therefore still counts as Friday at
            // Saturday 01:30.
            if (spansMidnight)
            {
                TimeSpan previousDay = new TimeSpan(1, 0, 0, 0);
                dateTime = dateTime.Subtract(previousDay);
            }

            if ((this.RecurrenceDayOfWeek != null) && (this.RecurrenceDayOfWeek[(int)dateTime.DayOfWeek] != '1'))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the hour part is removed; minutes and seconds stay, and TotalDays is truncated.
        /// Example: day 1 at 10:30 to day 4 at 09:15 becomes 00:30 to 00:15, which is 2.99 days,
        /// returned as 2.
        /// </summary>
        public int GetEffectiveDays()
        {
            if ((long)this.EffectivityID == 0)
            {
                return 0;
            }

            DateTime startDay = this.StartDateTime; startDay = startDay.AddHours(-1 * startDay.Hour);
            DateTime endDay = this.EndDateTime; endDay = endDay.AddHours(-1 * endDay.Hour);
            return (int)(endDay - startDay).TotalDays;
        }

        /// <summary>
        /// A wrapping window adds a day's 1440 minutes. Example: 22:00–02:00 gives 120 - 1320 +
        /// 1440 = 240. When both times are zero the result is 0.
        /// </summary>
        public int GetEffectiveMinutes()
        {
            if ((long)this.EffectivityID == 0)
            {
                return 0;
            }

            if (this.ActiveStartTime > this.ActiveEndTime)
            {
                return (this.ActiveEndTime - this.ActiveStartTime) + 1440;
            }
            return (this.ActiveEndTime - this.ActiveStartTime);
        }

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == RawFile.EFFECTIVITY)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// source must be a raw EFFECTIVITY record, or PartNotFound is thrown. Fields are copied as
        /// they stand with no range checks.
        /// </summary>
        internal static DbEffectivity Create(DataStoreClient ds, long effectivityID, object source)
        {
            DbEffectivity dbEffectivity = new DbEffectivity();
            if (source is RawRecords.EFFECTIVITY)
            {
                RawRecords.EFFECTIVITY effectivity = (RawRecords.EFFECTIVITY)source;
                dbEffectivity.EffectivityID = new DbKey.EffectivityID(effectivity.EffectivityID);
                dbEffectivity.HierStrucID = new DbKey.HierStrucID(effectivity.HierStrucID);
                dbEffectivity.StartDateTime = effectivity.StartDateTime;
                dbEffectivity.EndDateTime = effectivity.EndDateTime;
                dbEffectivity.ActiveStartTime = effectivity.ActiveStartTime;
                dbEffectivity.ActiveEndTime = effectivity.ActiveEndTime;
                dbEffectivity.RecurrenceDayOfWeek = effectivity.RecurrenceDayOfWeek;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, RawFile.EFFECTIVITY, RawFileType.EFFECTIVITY);
            }

            return dbEffectivity;
        }
    }
}
