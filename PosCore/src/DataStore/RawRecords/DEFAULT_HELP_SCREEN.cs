/*
 * Maps one BinaryDataSet row to four integer properties. Each property is read by ordinal on every
 * access.
 */
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class DEFAULT_HELP_SCREEN
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int DefHlpScrnID { get { return m_bds.GetInt32(m_row,0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,1); } }
        public int ScreenType { get { return m_bds.GetInt32(m_row,2); } }
        /// <summary>
        /// HlpScrnID is Int32, while HierStrucID at ordinal 1 is Int64.
        /// </summary>
        public int HlpScrnID { get { return m_bds.GetInt32(m_row,3); } }

        public DEFAULT_HELP_SCREEN(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
