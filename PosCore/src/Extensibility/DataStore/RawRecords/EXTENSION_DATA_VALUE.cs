/*
 * Presents one extension-data-value row of a binary data set as a read-only record of five
 * columns, 0 to 4 in order. Every getter reads row m_row on demand.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the EXTENSION_DATA_VALUE Simphony table.
    /// </summary>
    internal class EXTENSION_DATA_VALUE
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public long ExtensionDataValueID { get { return m_bds.GetInt64(m_row, 0); } }
        public long DataElementID { get { return m_bds.GetInt64(m_row, 1); } }
        public string XMLProperties { get { return m_bds.GetString(m_row, 2); } }
        /// <summary>
        /// This property has the same name and long type as
        /// EXTENSION_DATA_PROPERTY.ExtensionDataPropertyID.
        /// </summary>
        public long ExtensionDataPropertyID { get { return m_bds.GetInt64(m_row, 3); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 4); } }

        public EXTENSION_DATA_VALUE(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
