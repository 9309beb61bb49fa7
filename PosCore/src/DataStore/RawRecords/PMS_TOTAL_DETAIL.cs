/*
 * Exposes one BinaryDataSet row with four contiguous columns as read-only properties, each read
 * from the set on access with the stored row index.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PMS_TOTAL_DETAIL
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int64 PmsTtlDtlID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 CheckDetailID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int16 PmsTtlIndex
        {
            get { return m_bds.GetInt16(m_row, 2); }
        }

        /// <summary>
        /// Total is the Decimal stored in the row, returned with no rounding.
        /// </summary>
        public Decimal Total
        {
            get { return m_bds.GetDecimal(m_row, 3); }
        }

        public PMS_TOTAL_DETAIL(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
