/*
 * Exposes one row of a BinaryDataSet as four typed properties over columns 0 to 3, each read from
 * the data set when accessed.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DISCOUNT_ITEMIZER
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int DscntItmzrID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        /// <summary>
        /// DscntItmzrIndex is a short read with GetInt16, unlike the int ID in column 0.
        /// </summary>
        public short DscntItmzrIndex
        {
            get { return m_bds.GetInt16(m_row, 2); }
        }

        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        public DISCOUNT_ITEMIZER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
