/*
 * Holds financial calendar records and their history, and answers start-of-day questions for a
 * revenue center. Each lookup prefers records whose hierarchy ID matches the revenue center and
 * falls back to the property's hierarchy. InitHierStrucIDs supplies those IDs and the time zone
 * index; until it is called, all three are 0. Start-of-day values are minutes since midnight, and
 * MergeDateTime places them on a date. Constructors that receive offline history append entries
 * whose date and hierarchy are not already in the history list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.Driver;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class FinancialCalendarData
    {
        List<DbFinancialCalendar> m_List;
        List<DbFinancialCalendarHist> m_HistList;
        /// <summary>
        /// Revenue center hierarchy ID used by Find and GetBusinessDateTime; it is 0 until
        /// InitHierStrucIDs runs.
        /// </summary>
        long m_HierStrucID;
        long m_PropHierStrucID;
        int m_PropTzIndex;

        public FinancialCalendarData(List<DbFinancialCalendar> list, List<DbFinancialCalendarHist> histList)
        {
            // The lists are stored by reference, so later additions from offline history also
            // appear in the caller's list.
            m_List = list;
            m_HistList = histList;
        }

        public FinancialCalendarData(List<DbFinancialCalendar> list, List<DbFinancialCalendarHist> histList, List<DbFinancialCalendarHist> histOffList)
        {
            m_List = list;
            m_HistList = histList;

            // A null offline list throws NullReferenceException here, because Count is read
            // without a null check.
            RefreshFinHistListByOfflineInfo(histOffList);
        }

        public FinancialCalendarData(DataStoreClient ds)
        {
            m_List = ds.ReadAllFinancialCalendar();
            m_HistList = ds.ReadAllFinancialCalendarHist();

            List<DbFinancialCalendarHist> fcHistoryOffList = ds.ReadAllFinancialCalendarHistOfflineData();
            RefreshFinHistListByOfflineInfo(fcHistoryOffList);
        }

        public void InitHierStrucIDs(long hierStrucID, long propHierStrucID, int propTzIndex)
        {
            m_HierStrucID = hierStrucID;
            m_PropHierStrucID = propHierStrucID;
            m_PropTzIndex = propTzIndex;
        }

        public long HierStrucID
        {
            get { return m_HierStrucID; }
        }

        public long PropHierStrucID
        {
            get { return m_PropHierStrucID; }
        }

        public int TzIndex
        {
            get { return m_PropTzIndex; }
        }

        public DateTime BusinessDate
        {
            set;
            get;
        }

        /// <summary>
        /// Two full passes are made so that a revenue center record wins even when a property
        /// record comes earlier in the list. Within each pass, the first match in list order is
        /// returned.
        /// </summary>
        public DbFinancialCalendar Find(FinancialCalendarEntryType entryType)
        {
            // First try to find a finanancial calendar record with the same hier struct as the revenue center
            foreach (DbFinancialCalendar item in m_List)
            {
                if ((item.EntryType == entryType) && (item.HierStrucID == m_HierStrucID))
                {
                    return item;
                }
            }

            // Next, try to find a financial calendar record with the same hier struct as the property
            foreach (DbFinancialCalendar item in m_List)
            {
                if ((item.EntryType == entryType) && (item.HierStrucID == m_PropHierStrucID))
                {
                    return item;
                }
            }

            return null;
        }

        public DateTime AdjustDate(DateTime date)
        {
            // With no record for the weekday, the default of 0 puts the result at midnight. A
            // Monday value of 240 gives 04:00 on that date.
            int hhmm = GetStartTimeForDate(date, 0);
            return MergeDateTime(date, hhmm);
        }

        public bool StartOfDayIsPastNoon(DateTime date)
        {
            int hhmm = 0;
            BusinessDateTimes businessDateTimes = GetBusinessDateTime(date);

            //If time not found in hash, get to the value per hisory of FC
            if (businessDateTimes != null)
            {
                hhmm = businessDateTimes.LocalStartTime.Hour * 60 + businessDateTimes.LocalStartTime.Minute;
                // Start times after noon are turned into negative offsets from the next midnight.
                // For example, 22:00 is 1320 minutes, which becomes -120 and returns true, while
                // 06:00 is 360 and returns false. Exactly 12:00 also returns true.
                if (hhmm > (1440 / 2))
                {
                    hhmm = hhmm - 1440;
                }
            }
            else
            {
                // The fallback value is used as stored, without the wrap above. So only a negative
                // stored value, or exactly 720, returns true on this path.
                hhmm = GetStartTimeForDate(date, 0);
            }
            
            return hhmm < 0 || hhmm == 1440 / 2;
        }

        /// <summary>
        /// Builds fresh revenue center and property history lists and a new helper cache on every
        /// call. Returns null when there is no property history, even if revenue center rows exist,
        /// or when GetStartEnd throws.
        /// </summary>
        public BusinessDateTimes GetBusinessDateTime(DateTime businessDate)
        {
            Elmetor.EGatewayHandlerCommon.FinancialCalendarHelper fcHelper = new Elmetor.EGatewayHandlerCommon.FinancialCalendarHelper();
            List<Elmetor.EGatewayHandlerCommon.FinancialCalendar> finHistListRVC = new List<Elmetor.EGatewayHandlerCommon.FinancialCalendar>();
            List<Elmetor.EGatewayHandlerCommon.FinancialCalendar> finHistListProp = new List<Elmetor.EGatewayHandlerCommon.FinancialCalendar>();
            Elmetor.EGatewayHandlerCommon.RvcHier rvcHier = new Elmetor.EGatewayHandlerCommon.RvcHier();

            //Get list for revenue center first     
            foreach (DbFinancialCalendarHist finHistItem in m_HistList)
            {
                if (finHistItem.HierStrucID == m_HierStrucID)
                {
                    finHistListRVC.Add(new Elmetor.EGatewayHandlerCommon.FinancialCalendar(finHistItem.EndDate, (int)finHistItem.EntryType, finHistItem.EntryValue));
                }

                // The two checks are not exclusive: when both IDs are equal, as they are while
                // both are 0, a row goes into both lists.
                if (finHistItem.HierStrucID == m_PropHierStrucID)
                {
                    finHistListProp.Add(new Elmetor.EGatewayHandlerCommon.FinancialCalendar(finHistItem.EndDate, (int)finHistItem.EntryType, finHistItem.EntryValue));
                }
            }
            finHistListRVC.Sort(new Elmetor.EGatewayHandlerCommon.FinancialCalendarComparer());
            finHistListProp.Sort(new Elmetor.EGatewayHandlerCommon.FinancialCalendarComparer());

            //Use RVC on higher priority
            if (finHistListRVC.Count == 0)
            {
                // Both variables now refer to the same list, so the helper receives property
                // history in the revenue center slot.
                finHistListRVC = finHistListProp;
            }

            if (finHistListProp.Count == 0)
            {
                Elmetor.EGatewayHandlerCommon.LogUtils.Log(Elmetor.LES.EGateway.ELogLevel.ERROR, "FinancialCalendarData No Financial_Calendar_Hist data available!", Elmetor.LES.EGateway.ErrorCode.NoError);
                return null;
            }

            fcHelper.InitCache(finHistListRVC, m_HierStrucID, finHistListProp, m_PropHierStrucID, rvcHier);

            try
            {
                return fcHelper.GetStartEnd(businessDate, m_HierStrucID, m_PropTzIndex, m_PropHierStrucID);
            }
            catch (Exception ex)
            {
                Elmetor.EGatewayHandlerCommon.LogUtils.Log(Elmetor.LES.EGateway.ELogLevel.ERROR, "FinancialCalendarData Error FinancialCalendarHelper GetStartEnd! Exception: " + ex.Message, Elmetor.LES.EGateway.ErrorCode.NoError);
                return null;
            }
        }

        public int GetStartTimeForDate(DateTime date, int defaultHhhmm)
        {
            FinancialCalendarEntryType entryType;

            switch (date.DayOfWeek)
            {
                case DayOfWeek.Sunday: entryType = FinancialCalendarEntryType.Sun; break;
                case DayOfWeek.Monday: entryType = FinancialCalendarEntryType.Mon; break;
                case DayOfWeek.Tuesday: entryType = FinancialCalendarEntryType.Tue; break;
                case DayOfWeek.Wednesday: entryType = FinancialCalendarEntryType.Wed; break;
                case DayOfWeek.Thursday: entryType = FinancialCalendarEntryType.Thr; break;
                case DayOfWeek.Friday: entryType = FinancialCalendarEntryType.Fri; break;
                case DayOfWeek.Saturday: entryType = FinancialCalendarEntryType.Sat; break;
                // Returns the default for any value outside the seven named days.
                default: return defaultHhhmm;
            }

            DbFinancialCalendar record = Find(entryType);

            if (record == null)
            {
                return defaultHhhmm;
            }

            return record.EntryValue;
        }

        public static DateTime MergeDateTime(DateTime dt, int hhmm)
        {
            // Values of 1440 or more become midnight. One day is added to negatives, so -120
            // becomes 1320 (22:00), but a value below -1440 stays negative and makes the DateTime
            // constructor throw. The time part of dt is dropped, seconds are 0, and the Kind is
            // Unspecified.
            if (hhmm >= (24 * 60))
            {
                hhmm = 0;
            }

            if (hhmm < 0)
            {
                hhmm += (24 * 60);
            }

            return new DateTime(dt.Year, dt.Month, dt.Day, hhmm / 60, hhmm % 60, 0);
        }

        public static string FormatDateTime(DateTime dt)
        {
            // In a custom format string, '/' is the current culture's date separator, so the
            // output can differ by culture.
            return dt.ToString("yyyy/MM/dd HH:mm:ss");
        }

        /// <summary>
        /// Refreshes the _histList by checking plus fill some history data from offline reference of pos Cals.
        /// some clients are using pos Cal currently correctly configured, but still having 'issue' on Back Office of showed no Business Date.
        /// this method is to fill the missing info to resolve this issue.
        /// </summary>
        /// <param name="histListOff">Customized List to write History from FC</param>
        private void RefreshFinHistListByOfflineInfo(List<DbFinancialCalendarHist> histListOff)
        {
            //Add excluded history from offline data source, just when Offline record is not 0
            if (histListOff.Count > 0)
            {
                foreach (DbFinancialCalendarHist itemHistOff in histListOff)
                {
                    // An entry counts as present when its EndDate falls on the same calendar day
                    // and it has the same HierStrucID. Entries added here also block later offline
                    // entries with that key, and new entries go at the end of the list.
                    if (!m_HistList.Exists(x => x.EndDate.Date == itemHistOff.EndDate.Date && x.HierStrucID == itemHistOff.HierStrucID))
                    {
                        m_HistList.Add(itemHistOff);
                    }
                }
            }
        }
    }
}
