/*
 * Reads four contiguous columns of one BinaryDataSet row through typed read-only getters that
 * query the dataset each time.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SALES_ITEMIZER
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public SALES_ITEMIZER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public int SlsItmzrID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public short SlsItmzrIndex
        {
            // A 16-bit short at ordinal 2, between the two wider key columns.
            get { return m_bds.GetInt16(m_row, 2); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
    }
}
