/*
 * Reads one row of a BinaryDataSet through typed properties bound to columns 0 to 5. Each get
 * calls the data set with the stored row.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SERIAL_NUMBER
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int SerNumID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int SerialIndex => m_bds.GetInt32(m_row, 2);
        /// <summary>
        /// MinVal, MaxVal and CurVal are read separately on each access; nothing here relates them
        /// or checks CurVal against the range.
        /// </summary>
        public long MinVal => m_bds.GetInt64(m_row, 3);
        public long MaxVal => m_bds.GetInt64(m_row, 4);
        public long CurVal => m_bds.GetInt64(m_row, 5);

        public SERIAL_NUMBER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
