/*
 * Exposes four contiguous 64-bit columns of one BinaryDataSet row as read-only properties.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class ROLE_EMPLOYEE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public ROLE_EMPLOYEE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public long RoleEmployeeID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long RoleID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public long EmployeeID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        /// <summary>
        /// HierStrucID is at ordinal 3 here, after the two link columns, rather than at ordinal 1.
        /// </summary>
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
    }
}
