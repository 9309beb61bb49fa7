/*
 * Exposes one row of a BinaryDataSet as typed properties, each reading a fixed column of the
 * stored row whenever it is accessed. The object itself holds only the data set reference and the
 * row number.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class EMPLOYEE_CLASS
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int EmpClassID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        /// <summary>
        /// The four option bit properties read columns 4 to 7 as strings and leave parsing to
        /// callers.
        /// </summary>
        public string TransactionOptionBits
        {
            get { return m_bds.GetString(m_row, 4); }
        }

        public string IslOptionBits
        {
            get { return m_bds.GetString(m_row, 5); }
        }

        public string SupervisorOptionBits
        {
            get { return m_bds.GetString(m_row, 6); }
        }

        public string TimeclockOptionBits
        {
            get { return m_bds.GetString(m_row, 7); }
        }

        public int RmcAccLvlID
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }

        public int RwAccLvlID
        {
            get { return m_bds.GetInt32(m_row, 9); }
        }

        /// <summary>
        /// DayMinutesOvertime and PeriodMinutesOvertime are raw ints, and no time arithmetic
        /// happens here.
        /// </summary>
        public int DayMinutesOvertime
        {
            get { return m_bds.GetInt32(m_row, 10); }
        }

        public int PeriodMinutesOvertime
        {
            get { return m_bds.GetInt32(m_row, 11); }
        }

        public int PickupTransferStyle
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }

        /// <summary>
        /// Columns 13 to 15 are not exposed, so CMAccountingMethodID reads column 16.
        /// </summary>
        public int CMAccountingMethodID
        {
            get { return m_bds.GetInt32(m_row, 16); }
        }

        /// <summary>
        /// ServerBankingTemplateObjNum is a plain int object number and is not resolved to a record
        /// here.
        /// </summary>
        public int ServerBankingTemplateObjNum
        {
            get { return m_bds.GetInt32(m_row, 17); }
        }

        public EMPLOYEE_CLASS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
