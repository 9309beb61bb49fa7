/*
 * Presents one touchscreen-assignment row of a binary data set as a read-only record. Each of the
 * five properties reads columns 0 to 4 of row m_row at call time, so nothing is cached.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    /// <summary>
    /// Represents a raw record from the EMPLOYEE_CLASS_TOUCHSCREEN Simphony table.
    /// </summary>
    internal class EMPLOYEE_CLASS_TOUCHSCREEN
    {
        private Elmetor.EGatewayHandlerCommon.BinaryDataSet m_bds;
        private int m_row;

        public int EmpClassTouchscrnID { get { return m_bds.GetInt32(m_row, 0); } }
        /// <summary>
        /// Column order differs from the operator record: HierStrucID is column 1 and EmpClassID is
        /// column 2 here, so indices can't be copied between record classes.
        /// </summary>
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int EmpClassID { get { return m_bds.GetInt32(m_row, 2); } }
        public int DeviceType { get { return m_bds.GetInt32(m_row, 3); } }
        public int DfltTouchscreen { get { return m_bds.GetInt32(m_row, 4); } }

        public EMPLOYEE_CLASS_TOUCHSCREEN(Elmetor.EGatewayHandlerCommon.BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
