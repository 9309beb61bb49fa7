/*
 * Presents one extension-data-property row of a binary data set as a read-only record. Fourteen
 * properties cover columns 0 through 13 in order. Each value is read from row m_row of the shared
 * set at access time.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the EXTENSION_DATA_PROPERTY Simphony table.
    /// </summary>
    internal class EXTENSION_DATA_PROPERTY
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public long ExtensionDataPropertyID { get { return m_bds.GetInt64(m_row, 0); } }
        public string Name { get { return m_bds.GetString(m_row, 1); } }
        public int DbTableID { get { return m_bds.GetInt32(m_row, 2); } }
        public int ValueType { get { return m_bds.GetInt32(m_row, 3); } }
        public string ValueLimits { get { return m_bds.GetString(m_row, 4); } }
        public int SortPriority { get { return m_bds.GetInt32(m_row, 5); } }
        public int DisplayWidth { get { return m_bds.GetInt32(m_row, 6); } }
        public long DisplayNameID { get { return m_bds.GetInt64(m_row, 7); } }
        /// <summary>
        /// The three flags, IsEditable, IsViewable and IsDownloadable, are read with GetBoolean
        /// from columns 8, 9 and 11. CommentID sits between them at column 10.
        /// </summary>
        public bool IsEditable { get { return m_bds.GetBoolean(m_row, 8); } }
        public bool IsViewable { get { return m_bds.GetBoolean(m_row, 9); } }
        public long CommentID { get { return m_bds.GetInt64(m_row, 10); } }
        public bool IsDownloadable { get { return m_bds.GetBoolean(m_row, 11); } }
        /// <summary>
        /// HierStrucID comes near the end of this record, at column 12, not at column 1 as in most
        /// of the other record classes.
        /// </summary>
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 12); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 13); } }

        public EXTENSION_DATA_PROPERTY(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
