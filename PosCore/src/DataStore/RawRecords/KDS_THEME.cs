using System.Text;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    /// <summary>
    /// Reads from a row of the KDS_THEME table.
    /// </summary>
    internal class KDS_THEME
    {
        /// <summary>
        /// Nothing is copied out of the dataset; each property reads its column when called.
        /// </summary>
        BinaryDataSet m_bds;
        int m_row;


        #region Accessors

        /// <summary>
        /// Column positions must match the KDS_THEME table layout.
        /// </summary>
        public long KdsThemeID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// The group mask is kept as a string column and returned without parsing.
        /// </summary>
        public string RvcGroupMask { get { return m_bds.GetString(m_row, 4); } }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bds">binary dataset containing the records</param>
        /// <param name="row">row index within the table</param>
        public KDS_THEME(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
