/*
 * Presents one row of a BinaryDataSet as typed properties. Each property reads a fixed column of
 * that row on every access, so values follow the data set and are not copied when the object is
 * built.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DINING_TABLE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int DiningTableID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        /// <summary>
        /// Columns 4 and 5 are not read by this class, so DiningTableClassNum jumps to column 6.
        /// </summary>
        public int DiningTableClassNum
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        public DINING_TABLE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
