/*
 * Presents one timecard row as read-only properties over a BinaryDataSet, fetching each column by
 * its Timecard enum index on every access. The row mixes 64-bit IDs, a string Status, 32-bit
 * counters and codes, and two DateTime columns read through the data set's date accessor.
 */
using System;
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TIMECARD
    {
        BinaryDataSet m_bds;
        int m_row;

        public long TimecardID
        {
            get { return m_bds.GetInt64(m_row, (int)Timecard.TimecardID); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)Timecard.HierStrucID); }
        }

        public long EmployeeID
        {
            get { return m_bds.GetInt64(m_row, (int)Timecard.EmployeeID); }
        }

        /// <summary>
        /// Status is a string while ClockStatus is a separate 32-bit integer. The wrapper does not
        /// derive one from the other.
        /// </summary>
        public string Status
        {
            get { return m_bds.GetString(m_row, (int)Timecard.Status); }
        }

        public int ActiveRate
        {
            get { return m_bds.GetInt32(m_row, (int)Timecard.ActiveRate); }
        }

        /// <summary>
        /// BreakClockOut and PrintTime are whatever GetDateTime returns for the column. How an
        /// empty column is represented is decided by the data set, not here.
        /// </summary>
        public DateTime BreakClockOut
        {
            get { return m_bds.GetDateTime(m_row, (int)Timecard.BreakClockOut); }
        }

        public DateTime PrintTime
        {
            get { return m_bds.GetDateTime(m_row, (int)Timecard.PrintTime); }
        }

        /// <summary>
        /// PrintVersion, LineFind and Page are independent 32-bit columns with no checks in this
        /// class.
        /// </summary>
        public int PrintVersion
        {
            get { return m_bds.GetInt32(m_row, (int)Timecard.PrintVersion); }
        }

        public int LineFind
        {
            get { return m_bds.GetInt32(m_row, (int)Timecard.LineFind); }
        }

        public int Page
        {
            get { return m_bds.GetInt32(m_row, (int)Timecard.Page); }
        }

        public int ClockStatus
        {
            get { return m_bds.GetInt32(m_row, (int)Timecard.ClockStatus); }
        }

        /// <summary>
        /// JobCodeID is 32-bit, unlike the 64-bit EmployeeID.
        /// </summary>
        public int JobCodeID
        {
            get { return m_bds.GetInt32(m_row, (int)Timecard.JobCodeID); }
        }

        public TIMECARD(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
