/*
 * Presents one row of a BinaryDataSet as job code fields, reading each column by fixed ordinal
 * with a typed accessor on every property access and holding no copy of the values.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class JOB_CODE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int JobCodeID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        /// <summary>
        /// This property and AvailableHierStrucID are both Int64 columns, the same width as the
        /// HIERARCHY_STRUCTURE key.
        /// </summary>
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        public int ReportGroup
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 5); }
        }
        public Int64 AvailableHierStrucID
        {
            get { return m_bds.GetInt64(m_row, 6); }
        }
        /// <summary>
        /// Ordinals jump from 6 to 10, and no property reads columns 7 to 9. The ordinals follow
        /// the dataset's real column positions, not a running count.
        /// </summary>
        public Int64 RoleID
        {
            get { return m_bds.GetInt64(m_row, 10); }
        }
        public int EmpClassID
        {
            get { return m_bds.GetInt32(m_row, 11); }
        }
        public int ClkInPrivLevel
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }

        /// <summary>
        /// Captures the dataset and row without validation. Errors from either appear only on the
        /// first property read.
        /// </summary>
        public JOB_CODE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
