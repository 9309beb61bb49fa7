/*
 * Presents one row of a BinaryDataSet as typed properties over columns 0 to 11. System is imported
 * for the DateTime type of ClearTotalsTime. The data set and row are fixed at construction, and
 * every property reads through them on demand.
 */
using Elmetor.EGatewayHandlerCommon;
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SERVICE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int ServiceID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int ServiceHostID => m_bds.GetInt32(m_row, 2);
        public string Protocol => m_bds.GetString(m_row, 3);
        public int Port => m_bds.GetInt32(m_row, 4);
        public string URL => m_bds.GetString(m_row, 5);
        public short ServiceType => m_bds.GetInt16(m_row, 6);
        public string Description => m_bds.GetString(m_row, 7);
        public long SecAuthCurrentKeyID => m_bds.GetInt64(m_row, 8);
        public long SecAuthOldKeyID => m_bds.GetInt64(m_row, 9);
        /// <summary>
        /// Column 10 is read with GetDateTime, and this class applies no conversion to the value.
        /// </summary>
        public DateTime ClearTotalsTime => m_bds.GetDateTime(m_row, 10);
        public int DbUpdateFrequency => m_bds.GetInt32(m_row, 11);

        public SERVICE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
