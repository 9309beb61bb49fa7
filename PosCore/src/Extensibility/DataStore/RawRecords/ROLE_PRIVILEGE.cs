/*
 * Reads five contiguous columns of one BinaryDataSet row through typed getters that query the
 * dataset on each access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class ROLE_PRIVILEGE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public ROLE_PRIVILEGE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public long RolePrivilegeID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long RoleID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// The three privilege columns at ordinals 2 to 4 are 16-bit shorts, and this class has no
        /// HierStrucID property.
        /// </summary>
        public short PrivilegeType
        {
            get { return m_bds.GetInt16(m_row, 2); }
        }
        public short PrivilegeNumber
        {
            get { return m_bds.GetInt16(m_row, 3); }
        }
        public short PrivilegeAccess
        {
            get { return m_bds.GetInt16(m_row, 4); }
        }
    }
}
