/*
 * Exposes five contiguous columns, ordinals 0 to 4, of one BinaryDataSet row as read-only typed
 * properties, each read from the dataset on every access.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class REVENUE_CENTER_GROUP
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public REVENUE_CENTER_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        /// <summary>
        /// A 32-bit int, the same type as REVENUE_CENTER_GROUP_RVC.RvcGroupID.
        /// </summary>
        public int RvcGroupID
        {
            get { return m_bds.GetInt32(m_row, 0); }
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
        public string RvcGroupComment
        {
            get { return m_bds.GetString(m_row, 4); }
        }
    }
}
