/*
 * Read-only typed view of one BinaryDataSet row for a RoleID with three Int16 privilege columns,
 * each fetched from the set whenever read.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class ROLE_PRIVILEGE
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int64 RolePrivilegeID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 RoleID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        /// <summary>
        /// The three Int16 values are returned as stored. This class does no access check with
        /// them.
        /// </summary>
        public Int16 PrivilegeType
        {
            get { return m_bds.GetInt16(m_row, 2); }
        }

        public Int16 PrivilegeNumber
        {
            get { return m_bds.GetInt16(m_row, 3); }
        }

        public Int16 PrivilegeAccess
        {
            get { return m_bds.GetInt16(m_row, 4); }
        }

        public ROLE_PRIVILEGE(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
