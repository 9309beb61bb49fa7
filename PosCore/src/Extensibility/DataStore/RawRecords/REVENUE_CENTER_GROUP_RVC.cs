/*
 * Reads four contiguous columns of one BinaryDataSet row through typed read-only getters.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class REVENUE_CENTER_GROUP_RVC
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public REVENUE_CENTER_GROUP_RVC(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public int RvcGroupRvcID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// RvcGroupID and RevCtrID are both 32-bit ints, the same types as
        /// REVENUE_CENTER_GROUP.RvcGroupID and REVENUE_CENTER.RevCtrID.
        /// </summary>
        public int RvcGroupID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public int RevCtrID
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
    }
}
