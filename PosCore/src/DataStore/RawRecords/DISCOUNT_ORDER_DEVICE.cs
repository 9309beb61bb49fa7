/*
 * Maps one BinaryDataSet row to typed properties. Each property is read by ordinal every time it
 * is accessed.
 */
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class DISCOUNT_ORDER_DEVICE
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int DscntOrdDvcID { get { return m_bds.GetInt32(m_row,0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,1); } }
        public int DscntID { get { return m_bds.GetInt32(m_row,2); } }
        /// <summary>
        /// OrdDvcIndex is Int32, and DscntID at ordinal 2 matches the width of DISCOUNT.DscntID.
        /// </summary>
        public int OrdDvcIndex { get { return m_bds.GetInt32(m_row,3); } }

        public DISCOUNT_ORDER_DEVICE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
