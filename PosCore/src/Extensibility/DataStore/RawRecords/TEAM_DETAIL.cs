/*
 * Maps columns 0 to 4 of one BinaryDataSet row to typed properties read on each get. TeamEmpIndex
 * is a short, and CheckDetailID and EmployeeID are long, as in SERVICE_CHARGE_DETAIL.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class TEAM_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long TeamDtlID => m_bds.GetInt64(m_row, 0);
        public long CheckDetailID => m_bds.GetInt64(m_row, 1);
        public short TeamEmpIndex => m_bds.GetInt16(m_row, 2);
        public long EmployeeID => m_bds.GetInt64(m_row, 3);
        public int RoleCode => m_bds.GetInt32(m_row, 4);

        public TEAM_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
