/*
 * Typed read-only wrapper for one BinaryDataSet row. Each getter passes the stored row and a fixed
 * column ordinal to the set, so values are read on every access.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class ROLE
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int64 RoleID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int32 ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        public Int32 RoleType
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        public String RoleComment
        {
            get { return m_bds.GetString(m_row, 5); }
        }

        /// <summary>
        /// Column 6 is not exposed, so RoleLevel reads ordinal 7. Keep ordinals tied to the set's
        /// layout.
        /// </summary>
        public Int32 RoleLevel
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }

        /// <summary>
        /// Stores both arguments without validation.
        /// </summary>
        public ROLE(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
