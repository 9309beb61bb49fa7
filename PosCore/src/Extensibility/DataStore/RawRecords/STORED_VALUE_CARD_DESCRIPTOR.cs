/*
 * Reads columns 0 to 4 of one BinaryDataSet row on demand. StoredValueCardID is an int, matching
 * STORED_VALUE_CARD.StoredValueCardID, and StringNumberID is a long, matching
 * STRING_NUMBERS.StringNumberID.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class STORED_VALUE_CARD_DESCRIPTOR
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long StoredValueCardDescID => m_bds.GetInt64(m_row, 0);
        public int StoredValueCardID => m_bds.GetInt32(m_row, 1);
        public int DescType => m_bds.GetInt32(m_row, 2);
        public int LineNumber => m_bds.GetInt32(m_row, 3);
        public long StringNumberID => m_bds.GetInt64(m_row, 4);

        public STORED_VALUE_CARD_DESCRIPTOR(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
