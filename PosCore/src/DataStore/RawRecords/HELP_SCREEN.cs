/*
 * Exposes one BinaryDataSet row as get-only properties reading fixed columns on every access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class HELP_SCREEN
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int HlpScrnID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// Columns 4 and 5 are not exposed, so ScreenType starts at column 6; Address is string
        /// column 7 and HtmlID is 64-bit column 8.
        /// </summary>
        public short ScreenType { get { return m_bds.GetInt16(m_row, 6); } }
        public string Address { get { return m_bds.GetString(m_row, 7); } }
        public long HtmlID { get { return m_bds.GetInt64(m_row, 8); } }


        public HELP_SCREEN(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
