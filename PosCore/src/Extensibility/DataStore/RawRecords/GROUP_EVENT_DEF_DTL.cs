/*
 * Presents one group-event definition detail row of a binary data set as a read-only record of
 * five columns, 0 to 4. Each getter reads row m_row when called.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the GROUP_EVENT_DEF_DTL Simphony table.
    /// </summary>
    internal class GROUP_EVENT_DEF_DTL
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public long GroupEventDefDtlID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        /// <summary>
        /// GroupEventDefID and GroupEventAreaID share name and long type with the IDs of
        /// GROUP_EVENT_DEF and GROUP_EVENT_AREA.
        /// </summary>
        public long GroupEventDefID { get { return m_bds.GetInt64(m_row, 2); } }
        public int RevCtrID { get { return m_bds.GetInt32(m_row, 3); } }
        public long GroupEventAreaID { get { return m_bds.GetInt64(m_row, 4); } }

        public GROUP_EVENT_DEF_DTL(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
