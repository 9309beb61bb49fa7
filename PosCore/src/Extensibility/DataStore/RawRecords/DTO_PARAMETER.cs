/*
 * Reads one row of a BinaryDataSet through typed properties, with each getter passing the stored
 * row and a fixed column number.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DTO_PARAMETER
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int DTOParamID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 2); }
        }

        /// <summary>
        /// The order type indexes are raw ints with no range check.
        /// </summary>
        public int DeliveryOrdTypeIndex
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public int TakeoutOrdTypeIndex
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        /// <summary>
        /// Columns 5 and 6 are not exposed, so CurbsideOrdTypeIndex reads column 7.
        /// </summary>
        public int CurbsideOrdTypeIndex
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }

        public DTO_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
