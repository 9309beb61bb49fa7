/*
 * Reads one BinaryDataSet row that ties a StoredValueCardID, a description type and a line number
 * to a string number ID, each fetched by ordinal on access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class STORED_VALUE_CARD_DESCRIPTOR
    {
        private BinaryDataSet m_bds;
        private int m_row;
        /// <summary>
        /// An Int64 key, while the StoredValueCardID it carries is an Int32, as in
        /// STORED_VALUE_CARD.
        /// </summary>
        public long StoredValueCardDescID { get { return m_bds.GetInt64(m_row, 0); } }
        public int StoredValueCardID { get { return m_bds.GetInt32(m_row, 1); } }
        public int DescType { get { return m_bds.GetInt32(m_row, 2); } }
        public int LineNumber { get { return m_bds.GetInt32(m_row, 3); } }
        public long StringNumberID { get { return m_bds.GetInt64(m_row, 4); } }
        public STORED_VALUE_CARD_DESCRIPTOR(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
