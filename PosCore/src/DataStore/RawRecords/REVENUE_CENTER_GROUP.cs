/*
 * Exposes one BinaryDataSet row with columns 0 to 4 as read-only properties, each value fetched
 * from the set whenever it is read.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class REVENUE_CENTER_GROUP
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        /// <summary>
        /// Int32, matching the RvcGroupID column that REVENUE_CENTER_GROUP_RVC reads with the same
        /// width.
        /// </summary>
        public Int32 RvcGroupID
        {
            get { return m_bds.GetInt32(m_row, 0); }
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

        public String RvcGroupComment
        {
            get { return m_bds.GetString(m_row, 4); }
        }

        /// <summary>
        /// Stores both arguments unchecked.
        /// </summary>
        public REVENUE_CENTER_GROUP(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
