/*
 * AutoMenuLevel holds one time-window rule: a start and end time, an enabled flag and one flag per
 * weekday, plus main and sub level indexes. AutoMenuLevels is a list of these rules sorted by rule
 * index. Its Initialize method fills the list from AUTO_MENU_LEVEL rows, splitting each
 * minutes-since-midnight time into hour and minute and unpacking the option bits into the flags.
 * PeriodValid asks TimeUtils whether a time falls inside the window, then checks the flag for the
 * relevant weekday.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.Driver;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Common;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class AutoMenuLevel
    {
        public int Index;
        public int MainLevelIndex;
        public int SubLevelIndex;
        /// <summary>
        /// Hour and minute parts of the window ends. Initialize derives them from minutes since
        /// midnight, so 570 becomes 9 and 30.
        /// </summary>
        public int StartHour;
        public int StartMinute;
        public int EndHour;
        public int EndMinute;
        public Boolean IsEnabled;
        public Boolean ActiveOnSunday;
        public Boolean ActiveOnMonday;
        public Boolean ActiveOnTuesday;
        public Boolean ActiveOnWednesday;
        public Boolean ActiveOnThursday;
        public Boolean ActiveOnFriday;
        public Boolean ActiveOnSaturday;

        /// <summary>
        /// Check to see if the current time lies in the range of the rule
        /// </summary>
        /// <param name="now">The time to check</param>
        /// <returns>True/False - rule is valid/not valid</returns>
        public bool PeriodValid(DateTime now)
        {
            bool rewindMode;

            // The time window is checked first, and the weekday flag only matters once the time is
            // inside it. IsEnabled plays no part in this check.
            if (!TimeUtils.PeriodValid(now, StartHour, StartMinute, EndHour, EndMinute, out rewindMode))
            {
                return false;
            }

            DayOfWeek day = now.DayOfWeek;

            // When TimeUtils sets rewindMode, the flag that decides the result belongs to the day
            // before now, not to today.
            if (rewindMode)
            {
                day = TimeUtils.PreviousDay(day);
            }

            switch (day)
            {
                case DayOfWeek.Sunday: return ActiveOnSunday;
                case DayOfWeek.Monday: return ActiveOnMonday;
                case DayOfWeek.Tuesday: return ActiveOnTuesday;
                case DayOfWeek.Wednesday: return ActiveOnWednesday;
                case DayOfWeek.Thursday: return ActiveOnThursday;
                case DayOfWeek.Friday: return ActiveOnFriday;
                case DayOfWeek.Saturday: return ActiveOnSaturday;
                // Returns false for any value outside the seven named days.
                default: return false;
            }
        }
    }

    public class AutoMenuLevels : SortedList<int, AutoMenuLevel>, IXmlSerializable
    {
        internal void Initialize(DataStoreClient ds, DbRevenueCenterParameter record, List<AUTO_MENU_LEVEL> list)
        {
            foreach (AUTO_MENU_LEVEL item in list)
            {
                AutoMenuLevel autoLevel = new AutoMenuLevel();

                autoLevel.Index = item.AutoMenuLvlIndex;
                autoLevel.MainLevelIndex = 0;
                autoLevel.SubLevelIndex = 0;
                // StartTime and EndTime are whole minutes since midnight. For example, 1335 gives
                // hour 22 and minute 15.
                autoLevel.StartHour = item.StartTime / 60;
                autoLevel.StartMinute = item.StartTime % 60;
                autoLevel.EndHour = item.EndTime / 60;
                autoLevel.EndMinute = item.EndTime % 60;

                // CheckBit positions are 1-based, so position 1 reads the first stored bit. A flag
                // whose position is past the stored bit count reads as false instead of throwing.
                Bits bits = new Bits(item.OptionBits);

                autoLevel.IsEnabled = bits.CheckBit((int)AUTO_MENU_OPTION_BITS.AUTO_MENU_OPTION_BITS1_ENABLED);
                autoLevel.ActiveOnSunday = bits.CheckBit((int)AUTO_MENU_OPTION_BITS.AUTO_MENU_OPTION_BITS2_SUN);
                autoLevel.ActiveOnMonday = bits.CheckBit((int)AUTO_MENU_OPTION_BITS.AUTO_MENU_OPTION_BITS3_MON);
                autoLevel.ActiveOnTuesday = bits.CheckBit((int)AUTO_MENU_OPTION_BITS.AUTO_MENU_OPTION_BITS4_TUE);
                autoLevel.ActiveOnWednesday = bits.CheckBit((int)AUTO_MENU_OPTION_BITS.AUTO_MENU_OPTION_BITS5_WED);
                autoLevel.ActiveOnThursday = bits.CheckBit((int)AUTO_MENU_OPTION_BITS.AUTO_MENU_OPTION_BITS6_THU);
                autoLevel.ActiveOnFriday = bits.CheckBit((int)AUTO_MENU_OPTION_BITS.AUTO_MENU_OPTION_BITS7_FRI);
                autoLevel.ActiveOnSaturday = bits.CheckBit((int)AUTO_MENU_OPTION_BITS.AUTO_MENU_OPTION_BITS8_SAT);
                autoLevel.MainLevelIndex = item.MainLevelIndex;
                autoLevel.SubLevelIndex = item.SubLevelIndex;

                // SortedList.Add throws ArgumentException on a duplicate AutoMenuLvlIndex. Rows
                // before it stay in the list, and the rows after it are not read.
                base.Add(autoLevel.Index, autoLevel);
            }
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
        }

        public void WriteXml(XmlWriter writer)
        {
        }
    }
}
