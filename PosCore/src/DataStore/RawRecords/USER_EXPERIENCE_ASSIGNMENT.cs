/*
 * Wraps one user experience assignment row. It gives a 64-bit row ID and HierStrucID plus two
 * 32-bit object numbers, one of them for KDS, each read from the BinaryDataSet by
 * User_Experience_Assignment column index when its property is accessed. The wrapper returns
 * object numbers only and does not look up the records they refer to.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class USER_EXPERIENCE_ASSIGNMENT
    {
        BinaryDataSet m_bds;
        int m_row;

        public long UserExpAssignmentID
        {
            get { return m_bds.GetInt64(m_row, (int)User_Experience_Assignment.UserExpAssignmentID); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)User_Experience_Assignment.HierStrucID); }
        }

        public int DefaultUserExpObjectNumber
        {
            get { return m_bds.GetInt32(m_row, (int)User_Experience_Assignment.DefaultUserExpObjectNumber); }
        }

        public int DefaultKdsUserExpObjectNumber
        {
            get { return m_bds.GetInt32(m_row, (int)User_Experience_Assignment.DefaultKdsUserExpObjectNumber); }
        }

        public USER_EXPERIENCE_ASSIGNMENT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
