/*
 * Reads five typed columns from one BinaryDataSet row: 0 to 3, then 6, since columns 4 and 5 have
 * no accessor.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class OPERATOR_TOUCHSCREEN
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int64 OperTouchscrnID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        /// <summary>
        /// OperatorID is Int64, the same type as OPERATOR.OperatorID, so the two values compare
        /// directly without conversion.
        /// </summary>
        public Int64 OperatorID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        public Int32 DeviceType
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public Int32 TouchscreenObjNum
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        public OPERATOR_TOUCHSCREEN(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
