/*
 * Wraps one BinaryDataSet row holding a conversion between two currency IDs. Each property reads
 * its column by ordinal on every access.
 */
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class CURRENCY_CONVERSION
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int CurrConvID { get { return m_bds.GetInt32(m_row,0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,1); } }
        public int CurrencyID { get { return m_bds.GetInt32(m_row,2); } }
        public int DestCurrencyID { get { return m_bds.GetInt32(m_row,3); } }
        /// <summary>
        /// Rate comes back as a decimal. Both currency IDs are Int32, the same width CURRENCY uses
        /// for its CurrencyID.
        /// </summary>
        public decimal Rate { get { return m_bds.GetDecimal(m_row,4); } }
        /// <summary>
        /// ObjectNumber reads ordinal 7, and columns 5 and 6 are skipped.
        /// </summary>
        public int ObjectNumber { get { return m_bds.GetInt32(m_row,7); } }

        public CURRENCY_CONVERSION(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
