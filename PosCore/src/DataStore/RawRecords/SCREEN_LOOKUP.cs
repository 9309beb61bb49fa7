/*
 * Wraps one BinaryDataSet row and returns each column on demand by a fixed ordinal. The record
 * holds only the set reference and the row index.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SCREEN_LOOKUP
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int SluID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int SluType { get { return m_bds.GetInt32(m_row, 2); } }
        public int DeviceType { get { return m_bds.GetInt32(m_row, 3); } }
        public int SluIndex { get { return m_bds.GetInt32(m_row, 4); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 5); } }
        /// <summary>
        /// This reads ordinal 9. Ordinals 6 through 8 have no property here, so the ordinals are
        /// not consecutive.
        /// </summary>
        public long PosRef { get { return m_bds.GetInt64(m_row, 9); } }
        public SCREEN_LOOKUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
