/*
 * Reads one BinaryDataSet row that associates an SvcChgID with an itemizer index. Each column is
 * fetched by ordinal at access time.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SERVICE_CHG_ITMZR_SERVICE_CHG
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int SvcChgItmzrSvcChgID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int SvcChgID { get { return m_bds.GetInt32(m_row, 2); } }
        /// <summary>
        /// Taken from ordinal 5, because ordinals 3 and 4 are not exposed.
        /// </summary>
        public short SvcChgItmzrIndex { get { return m_bds.GetInt16(m_row, 5); } }
        public SERVICE_CHG_ITMZR_SERVICE_CHG(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
