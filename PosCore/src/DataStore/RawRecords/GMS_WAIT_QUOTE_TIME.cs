/*
 * Presents one BinaryDataSet row as get-only properties that read fixed columns on access.
 * WaitQuoteInterval is a 16-bit column 2 placed before ObjectNumber, and NameId at column 4 is
 * read as 64-bit.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_WAIT_QUOTE_TIME
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long WaitQuoteInvervalId { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public short WaitQuoteInterval { get { return m_bds.GetInt16(m_row, 2); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 3); } }
        public long NameId { get { return m_bds.GetInt64(m_row, 4); } }

        public GMS_WAIT_QUOTE_TIME(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
