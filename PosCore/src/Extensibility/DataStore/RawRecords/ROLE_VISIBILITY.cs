/*
 * Exposes four contiguous columns of one BinaryDataSet row as read-only typed properties.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class ROLE_VISIBILITY
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public ROLE_VISIBILITY(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public long RoleVisibilityID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long RoleID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// HierStrucID sits at ordinal 2, after RoleID, and VisibleForChildren at ordinal 3 is read
        /// as a Boolean.
        /// </summary>
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public bool VisibleForChildren
        {
            get { return m_bds.GetBoolean(m_row, 3); }
        }
    }
}
