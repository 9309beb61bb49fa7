/*
 * Maps one BinaryDataSet row to typed serving period fields, including two raw text masks. Each
 * column is read by ordinal whenever its property is called.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SERVING_PERIOD
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int ServingPeriodID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public int PeriodID { get { return m_bds.GetInt32(m_row, 3); } }
        public int TrkGrpID { get { return m_bds.GetInt32(m_row, 4); } }
        public int TableCount { get { return m_bds.GetInt32(m_row, 5); } }
        /// <summary>
        /// Returned unparsed, since this class defines no named bit positions.
        /// </summary>
        public string OptionBits { get { return m_bds.GetString(m_row, 6); } }
        /// <summary>
        /// Ordinal 9. Ordinals 7 and 8 have no property, so the later fields are offset from their
        /// place in property order.
        /// </summary>
        public string TaxMask { get { return m_bds.GetString(m_row, 9); } }
        public int MainLevelIndex { get { return m_bds.GetInt32(m_row, 10); } }
        public int SubLevelIndex { get { return m_bds.GetInt32(m_row, 11); } }
        public SERVING_PERIOD(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
