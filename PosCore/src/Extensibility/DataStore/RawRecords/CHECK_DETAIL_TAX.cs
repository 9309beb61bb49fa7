/*
 * Typed read-only view of a three-column BinaryDataSet row. Each getter fetches its cell at call
 * time.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class CHECK_DETAIL_TAX
    {
        /// <summary>
        /// The ordinals are contiguous from 0 to 2.
        /// </summary>
        private enum Columns
        {
            CheckDetailTaxID = 0,
            CheckDetailID = 1,
            TaxID = 2
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public Int64 CheckDetailTaxID { get { return m_bds.GetInt64(m_row, (int)Columns.CheckDetailTaxID); } }
        public Int64 CheckDetailID { get { return m_bds.GetInt64(m_row, (int)Columns.CheckDetailID); } }
        /// <summary>
        /// TaxID is read as a 32-bit int, while both other columns in this row are Int64.
        /// </summary>
        public int TaxID { get { return m_bds.GetInt32(m_row, (int)Columns.TaxID); } }

        public CHECK_DETAIL_TAX(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
