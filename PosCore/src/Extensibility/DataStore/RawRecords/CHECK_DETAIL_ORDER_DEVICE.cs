/*
 * Wraps one three-column BinaryDataSet row. Each property reads its cell from the stored row when
 * it is accessed.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class CHECK_DETAIL_ORDER_DEVICE
    {
        /// <summary>
        /// The ordinals are 0 to 2 with no gaps.
        /// </summary>
        private enum Columns
        {
            CheckDetailOrdDvcID = 0,
            CheckDetailID = 1,
            OrdDvcIndex = 2
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public Int64 CheckDetailOrdDvcID { get { return m_bds.GetInt64(m_row, (int)Columns.CheckDetailOrdDvcID); } }
        /// <summary>
        /// CheckDetailID is Int64, the type CHECK_DETAIL uses for its own CheckDetailID.
        /// OrdDvcIndex is a 32-bit int.
        /// </summary>
        public Int64 CheckDetailID { get { return m_bds.GetInt64(m_row, (int)Columns.CheckDetailID); } }
        public int OrdDvcIndex { get { return m_bds.GetInt32(m_row, (int)Columns.OrdDvcIndex); } }

        public CHECK_DETAIL_ORDER_DEVICE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
