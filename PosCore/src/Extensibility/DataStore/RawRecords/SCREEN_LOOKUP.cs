/*
 * Exposes one row of a BinaryDataSet as typed properties. Each property reads its column by a
 * fixed index on every get, and nothing is cached. Columns 6 to 8 have no property.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SCREEN_LOOKUP
    {
        private BinaryDataSet m_bds;
        /// <summary>
        /// Row index passed to every getter call; the constructor stores it without checking it
        /// against the data set.
        /// </summary>
        private int m_row;

        public int SluID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int SluType => m_bds.GetInt32(m_row, 2);
        public int DeviceType => m_bds.GetInt32(m_row, 3);
        public int SluIndex => m_bds.GetInt32(m_row, 4);
        public long NameID => m_bds.GetInt64(m_row, 5);
        public long PosRef => m_bds.GetInt64(m_row, 9);

        public SCREEN_LOOKUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
