/*
 * Exposes one BinaryDataSet row as typed properties. Each property reads its column by ordinal
 * every time it is accessed.
 */
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class CURRENCY_PARAMETER
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int CurrParamID { get { return m_bds.GetInt32(m_row,0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,1); } }
        public string OptionBits { get { return m_bds.GetString(m_row,2); } }
        public int CurrencyID { get { return m_bds.GetInt32(m_row,3); } }
        /// <summary>
        /// AlternateCurrencyID and CurrencyID are both Int32, matching the width of CURRENCY's
        /// CurrencyID column.
        /// </summary>
        public int AlternateCurrencyID { get { return m_bds.GetInt32(m_row,4); } }

        public CURRENCY_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
