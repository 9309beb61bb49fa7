/*
 * Gives read-only typed access to four contiguous columns, ordinals 0 to 3, of one BinaryDataSet
 * row, reading each from the stored dataset and row on every access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class ORDER_TYPE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public ORDER_TYPE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public int OrdTypeID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public short OrdTypeIndex
        {
            // Read as a 16-bit short; ORDER_TYPE_PARAMETER reads its OrdTypeIndex as a 32-bit int.
            get { return m_bds.GetInt16(m_row, 2); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
    }
}
