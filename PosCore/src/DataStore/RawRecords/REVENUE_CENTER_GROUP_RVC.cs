/*
 * Read-only view of one BinaryDataSet row that pairs an RvcGroupID with a RevCtrID. Both are
 * Int32, like the IDs of REVENUE_CENTER_GROUP and REVENUE_CENTER.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class REVENUE_CENTER_GROUP_RVC
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 RvcGroupRvcID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int32 RvcGroupID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public Int32 RevCtrID
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        /// <summary>
        /// Stores the set and row unchecked. The readonly fields fix the row for the wrapper's
        /// life.
        /// </summary>
        public REVENUE_CENTER_GROUP_RVC(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
