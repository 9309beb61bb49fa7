/*
 * Presents one event-schedule row of a binary data set as a read-only record. Twenty-five
 * properties cover columns 0 through 24 with no gaps, so each property's index equals its position
 * in the list. Values are read from the set at row m_row on every access and are never stored in
 * the record.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the EVENT_SCHEDULE Simphony table.
    /// </summary>
    internal class EVENT_SCHEDULE
    {
        /// <summary>
        /// Shared source of all column values; the record never writes to it.
        /// </summary>
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        /// <summary>
        /// Row index passed to every getter; it stays the same for the life of the record.
        /// </summary>
        private int m_row;

        public int ScheduleID { get { return m_bds.GetInt32(m_row, 0); } }
        public string Guid { get { return m_bds.GetString(m_row, 1); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 2); } }
        public int ServiceID { get { return m_bds.GetInt32(m_row, 3); } }
        /// <summary>
        /// ServiceType is read through GetInt16 and returned as a short, unlike the int identifiers
        /// around it.
        /// </summary>
        public short ServiceType { get { return m_bds.GetInt16(m_row, 4); } }
        public string EventName { get { return m_bds.GetString(m_row, 5); } }
        public string EventData { get { return m_bds.GetString(m_row, 6); } }
        public int ChainScheduleFromScheduleID { get { return m_bds.GetInt32(m_row, 7); } }
        /// <summary>
        /// The lower-case properties keep their column names as they stand. Each is an int from
        /// consecutive columns 8 to 20; the record does not convert or interpret them.
        /// </summary>
        public int event_duration_seconds { get { return m_bds.GetInt32(m_row, 8); } }
        public int freq_type { get { return m_bds.GetInt32(m_row, 9); } }
        public int freq_interval { get { return m_bds.GetInt32(m_row, 10); } }
        public int freq_subday_type { get { return m_bds.GetInt32(m_row, 11); } }
        public int freq_subday_interval { get { return m_bds.GetInt32(m_row, 12); } }
        public int freq_relative_interval { get { return m_bds.GetInt32(m_row, 13); } }
        public int freq_recurrence_factor { get { return m_bds.GetInt32(m_row, 14); } }
        public int active_start_date { get { return m_bds.GetInt32(m_row, 15); } }
        public int active_end_date { get { return m_bds.GetInt32(m_row, 16); } }
        public int active_start_time { get { return m_bds.GetInt32(m_row, 17); } }
        public int active_end_time { get { return m_bds.GetInt32(m_row, 18); } }
        public int next_run_date { get { return m_bds.GetInt32(m_row, 19); } }
        public int next_run_time { get { return m_bds.GetInt32(m_row, 20); } }
        /// <summary>
        /// Enabled comes back as an int, not a bool, so callers test it numerically.
        /// </summary>
        public int Enabled { get { return m_bds.GetInt32(m_row, 21); } }
        public int TZIndex { get { return m_bds.GetInt32(m_row, 22); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 23); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 24); } }

        /// <summary>
        /// No validation here; a null set fails only when a property is read.
        /// </summary>
        public EVENT_SCHEDULE(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
