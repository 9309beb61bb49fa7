/*
 * A typed view of one BinaryDataSet row that reads on each access. The record keeps only the set
 * reference and the row number.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SERVICE_CHARGE_ITEMIZER
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int SvcChgItmzrID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        /// <summary>
        /// An Int16 at ordinal 2, the same width as SvcChgItmzrIndex in
        /// SERVICE_CHG_ITMZR_SERVICE_CHG.
        /// </summary>
        public short SvcChgItmzrIndex { get { return m_bds.GetInt16(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public SERVICE_CHARGE_ITEMIZER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
