/*
 * Presents one BinaryDataSet row as typed properties that mix text, numeric and date columns. Each
 * getter reads its ordinal from the shared set at call time, so the object is only a set reference
 * plus a row number.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SERVICE
    {
        /// <summary>
        /// The set may be shared by other records built over it. This class only reads from it.
        /// </summary>
        private BinaryDataSet m_bds;
        private int m_row;
        public int ServiceID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ServiceHostID { get { return m_bds.GetInt32(m_row, 2); } }
        public string Protocol { get { return m_bds.GetString(m_row, 3); } }
        public int Port { get { return m_bds.GetInt32(m_row, 4); } }
        public string URL { get { return m_bds.GetString(m_row, 5); } }
        public short ServiceType { get { return m_bds.GetInt16(m_row, 6); } }
        public string Description { get { return m_bds.GetString(m_row, 7); } }
        public long SecAuthCurrentKeyID { get { return m_bds.GetInt64(m_row, 8); } }
        public long SecAuthOldKeyID { get { return m_bds.GetInt64(m_row, 9); } }
        /// <summary>
        /// The only DateTime column in this record, read through GetDateTime instead of a numeric
        /// getter.
        /// </summary>
        public DateTime ClearTotalsTime { get { return m_bds.GetDateTime(m_row, 10); } }
        public int DbUpdateFrequency { get { return m_bds.GetInt32(m_row, 11); } }
        public SERVICE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
