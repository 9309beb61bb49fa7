/*
 * Presents one row of a BinaryDataSet as four read-only properties over columns 0 to 3, reading
 * each value on access rather than storing it.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DISCOUNT_MAIN_MENU_LEVEL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int DscntMainMenuLvlID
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
        /// MenuLvlIndex is returned as stored, with no range check.
        /// </summary>
        public int MenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public DISCOUNT_MAIN_MENU_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
