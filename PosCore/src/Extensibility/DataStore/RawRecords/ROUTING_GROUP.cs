/*
 * Gives typed read-only access to four contiguous columns of one BinaryDataSet row, each read from
 * the dataset on every access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class ROUTING_GROUP
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public ROUTING_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        /// <summary>
        /// The key is a 32-bit int, while NameID at ordinal 3 is a 64-bit long.
        /// </summary>
        public int RoutingGroupID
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
    }
}
