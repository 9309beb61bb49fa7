/*
 * Wraps one BinaryDataSet row as read-only properties, fetching each from the set on every access
 * using the stored row and a fixed ordinal.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PERIOD
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 PeriodID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        public Int32 PeriodType
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        /// <summary>
        /// ScheduleData is the raw string from the row, and this class does not parse it.
        /// </summary>
        public String ScheduleData
        {
            get { return m_bds.GetString(m_row, 4); }
        }

        /// <summary>
        /// Ordinals 5 and 6 are skipped, so LastPostingTime reads column 7.
        /// </summary>
        public DateTime LastPostingTime
        {
            get { return m_bds.GetDateTime(m_row, 7); }
        }

        public PERIOD(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
