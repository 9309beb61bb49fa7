/*
 * Presents one group-event definition row of a binary data set as a read-only record. The System
 * import serves its three DateTime properties. Each value is read from row m_row of the shared set
 * on demand.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the GROUP_EVENT_DEF Simphony table.
    /// </summary>
    internal class GROUP_EVENT_DEF
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public long GroupEventDefID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public string EventCode { get { return m_bds.GetString(m_row, 4); } }
        public long GroupEventTypeID { get { return m_bds.GetInt64(m_row, 5); } }
        public long GroupEventSubTypeID { get { return m_bds.GetInt64(m_row, 6); } }
        public DateTime StartDateTime { get { return m_bds.GetDateTime(m_row, 7); } }
        public bool StartAutoTrigger { get { return m_bds.GetBoolean(m_row, 8); } }
        public DateTime EndDateTime { get { return m_bds.GetDateTime(m_row, 9); } }
        public bool EndAutoTrigger { get { return m_bds.GetBoolean(m_row, 10); } }
        /// <summary>
        /// NextGroupEventDefID at column 11 and PrevGroupEventDefID at column 15 have the same long
        /// type as GroupEventDefID.
        /// </summary>
        public long NextGroupEventDefID { get { return m_bds.GetInt64(m_row, 11); } }
        /// <summary>
        /// Columns 12 and 13 have no property, so Attendance is read from column 14.
        /// </summary>
        public long Attendance { get { return m_bds.GetInt64(m_row, 14); } }
        public long PrevGroupEventDefID { get { return m_bds.GetInt64(m_row, 15); } }
        public DateTime CancelDateTime { get { return m_bds.GetDateTime(m_row, 16); } }

        public GROUP_EVENT_DEF(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
