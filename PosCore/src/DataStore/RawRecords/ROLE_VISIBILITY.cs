/*
 * Wraps one BinaryDataSet row with columns 0 to 3 as read-only properties, reading each from the
 * set on access with the stored row index.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class ROLE_VISIBILITY
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int64 RoleVisibilityID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 RoleID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        /// <summary>
        /// Read through GetBoolean. The class applies no rule of its own to this value.
        /// </summary>
        public Boolean VisibleForChildren
        {
            get { return m_bds.GetBoolean(m_row, 3); }
        }

        public ROLE_VISIBILITY(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
