/*
 * Wraps one BinaryDataSet row as three 64-bit get-only properties, read from columns 0 to 2 on
 * each access; unlike most sibling records it has no HierStrucID column.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GUEST_INFORMATION_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long GuestInfoDtlID { get { return m_bds.GetInt64(m_row, 0); } }
        public long CheckDetailID { get { return m_bds.GetInt64(m_row, 1); } }
        public long GuestInfoID { get { return m_bds.GetInt64(m_row, 2); } }

        public GUEST_INFORMATION_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
