/*
 * Read-only typed access to one BinaryDataSet row whose columns 0 to 8 are all mapped in order.
 * Each getter reads the set again with the stored row.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PERIOD_INSTANCE
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int64 PeriodInstID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int32 PeriodID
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

        /// <summary>
        /// The five DateTime columns 3 to 7 are returned as stored. No conversion happens here
        /// between StartTime/EndTime and their Local counterparts.
        /// </summary>
        public DateTime BusinessDate
        {
            get { return m_bds.GetDateTime(m_row, 5); }
        }

        public DateTime LocalStartTime
        {
            get { return m_bds.GetDateTime(m_row, 6); }
        }

        public DateTime LocalEndTime
        {
            get { return m_bds.GetDateTime(m_row, 7); }
        }


        public Int64 PrevPeriodInstID
        {
            get { return m_bds.GetInt64(m_row, 8); }
        }

        /// <summary>
        /// Stores both arguments without validation. Because the fields are readonly, a wrapper
        /// keeps referring to the same set and row for its whole life.
        /// </summary>
        public PERIOD_INSTANCE(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
