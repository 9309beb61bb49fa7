/*
 * Parses a PERIOD row's ScheduleData text into a set of days of the week and start and end times,
 * each counted in minutes after midnight. Characters 0 to 2 hold the day mask, 3 to 6 the start
 * time as HHMM, and 7 to 10 the end time as HHMM. ScheduleData shorter than 11 characters makes
 * Substring throw, and non-digit time characters make int.Parse throw. The time period and quoting
 * rule overloads delegate to the serving period overload with a new DbServingPeriod.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class ServingPeriodPeriod
    {
        [XmlIgnore]
        public int StartHour { get; private set; }
        [XmlIgnore]
        public int StartMinute { get; private set; }
        [XmlIgnore]
        public int EndHour { get; private set; }
        [XmlIgnore]
        public int EndMinute { get; private set; }
        [XmlIgnore]
        public int StartTime { get; private set; }
        [XmlIgnore]
        public int EndTime { get; private set; }
        [XmlIgnore]
        public List<DayOfWeek> DaysOfWeek { get; private set; }

        internal void
        SetPeriod
        (
            DataStoreClient ds
            , DbServingPeriod record
            , PERIOD rawRecord
        )
        {
            DaysOfWeek = ParseDOW(rawRecord.ScheduleData.Substring(0, 3));
            StartTime = ParseHHMM(rawRecord.ScheduleData.Substring(3, 4), true);
            EndTime = ParseHHMM(rawRecord.ScheduleData.Substring(7, 4), false);
        }

        internal void
        SetPeriod
        (
            DataStoreClient ds
            , DbTimePeriod record
            , PERIOD rawRecord
        )
        {
            SetPeriod
            (
                  ds
                , new DbServingPeriod()
                , rawRecord
            );
        }

        internal void
        SetPeriod
        (
            DataStoreClient ds
            , DbDTOQuotingRule record
            , PERIOD rawRecord
        )
        {
            SetPeriod
            (
                  ds
                , new DbServingPeriod()
                , rawRecord
            );
        }

        /// <summary>
        /// Also sets the hour and minute properties as a side effect. For example, "0930" gives
        /// StartHour 9, StartMinute 30, and returns 9*60+30=570.
        /// </summary>
        private int ParseHHMM(string text, bool isStart)
        {
            int h = int.Parse(text.Substring(0, 2));
            int m = int.Parse(text.Substring(2, 2));

            if (isStart)
            {
                StartHour = h;
                StartMinute = m;
            }
            else
            {
                EndHour = h;
                EndMinute = m;
            }

            return (h * 60 + m);
        }

        /// <summary>
        /// When CF.TryParse yields i, only its low seven bits are kept, since 200 % 128 = 72. The
        /// loop then tests bit 6 down to bit 0, mapping bit 6 to day 0 (Sunday) and bit 0 to day 6
        /// (Saturday). For example, 65 is 1000001 in binary, which adds Sunday and Saturday. The
        /// loop stops as soon as no set bits remain below the current one. When parsing fails, or
        /// the value is 0, the list is empty.
        /// </summary>
        private List<DayOfWeek> ParseDOW(string text)
        {
            DaysOfWeek = new List<DayOfWeek>();
            DaysOfWeek.Capacity = 7;
            int i;
            if (CF.TryParse(text, out i))
            {
                int e = (int)Math.Pow(2, 7);
                i = i % e;
                int day = 0;
                while (i % e != 0)
                {
                    e = (int)Math.Pow(2, 6 - day);

                    if ((i / e) > 0)
                    {
                        DaysOfWeek.Add((DayOfWeek)day);
                    }

                    i = i % e;
                    day++;
                }
            }
            return DaysOfWeek;
        }
    }
}
