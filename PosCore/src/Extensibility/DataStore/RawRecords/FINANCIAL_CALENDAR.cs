/*
 * Presents one financial-calendar row of a binary data set as a read-only record of seven int or
 * long columns, 0 to 6 with no gaps. Values are read from row m_row every time a property is
 * accessed.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the FINANCIAL_CALENDAR Simphony table.
    /// </summary>
    internal class FINANCIAL_CALENDAR
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public int FinCalendarID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int EntryType { get { return m_bds.GetInt32(m_row, 2); } }
        public int EntryValue { get { return m_bds.GetInt32(m_row, 3); } }
        public int AseqID { get { return m_bds.GetInt32(m_row, 4); } }
        public int PcAseqID { get { return m_bds.GetInt32(m_row, 5); } }
        /// <summary>
        /// The lower-case name is kept as it stands; it is a plain int from column 6.
        /// </summary>
        public int aseq_sched_id { get { return m_bds.GetInt32(m_row, 6); } }

        public FINANCIAL_CALENDAR(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
