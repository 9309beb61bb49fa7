/*
 * Exposes three contiguous columns, ordinals 0 to 2, of one BinaryDataSet row as read-only
 * properties, each read on every access.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class REPORT_PARAMETER
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public REPORT_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }


        public int RptParamID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// Returned as a string, not parsed into flags.
        /// </summary>
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 2); }
        }
    }
}
