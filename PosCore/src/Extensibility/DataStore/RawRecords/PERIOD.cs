/*
 * Reads one BinaryDataSet row through typed getters that each pass the stored row and a fixed
 * ordinal to the dataset on every access.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class PERIOD
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public PERIOD(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public int PeriodID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public int PeriodType
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        /// <summary>
        /// Returned as a raw string; this class does not interpret the schedule.
        /// </summary>
        public string ScheduleData
        {
            get { return m_bds.GetString(m_row, 4); }
        }
        /// <summary>
        /// Ordinal 7 follows 4, so columns 5 and 6 are not read.
        /// </summary>
        public DateTime LastPostingTime
        {
            get { return m_bds.GetDateTime(m_row, 7); }
        }
    }
}
