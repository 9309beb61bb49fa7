/*
 * A read-only typed view of one BinaryDataSet row. Each property call reads its column again by
 * ordinal, so no value is cached.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SALES_ITEMIZER
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int SlsItmzrID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        /// <summary>
        /// Column 2 is read as Int16, not Int32.
        /// </summary>
        public short SlsItmzrIndex { get { return m_bds.GetInt16(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public SALES_ITEMIZER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
