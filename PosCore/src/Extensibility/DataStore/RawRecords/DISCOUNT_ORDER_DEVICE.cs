/*
 * Exposes one row of a BinaryDataSet as four properties over columns 0 to 3. Only the data set and
 * row index are held, so each read goes back to the data set.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DISCOUNT_ORDER_DEVICE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int DscntOrdDvcID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public int DscntID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        /// <summary>
        /// OrdDvcIndex is a raw int with no range check.
        /// </summary>
        public int OrdDvcIndex
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public DISCOUNT_ORDER_DEVICE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
