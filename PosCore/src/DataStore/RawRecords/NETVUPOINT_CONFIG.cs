/*
 * Wraps one BinaryDataSet row as eight typed read-only properties on contiguous columns 0 to 7,
 * reading the set afresh on every access.
 */
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class NETVUPOINT_CONFIG
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int NetvupointConfigId
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public long HierStrucId
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        /// <summary>
        /// MonthsToSaveData and MaxJournalRecords are plain Int32 values; no range checks are
        /// applied to them here.
        /// </summary>
        public int MonthsToSaveData
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public int LocationId
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public int OrganizationId
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        public int LanguageId
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

        /// <summary>
        /// The record only reads this value and has no setter, so nothing in this class advances
        /// it.
        /// </summary>
        public long NextTransNumber
        {
            get { return m_bds.GetInt64(m_row, 6); }
        }

        public int MaxJournalRecords
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }

        public NETVUPOINT_CONFIG(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
