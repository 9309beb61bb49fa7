/*
 * Typed wrapper over a single BinaryDataSet row. Each property reads its cell at call time from
 * the stored row, using an ordinal from Columns, and the class holds no copies of the values.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class AUTOFIRE_PARAMETER
    {
        /// <summary>
        /// Ordinals 0 to 5 are contiguous, then the enum resumes at 8 for MaxDays. Columns 6 and 7
        /// are not read, and entries after OptionBits are offset from their position in the list.
        /// </summary>
        private enum Columns
        {
            AutofireParamID = 0,
            HierStrucID = 1,
            WorkstationID = 2,
            MaxChecks = 3,
            TendMedID = 4,
            OptionBits = 5,
            MaxDays = 8,
            EmployeeID = 9,
            BackupDelay = 10
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public int AutofireParamID { get { return m_bds.GetInt32(m_row, (int)Columns.AutofireParamID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        public int WorkstationID { get { return m_bds.GetInt32(m_row, (int)Columns.WorkstationID); } }
        public int MaxChecks { get { return m_bds.GetInt32(m_row, (int)Columns.MaxChecks); } }
        public int TendMedID { get { return m_bds.GetInt32(m_row, (int)Columns.TendMedID); } }
        /// <summary>
        /// OptionBits is read as a String through GetString.
        /// </summary>
        public String OptionBits { get { return m_bds.GetString(m_row, (int)Columns.OptionBits); } }
        /// <summary>
        /// MaxDays uses GetInt16, so its range is that of a 16-bit integer; changing the type here
        /// means changing the Get call as well.
        /// </summary>
        public Int16 MaxDays { get { return m_bds.GetInt16(m_row, (int)Columns.MaxDays); } }
        /// <summary>
        /// EmployeeID is read as Int64 even though WorkstationID and TendMedID are 32-bit ints.
        /// </summary>
        public Int64 EmployeeID { get { return m_bds.GetInt64(m_row, (int)Columns.EmployeeID); } }
        public int BackupDelay { get { return m_bds.GetInt32(m_row, (int)Columns.BackupDelay); } }

        public AUTOFIRE_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
