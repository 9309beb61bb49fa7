/*
 * Maps one BinaryDataSet row onto four get-only properties, each reading its fixed column for the
 * stored row when accessed; the constructor only keeps the data set and row index.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_REASON
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int GMSReasonDescID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public short GMSReasonIndex { get { return m_bds.GetInt16(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }

        public GMS_REASON(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
