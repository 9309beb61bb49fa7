/*
 * Wraps one BinaryDataSet row with properties on columns 0 to 6 and 9 to 11; columns 7 and 8 are
 * not exposed. Each get calls the data set with the stored row.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SERVING_PERIOD
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int ServingPeriodID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int ObjectNumber => m_bds.GetInt32(m_row, 2);
        public int PeriodID => m_bds.GetInt32(m_row, 3);
        public int TrkGrpID => m_bds.GetInt32(m_row, 4);
        public int TableCount => m_bds.GetInt32(m_row, 5);
        public string OptionBits => m_bds.GetString(m_row, 6);
        /// <summary>
        /// TaxMask and OptionBits are raw strings from the data set, and no bit interpretation is
        /// done here.
        /// </summary>
        public string TaxMask => m_bds.GetString(m_row, 9);
        public int MainLevelIndex => m_bds.GetInt32(m_row, 10);
        public int SubLevelIndex => m_bds.GetInt32(m_row, 11);

        public SERVING_PERIOD(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
