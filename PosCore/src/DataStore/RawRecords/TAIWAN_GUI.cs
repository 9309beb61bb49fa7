/*
 * A typed view of one BinaryDataSet row that holds a prefix string and a 16-bit threshold, each
 * read by ordinal on every access.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TAIWAN_GUI
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int TaiwanGuiID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public string Prefix { get { return m_bds.GetString(m_row, 2); } }
        /// <summary>
        /// An Int16, so values outside -32768 to 32767 cannot be represented.
        /// </summary>
        public short Threshold { get { return m_bds.GetInt16(m_row, 3); } }
        public TAIWAN_GUI(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
