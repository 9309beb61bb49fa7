/*
 * Reads one row of a BinaryDataSet as three properties over columns 0 to 2, each fetched on
 * access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DSCNT_ITMZR_DSCNT_DTL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long DscntItmzrDscntDtlID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        /// <summary>
        /// DscntDtlID is read as long and DscntItmzrID as int, using GetInt64 and GetInt32
        /// respectively.
        /// </summary>
        public long DscntDtlID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public int DscntItmzrID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public DSCNT_ITMZR_DSCNT_DTL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
