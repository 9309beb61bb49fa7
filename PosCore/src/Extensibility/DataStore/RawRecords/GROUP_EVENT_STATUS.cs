/*
 * Presents one group-event status row of a binary data set as a read-only record of nine columns,
 * 0 to 8 with no gaps. The System import is needed for the three DateTime values. Each property
 * reads row m_row of the shared set when accessed.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the GROUP_EVENT_STATUS Simphony table.
    /// </summary>
    internal class GROUP_EVENT_STATUS
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public long GroupEventStatusID { get { return m_bds.GetInt64(m_row, 0); } }
        public long GroupEventDefID { get { return m_bds.GetInt64(m_row, 1); } }
        public int Status { get { return m_bds.GetInt32(m_row, 2); } }
        /// <summary>
        /// Columns 3, 4 and 5 are all read with GetDateTime; Status, just before them at column 2,
        /// is an int.
        /// </summary>
        public DateTime ActualStartDateTime { get { return m_bds.GetDateTime(m_row, 3); } }
        public DateTime ActualEndDateTime { get { return m_bds.GetDateTime(m_row, 4); } }
        public DateTime LastChangeDateTime { get { return m_bds.GetDateTime(m_row, 5); } }
        public long LastChangeEmployeeID { get { return m_bds.GetInt64(m_row, 6); } }
        public int LastChangeRevCtrID { get { return m_bds.GetInt32(m_row, 7); } }
        /// <summary>
        /// HierStrucID is the last column here, index 8, not column 1 as in most other records.
        /// </summary>
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 8); } }

        public GROUP_EVENT_STATUS(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
