/*
 * Presents one schedule-instance row of a binary data set as a read-only record with eleven
 * columns, 0 to 10 in order. The System import is needed only for the two DateTime properties.
 * Each getter reads row m_row from the set when called.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the EVENT_SCHEDULE_INSTANCE Simphony table.
    /// </summary>
    internal class EVENT_SCHEDULE_INSTANCE
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public int ScheduleInstanceID { get { return m_bds.GetInt32(m_row, 0); } }
        public string Guid { get { return m_bds.GetString(m_row, 1); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 2); } }
        public int ScheduleID { get { return m_bds.GetInt32(m_row, 3); } }
        public int ServiceID { get { return m_bds.GetInt32(m_row, 4); } }
        public short ServiceType { get { return m_bds.GetInt16(m_row, 5); } }
        public string EventName { get { return m_bds.GetString(m_row, 6); } }
        public string EventData { get { return m_bds.GetString(m_row, 7); } }
        public int RunStatus { get { return m_bds.GetInt32(m_row, 8); } }
        /// <summary>
        /// StartDateTime and EndDateTime are read with GetDateTime from columns 9 and 10; they are
        /// the only non-numeric, non-string values in this record.
        /// </summary>
        public DateTime StartDateTime { get { return m_bds.GetDateTime(m_row, 9); } }
        public DateTime EndDateTime { get { return m_bds.GetDateTime(m_row, 10); } }

        public EVENT_SCHEDULE_INSTANCE(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
