/*
 * Presents one BinaryDataSet row as five get-only properties. Each call reads its fixed column for
 * the stored row, and the constructor only records the data set and row index without touching the
 * data.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_SECTION
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long SectionID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public int SectionColor { get { return m_bds.GetInt32(m_row, 4); } }

        public GMS_SECTION(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
