/*
 * Gives typed access to one row of a BinaryDataSet. Each property reads its column by fixed
 * ordinal from the stored set and row at the moment it is accessed.
 */
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class CURRENCY_INSTANCE
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int CurrInstID { get { return m_bds.GetInt32(m_row,0); } }
        /// <summary>
        /// CurrInstIndex sits at ordinal 1. Because of this, HierStrucID here is at ordinal 2
        /// rather than 1.
        /// </summary>
        public int CurrInstIndex { get { return m_bds.GetInt32(m_row,1); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,2); } }
        public string OptionBits { get { return m_bds.GetString(m_row,3); } }
        public int CurrencyID { get { return m_bds.GetInt32(m_row,4); } }

        public CURRENCY_INSTANCE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
