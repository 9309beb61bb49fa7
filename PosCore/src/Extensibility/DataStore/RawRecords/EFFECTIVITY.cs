/*
 * Wraps one row of a BinaryDataSet as typed properties over columns 0 to 7, read afresh on each
 * access.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class EFFECTIVITY
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long EffectivityID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        /// <summary>
        /// StartDateTime and EndDateTime are DateTime values, while ActiveStartTime and
        /// ActiveEndTime are plain ints. This class neither converts between them nor checks that a
        /// start precedes its end.
        /// </summary>
        public DateTime StartDateTime
        {
            get { return m_bds.GetDateTime(m_row, 2); }
        }

        public DateTime EndDateTime
        {
            get { return m_bds.GetDateTime(m_row, 3); }
        }

        public int ActiveStartTime
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        public int ActiveEndTime
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

        /// <summary>
        /// RecurrenceDayOfWeek is the stored string, unparsed.
        /// </summary>
        public string RecurrenceDayOfWeek
        {
            get { return m_bds.GetString(m_row, 6); }
        }

        public string EffectivityComment
        {
            get { return m_bds.GetString(m_row, 7); }
        }

        public EFFECTIVITY(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
