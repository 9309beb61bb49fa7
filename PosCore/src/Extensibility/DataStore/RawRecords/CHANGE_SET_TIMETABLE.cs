/*
 * Gives typed access to one BinaryDataSet row. Each property reads its cell on demand from the
 * stored row, through an ordinal from Columns. Four of the columns are read as DateTime, and this
 * class applies no time-zone conversion or range check to any of them.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class CHANGE_SET_TIMETABLE
    {
        /// <summary>
        /// Unlike most sibling records, HierStrucID is not at ordinal 1 here; it comes last, at 7,
        /// after ChangeSetID at 6.
        /// </summary>
        private enum Columns
        {
            ChangeSetTimetableID = 0,
            StartTime = 1,
            EndTime = 2,
            TimeIsLocal = 3,
            MinLeadTime = 4,
            MaxLeadTime = 5,
            ChangeSetID = 6,
            HierStrucID = 7
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public Int64 ChangeSetTimetableID { get { return m_bds.GetInt64(m_row, (int)Columns.ChangeSetTimetableID); } }
        /// <summary>
        /// StartTime and EndTime are returned as stored, with no check that StartTime comes before
        /// EndTime.
        /// </summary>
        public DateTime StartTime { get { return m_bds.GetDateTime(m_row, (int)Columns.StartTime); } }
        public DateTime EndTime { get { return m_bds.GetDateTime(m_row, (int)Columns.EndTime); } }
        /// <summary>
        /// TimeIsLocal is read as a String through GetString, not as a bool, so callers get the
        /// stored text.
        /// </summary>
        public String TimeIsLocal { get { return m_bds.GetString(m_row, (int)Columns.TimeIsLocal); } }
        /// <summary>
        /// MinLeadTime and MaxLeadTime are read as DateTime values, not as intervals.
        /// </summary>
        public DateTime MinLeadTime { get { return m_bds.GetDateTime(m_row, (int)Columns.MinLeadTime); } }
        public DateTime MaxLeadTime { get { return m_bds.GetDateTime(m_row, (int)Columns.MaxLeadTime); } }
        public int ChangeSetID { get { return m_bds.GetInt32(m_row, (int)Columns.ChangeSetID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }

        public CHANGE_SET_TIMETABLE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
