/*
 * A typed view of one BinaryDataSet row, read by ordinal on each access. Its own key is Int64,
 * unlike the Int32 ID of STORED_VALUE_CARD.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class STORED_VALUE_CONFIG
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public long StoredValueConfigID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// Returned unparsed, since no bit names are defined for it here.
        /// </summary>
        public string OptionBits { get { return m_bds.GetString(m_row, 4); } }
        public STORED_VALUE_CONFIG(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
