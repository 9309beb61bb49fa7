using System.Text;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    /// <summary>
    /// Reads from a row of the MACRO table.
    /// </summary>
    internal class MACRO
    {
        /// <summary>
        /// No values are cached; reads go to the dataset row on each access.
        /// </summary>
        BinaryDataSet m_bds;
        int m_row;


        #region Accessors

        /// <summary>
        /// MacroID is 32-bit and is the key that MACRO_STEP rows refer to through their MacroID
        /// column.
        /// </summary>
        public int MacroID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 4); } }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bds">binary dataset containing the records</param>
        /// <param name="row">row index within the table</param>
        public MACRO(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
