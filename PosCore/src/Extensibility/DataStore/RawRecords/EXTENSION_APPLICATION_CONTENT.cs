/*
 * Presents one extension-application-content row of a binary data set as a read-only record of
 * nine typed columns. Each getter reads row m_row when called; no value is kept in the record.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the EXTENSION_APPLICATION_CONTENT Simphony table.
    /// </summary>
    internal class EXTENSION_APPLICATION_CONTENT
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public long ExtensionApplicationContentID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 2); } }
        /// <summary>
        /// Columns 3 and 4 are skipped, so ContentDataID is column 5, and the indices that follow
        /// run from 6 to 10 without further gaps.
        /// </summary>
        public long ContentDataID { get { return m_bds.GetInt64(m_row, 5); } }
        public long ExtensionApplicationID { get { return m_bds.GetInt64(m_row, 6); } }
        public long DescriptionID { get { return m_bds.GetInt64(m_row, 7); } }
        public string ZoneableKey { get { return m_bds.GetString(m_row, 8); } }
        public string MinimumCompatibility { get { return m_bds.GetString(m_row, 9); } }
        public string MaximumCompatibility { get { return m_bds.GetString(m_row, 10); } }

        public EXTENSION_APPLICATION_CONTENT(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
