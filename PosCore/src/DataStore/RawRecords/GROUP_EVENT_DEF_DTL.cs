/*
 * Views one BinaryDataSet row through get-only properties reading fixed columns on access. The row
 * holds a GroupEventDefID and a GroupEventAreaID, both 64-bit, with a 32-bit RevCtrID between
 * them.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GROUP_EVENT_DEF_DTL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long GroupEventDefDtlID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public long GroupEventDefID { get { return m_bds.GetInt64(m_row, 2); } }
        public int RevCtrID { get { return m_bds.GetInt32(m_row, 3); } }
        public long GroupEventAreaID { get { return m_bds.GetInt64(m_row, 4); } }

        public GROUP_EVENT_DEF_DTL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
