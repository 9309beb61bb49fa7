/*
 * Reads one BinaryDataSet row by a fixed ordinal on each access. It also carries the key column's
 * name as a string constant.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class STRING_NUMBERS
    {
        /// <summary>
        /// Holds the same text as STRING_TABLE.StringNumberIDName.
        /// </summary>
        public const string StringNumberIDName = "StringNumberID";

        private BinaryDataSet m_bds;
        private int m_row;
        public long StringNumberID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int FileNum { get { return m_bds.GetInt32(m_row, 2); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 3); } }
        public int DefSequenceNum { get { return m_bds.GetInt32(m_row, 4); } }
        public int PrSequenceNum { get { return m_bds.GetInt32(m_row, 5); } }
        /// <summary>
        /// Ordinal 7, because ordinal 6 has no property.
        /// </summary>
        public long PosRef { get { return m_bds.GetInt64(m_row, 7); } }
        public STRING_NUMBERS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
