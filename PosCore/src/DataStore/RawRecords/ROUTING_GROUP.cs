/*
 * Presents one BinaryDataSet row as typed properties. Each column is read again by its fixed
 * ordinal every time a property is accessed.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class ROUTING_GROUP
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int RoutingGroupID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// Stores its arguments without reading anything, so any error from a bad row shows only on
        /// the first property read.
        /// </summary>
        public ROUTING_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
