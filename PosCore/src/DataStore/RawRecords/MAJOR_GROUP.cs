using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    /// <summary>
    /// Reads from a row of the MAJOR_GROUP table.
    /// </summary>
    internal class MAJOR_GROUP
    {
        /// <summary>
        /// Each property reads its column at call time.
        /// </summary>
        BinaryDataSet m_bds;
        int m_row;


        #region Accessors

        /// <summary>
        /// Columns 0 to 4 map in order to MAJOR_GROUP.
        /// </summary>
        public int MajGrpID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public int ReportGroup { get { return m_bds.GetInt32(m_row, 4); } }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bds">binary dataset containing the records</param>
        /// <param name="row">row index within the table</param>
        public MAJOR_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
