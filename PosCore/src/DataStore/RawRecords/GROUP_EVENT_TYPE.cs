/*
 * Exposes one BinaryDataSet row as get-only properties, each calling the typed getter for its
 * fixed column of the stored row when read. MenuLvlIndex and SubMenuLvlIndex are 32-bit columns 4
 * and 5, following the usual ID, HierStrucID, ObjectNumber and NameID columns.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GROUP_EVENT_TYPE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long GroupEventTypeID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public int MenuLvlIndex { get { return m_bds.GetInt32(m_row, 4); } }
        public int SubMenuLvlIndex { get { return m_bds.GetInt32(m_row, 5); } }

        public GROUP_EVENT_TYPE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
