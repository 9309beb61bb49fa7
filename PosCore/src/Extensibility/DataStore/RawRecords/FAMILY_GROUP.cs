/*
 * Presents one family-group row of a binary data set as a read-only record of six consecutive
 * columns, 0 to 5. Each property reads row m_row when called. The constructor checks neither
 * argument.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the FAMILY_GROUP Simphony table.
    /// </summary>
    internal class FAMILY_GROUP
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public int FamGrpID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// MajGrpID is an int read from column 4, and ReportGroup follows at column 5.
        /// </summary>
        public int MajGrpID { get { return m_bds.GetInt32(m_row, 4); } }
        public int ReportGroup { get { return m_bds.GetInt32(m_row, 5); } }

        public FAMILY_GROUP(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
