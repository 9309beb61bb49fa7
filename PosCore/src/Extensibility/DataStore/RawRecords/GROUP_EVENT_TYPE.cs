/*
 * Presents one group-event type row of a binary data set as a read-only record of six consecutive
 * columns, 0 to 5. Values are read from row m_row each time a property is called.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the GROUP_EVENT_TYPE Simphony table.
    /// </summary>
    internal class GROUP_EVENT_TYPE
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public long GroupEventTypeID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// The two menu-level indices are ints from columns 4 and 5.
        /// </summary>
        public int MenuLvlIndex { get { return m_bds.GetInt32(m_row, 4); } }
        public int SubMenuLvlIndex { get { return m_bds.GetInt32(m_row, 5); } }

        public GROUP_EVENT_TYPE(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
