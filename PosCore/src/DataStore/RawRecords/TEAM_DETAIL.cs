/*
 * Gives typed read access to one team detail row held in a BinaryDataSet. Each getter fetches its
 * column by its Team_Detail enum index on every call. TeamDtlID, CheckDetailID and EmployeeID use
 * the 64-bit accessor, TeamEmpIndex the 16-bit one and RoleCode the 32-bit one. Each property's
 * type is tied to the accessor it calls.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TEAM_DETAIL
    {
        BinaryDataSet m_bds;
        int m_row;

        public long TeamDtlID
        {
            get { return m_bds.GetInt64(m_row, (int)Team_Detail.TeamDtlID); }
        }

        public long CheckDetailID
        {
            get { return m_bds.GetInt64(m_row, (int)Team_Detail.CheckDetailID); }
        }
        public short TeamEmpIndex
        {
            get { return m_bds.GetInt16(m_row, (int)Team_Detail.TeamEmpIndex); }
        }
        public long EmployeeID
        {
            get { return m_bds.GetInt64(m_row, (int)Team_Detail.EmployeeID); }
        }
        public int RoleCode
        {
            get { return m_bds.GetInt32(m_row, (int)Team_Detail.RoleCode); }
        }

        public TEAM_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
