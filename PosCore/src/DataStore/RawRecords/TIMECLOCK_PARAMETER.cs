/*
 * Presents one timeclock parameter row as typed properties read from a BinaryDataSet on every
 * access, using Timeclock_Parameter for column positions. Most limits are 16-bit integers,
 * StartOfWeek is a single byte, OptionBits is a string and TimeClockEnabled a boolean. The System
 * import supplies the Int16 and Byte names, which are the same types as short and byte.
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
    class TIMECLOCK_PARAMETER
    {
        BinaryDataSet m_bds;
        int m_row;

        public int TmClkParmID
        {
            get { return m_bds.GetInt32(m_row, (int)Timeclock_Parameter.TmClkParmID); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, (int)Timeclock_Parameter.HierStrucID); }
        }

        /// <summary>
        /// TimeClockEnabled is read independently of the other columns. The wrapper does not blank
        /// or alter the limits when it is false.
        /// </summary>
        public bool TimeClockEnabled
        {
            get { return m_bds.GetBoolean(m_row, (int)Timeclock_Parameter.TimeClockEnabled); }
        }

        public string OptionBits
        {
            get { return m_bds.GetString(m_row, (int)Timeclock_Parameter.OptionBits); }
        }

        /// <summary>
        /// EarlyIn, LateIn, EarlyOut and LateOut are separate 16-bit columns with no range checks
        /// applied here.
        /// </summary>
        public Int16 EarlyIn
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.EarlyIn); }
        }

        public Int16 LateIn
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.LateIn); }
        }

        public Int16 EarlyOut
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.EarlyOut); }
        }

        public Int16 LateOut
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.LateOut); }
        }

        /// <summary>
        /// Each Min and Max pair is read independently, so nothing in this class ensures that a Min
        /// value is not greater than its Max.
        /// </summary>
        public Int16 MinorUnpaidMin
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.MinorUnpaidMin); }
        }

        public Int16 MinorUnpaidMax
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.MinorUnpaidMax); }
        }

        public Int16 MinorPaidMin
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.MinorPaidMin); }
        }

        public Int16 MinorPaidMax
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.MinorPaidMax); }
        }

        public Int16 UnpaidMin
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.UnpaidMin); }
        }

        public Int16 UnpaidMax
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.UnpaidMax); }
        }

        public Int16 PaidMin
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.PaidMin); }
        }

        public Int16 PaidMax
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.PaidMax); }
        }

        /// <summary>
        /// StartOfDay is a 16-bit integer and is not converted to a time value here.
        /// </summary>
        public Int16 StartOfDay
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.StartOfDay); }
        }

        /// <summary>
        /// StartOfWeek uses the byte accessor, the only single-byte column in this record.
        /// </summary>
        public Byte StartOfWeek
        {
            get { return m_bds.GetByte(m_row, (int)Timeclock_Parameter.StartOfWeek); }
        }

        /// <summary>
        /// LinesPerCard and LineFeeds are plain 16-bit counts.
        /// </summary>
        public Int16 LinesPerCard
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.LinesPerCard); }
        }

        public Int16 LineFeeds
        {
            get { return m_bds.GetInt16(m_row, (int)Timeclock_Parameter.LineFeeds); }
        }

        public TIMECLOCK_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
