/*
 * Reads one BinaryDataSet row as typed properties over the contiguous ordinals 0 to 8, five of
 * which are DateTime values. Each getter queries the dataset for the stored row on every access.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class PERIOD_INSTANCE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public PERIOD_INSTANCE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public long PeriodInstID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public int PeriodID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public DateTime StartTime
        {
            get { return m_bds.GetDateTime(m_row, 3); }
        }
        public DateTime EndTime
        {
            get { return m_bds.GetDateTime(m_row, 4); }
        }

        public DateTime BusinessDate
        {
            get { return m_bds.GetDateTime(m_row, 5); }
        }

        /// <summary>
        /// The Local pair sits at ordinals 6 and 7, separate from StartTime and EndTime at 3 and 4.
        /// Each is read as stored, with no time-zone conversion applied between them here.
        /// </summary>
        public DateTime LocalStartTime
        {
            get { return m_bds.GetDateTime(m_row, 6); }
        }

        public DateTime LocalEndTime
        {
            get { return m_bds.GetDateTime(m_row, 7); }
        }
        /// <summary>
        /// Same 64-bit type as PeriodInstID at ordinal 0.
        /// </summary>
        public long PrevPeriodInstID
        {
            get { return m_bds.GetInt64(m_row, 8); }
        }
    }
}
