/*
 * Presents one extension-application row of a binary data set as a read-only record of ten typed
 * columns. Values are fetched from row m_row on each access, so the set must outlive the record.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the EXTENSION_APPLICATION Simphony table.
    /// </summary>
    internal class EXTENSION_APPLICATION
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public long ExtensionApplicationID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public string Name { get { return m_bds.GetString(m_row, 2); } }
        public long DescriptionID { get { return m_bds.GetInt64(m_row, 3); } }
        public int ExtensionApplicationType { get { return m_bds.GetInt32(m_row, 4); } }
        public int InterfaceID { get { return m_bds.GetInt32(m_row, 5); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 6); } }
        /// <summary>
        /// Columns 7 and 8 have no property, so DataLevel starts again at index 9. Any new field
        /// needs its actual column number.
        /// </summary>
        public int DataLevel { get { return m_bds.GetInt32(m_row, 9); } }
        public int MaxChars { get { return m_bds.GetInt32(m_row, 10); } }
        public int MaxItems { get { return m_bds.GetInt32(m_row, 11); } }

        public EXTENSION_APPLICATION(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
