/*
 * Presents one financial-calendar history row of a binary data set as a read-only record of five
 * columns. The System import exists only for the DateTime property. Each getter reads row m_row
 * from the set on demand.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the FINANCIAL_CALENDAR_HIST Simphony table.
    /// </summary>
    internal class FINANCIAL_CALENDAR_HIST
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public int FinCalendarHistID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        /// <summary>
        /// EndDate is read with GetDateTime from column 2; EntryType and EntryValue follow at
        /// columns 3 and 4.
        /// </summary>
        public DateTime EndDate { get { return m_bds.GetDateTime(m_row, 2); } }
        public int EntryType { get { return m_bds.GetInt32(m_row, 3); } }
        public int EntryValue { get { return m_bds.GetInt32(m_row, 4); } }

        public FINANCIAL_CALENDAR_HIST(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
