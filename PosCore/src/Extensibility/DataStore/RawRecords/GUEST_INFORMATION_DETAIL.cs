/*
 * Presents one guest-information detail row of a binary data set as a read-only record of three
 * long columns, 0 to 2. Each is read from row m_row on demand.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the GUEST_INFORMATION_DETAIL Simphony table.
    /// </summary>
    internal class GUEST_INFORMATION_DETAIL
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public long GuestInfoDtlID { get { return m_bds.GetInt64(m_row, 0); } }
        public long CheckDetailID { get { return m_bds.GetInt64(m_row, 1); } }
        public long GuestInfoID { get { return m_bds.GetInt64(m_row, 2); } }

        public GUEST_INFORMATION_DETAIL(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
