/*
 * Reads one row of a BinaryDataSet through typed properties, fetching the fixed column of the
 * stored row on every access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DISCOUNT_ITEMIZER_DISCOUNT
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int DscntItmzrDscntID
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
        /// Columns 3 and 4 are not exposed, so DscntItmzrIndex comes from column 5 as a short.
        /// </summary>
        public short DscntItmzrIndex
        {
            get { return m_bds.GetInt16(m_row, 5); }
        }

        public DISCOUNT_ITEMIZER_DISCOUNT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
