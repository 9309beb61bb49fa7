/*
 * Maps one BinaryDataSet row onto typed read-only properties; each getter reads its fixed ordinal
 * from the stored dataset and row whenever it runs.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class ROLE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public ROLE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public long RoleID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        public int RoleType
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public string RoleComment
        {
            get { return m_bds.GetString(m_row, 5); }
        }
        /// <summary>
        /// Ordinal 7 follows 5, leaving column 6 unread. RoleLevel, like RoleType, is a 32-bit int.
        /// </summary>
        public int RoleLevel
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }
    }
}
