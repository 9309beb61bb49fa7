/*
 * Presents one row of a binary data set as a read-only record with four typed columns. Nothing is
 * read when the record is built; each property reads its column from the shared set at row m_row
 * every time it is called.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the EMPLOYEE_CLASS_OPERATOR Simphony table.
    /// </summary>
    internal class EMPLOYEE_CLASS_OPERATOR
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public int EmployeeClassOperatorID { get { return m_bds.GetInt32(m_row, 0); } }
        public int EmpClassID { get { return m_bds.GetInt32(m_row, 1); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 2); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 3); } }

        /// <summary>
        /// Neither argument is checked, so a null set only fails later, with a
        /// NullReferenceException, when a property is first read.
        /// </summary>
        public EMPLOYEE_CLASS_OPERATOR(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
