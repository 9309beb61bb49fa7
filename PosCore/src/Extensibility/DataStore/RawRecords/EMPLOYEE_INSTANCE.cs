/*
 * Presents one employee-instance row of a binary data set as a read-only record of seventeen typed
 * columns. The record holds only the set and a row index, and each getter reads its value from
 * them when called. Several records can share one set, each pointing at a different row.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the EMPLOYEE_INSTANCE Simphony table.
    /// </summary>
    internal class EMPLOYEE_INSTANCE
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public long EmployeeInstanceID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public long EmployeeID { get { return m_bds.GetInt64(m_row, 2); } }
        public int EmpClassID { get { return m_bds.GetInt32(m_row, 3); } }
        public int RevCtrID { get { return m_bds.GetInt32(m_row, 4); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 5); } }
        public bool Training { get { return m_bds.GetBoolean(m_row, 6); } }
        public int LdsID { get { return m_bds.GetInt32(m_row, 7); } }
        public string PayrollID { get { return m_bds.GetString(m_row, 8); } }
        public int LateGrace { get { return m_bds.GetInt32(m_row, 9); } }
        public string Status { get { return m_bds.GetString(m_row, 10); } }
        /// <summary>
        /// Columns 11 and 12 have no property, so the index jumps from 10 to 13. A new property
        /// must use the column's real position, not the next unused number.
        /// </summary>
        public bool BankDeclared { get { return m_bds.GetBoolean(m_row, 13); } }
        public string MyLaborPrivilegeBits { get { return m_bds.GetString(m_row, 14); } }
        public int WsID { get { return m_bds.GetInt32(m_row, 15); } }
        public int ShiftNumber { get { return m_bds.GetInt32(m_row, 16); } }
        public int AuthorizeClockInsPriv { get { return m_bds.GetInt32(m_row, 17); } }
        public int PerformClockInPriv { get { return m_bds.GetInt32(m_row, 18); } }

        /// <summary>
        /// Only the reference and the index are kept; a null set shows up as a
        /// NullReferenceException on the first property read.
        /// </summary>
        public EMPLOYEE_INSTANCE(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
