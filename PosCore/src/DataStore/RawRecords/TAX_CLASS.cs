/*
 * A typed view of the first four columns of one BinaryDataSet row that reads on each access,
 * storing only the set reference and the row index.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TAX_CLASS
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int TaxClassID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// Does no validation, so any error from a bad row appears on the first property read.
        /// </summary>
        public TAX_CLASS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
