/*
 * Wraps one BinaryDataSet row with properties on columns 0 to 5 and 7, skipping column 6, and
 * reads the values on each get. StringNumberID is a long, the same type STRING_TABLE uses for its
 * StringNumberID column.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class STRING_NUMBERS
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long StringNumberID => m_bds.GetInt64(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int FileNum => m_bds.GetInt32(m_row, 2);
        public int ObjectNumber => m_bds.GetInt32(m_row, 3);
        public int DefSequenceNum => m_bds.GetInt32(m_row, 4);
        public int PrSequenceNum => m_bds.GetInt32(m_row, 5);
        public long PosRef => m_bds.GetInt64(m_row, 7);

        public STRING_NUMBERS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
