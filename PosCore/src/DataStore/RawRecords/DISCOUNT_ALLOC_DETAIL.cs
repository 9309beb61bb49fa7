/*
 * Wraps one BinaryDataSet row and reads each column by fixed ordinal every time a property is
 * accessed.
 */
using System;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class DISCOUNT_ALLOC_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public Int64 DscntAllocDtlID { get { return m_bds.GetInt64(m_row,0); } }
        public Int64 CheckDetailID { get { return m_bds.GetInt64(m_row,1); } }
        /// <summary>
        /// DscntDetailLink and ItemDetailLink are Int32 values in the same row, while the two IDs
        /// before them are Int64.
        /// </summary>
        public int DscntDetailLink { get { return m_bds.GetInt32(m_row,2); } }
        public int ItemDetailLink { get { return m_bds.GetInt32(m_row,3); } }
        public Int16 SubItem { get { return m_bds.GetInt16(m_row,4); } }
        /// <summary>
        /// IncludesMITax is a Boolean column, and InclusiveTax is a separate decimal at ordinal 7.
        /// </summary>
        public Boolean IncludesMITax { get { return m_bds.GetBoolean(m_row,5); } }
        public decimal Amount { get { return m_bds.GetDecimal(m_row,6); } }
        public decimal InclusiveTax { get { return m_bds.GetDecimal(m_row,7); } }

        public DISCOUNT_ALLOC_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
