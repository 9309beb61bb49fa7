/*
 * Parses a period's schedule string into days of week and start and end times. The string holds a
 * three-character day mask followed by start and end times as four-digit HHMM values. Times are
 * kept both as hour and minute parts and as minutes since midnight, and the time period and
 * quoting rule overloads parse through the serving period overload.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class ServingPeriodPeriod
    {
        public int StartHour { get; private set; }
        public int StartMinute { get; private set; }
        public int EndHour { get; private set; }
        public int EndMinute { get; private set; }
        public int StartTime { get; private set; }
        public int EndTime { get; private set; }
        public List<DayOfWeek> DaysOfWeek { get; private set; }

        internal void SetPeriod(DataStoreClient ds, DbServingPeriod record, RawRecords.PERIOD rawRecord)
        {
            // Fixed layout: characters 0-2 are the day mask, 3-6 the start time and 7-10 the end
            // time; a shorter string makes Substring throw.
            DaysOfWeek = ParseDOW(rawRecord.ScheduleData.Substring(0, 3));
            StartTime = ParseHHMM(rawRecord.ScheduleData.Substring(3, 4), true);
            EndTime = ParseHHMM(rawRecord.ScheduleData.Substring(7, 4), false);
        }

        internal void SetPeriod(DataStoreClient ds, DbTimePeriod record, RawRecords.PERIOD rawRecord)
        {
            SetPeriod(ds, new DbServingPeriod(), rawRecord);
        }

        internal void SetPeriod(DataStoreClient ds, DbDTOQuotingRule record, RawRecords.PERIOD rawRecord)
        {
            SetPeriod(ds, new DbServingPeriod(), rawRecord);
        }

        private int ParseHHMM(string text, bool isStart)
        {
            int hour = int.Parse(text.Substring(0,2));
            int min = int.Parse(text.Substring(2,2));

            if (isStart)
            {
                StartHour = hour;
                StartMinute = min;
            }
            else
            {
                EndHour = hour;
                EndMinute = min;
            }
            // Example: "1130" sets hour 11 and minute 30 and returns 690; int.Parse throws on
            // non-digits.
            return (hour * 60) + min;
        }

        /// <summary>
        /// Keeps only the low seven bits and reads them from the highest down: 64 is Sunday, 32
        /// Monday and so on to 1 for Saturday. Example: 65 gives Sunday and Saturday; 0 or a failed
        /// TryParse gives an empty list.
        /// </summary>
        private List<DayOfWeek> ParseDOW(string text)
        {
            DaysOfWeek = new List<DayOfWeek>();
            DaysOfWeek.Capacity = 7;
            int num;
            if (CF.TryParse(text, out num))
            {
                int mask = (int)Math.Pow(2, 7); // should be 128
                int length = num % mask;
                int day = 0;   // 0-based
                
                while (length % mask != 0)
                {
                    mask = (int)Math.Pow(2, 6 - day); // next lower bit mask
                    if ((length / mask) > 0)
                    {
                        DaysOfWeek.Add((System.DayOfWeek)day);
                    }
                    length %= mask;  // strip off top mask and start again
                    day++;
                }
            }
            return DaysOfWeek;
        }
    }
}
