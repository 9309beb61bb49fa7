/*
 * Exposes one BinaryDataSet row as get-only properties, each calling the typed getter for its
 * fixed column of the stored row on every access; System is imported for the three DateTime
 * columns.
 */
using Elmetor.EGatewayHandlerCommon;
using System;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GROUP_EVENT_STATUS
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long GroupEventStatusID { get { return m_bds.GetInt64(m_row, 0); } }
        public long GroupEventDefID { get { return m_bds.GetInt64(m_row, 1); } }
        public int Status { get { return m_bds.GetInt32(m_row, 2); } }
        public DateTime ActualStartDateTime { get { return m_bds.GetDateTime(m_row, 3); } }
        public DateTime ActualEndDateTime { get { return m_bds.GetDateTime(m_row, 4); } }
        public DateTime LastChangeDateTime { get { return m_bds.GetDateTime(m_row, 5); } }
        public long LastChangeEmployeeID { get { return m_bds.GetInt64(m_row, 6); } }
        public int LastChangeRevCtrID { get { return m_bds.GetInt32(m_row, 7); } }
        /// <summary>
        /// HierStrucID is the last column here, index 8, not index 1 as in most sibling records.
        /// </summary>
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 8); } }

        public GROUP_EVENT_STATUS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
