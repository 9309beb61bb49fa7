/*
 * Gives typed read-only access to one BinaryDataSet row, with each getter reading its fixed
 * ordinal from the stored dataset and row.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class POSTING_PARAMETER
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public POSTING_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
        
        public int PostParamID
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
        public int AutoSvcChgGuests
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        /// <summary>
        /// Ordinal 6 follows 3, so columns 4 and 5 are not exposed.
        /// </summary>
        public int CarryOverDays
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
    }
}
