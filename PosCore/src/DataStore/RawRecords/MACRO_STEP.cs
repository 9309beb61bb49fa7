using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    /// <summary>
    /// Reads from a row of the MACRO_STEP table.
    /// </summary>
    internal class MACRO_STEP
    {
        /// <summary>
        /// Properties are live reads of the dataset row.
        /// </summary>
        BinaryDataSet m_bds;
        int m_row;


        #region Accessors

        public int MacroStepID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int MacroID { get { return m_bds.GetInt32(m_row, 2); } }
        /// <summary>
        /// StepNumber is returned as stored; it is not ordered or validated here.
        /// </summary>
        public int StepNumber { get { return m_bds.GetInt32(m_row, 3); } }
        public int KeyType { get { return m_bds.GetInt32(m_row, 4); } }
        public int KeyNumber { get { return m_bds.GetInt32(m_row, 5); } }
        /// <summary>
        /// Columns 6 and 7 have no accessor, so the level indexes are at columns 8 and 9.
        /// </summary>
        public int MainLevelIndex { get { return m_bds.GetInt32(m_row, 8); } }
        public int SubLevelIndex { get { return m_bds.GetInt32(m_row, 9); } }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bds">binary dataset containing the records</param>
        /// <param name="row">row index within the table</param>
        public MACRO_STEP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
