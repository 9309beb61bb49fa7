/*
 * Wraps one BinaryDataSet row and exposes selected columns as typed properties read on each
 * access. Columns 7 through 9 are not exposed.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class JOB_CODE
    {
        public int   JobCodeID              { get { return m_bds.GetInt32(m_row, 0); } }
        public Int64 HierStrucID            { get { return m_bds.GetInt64(m_row, 1); } }
        public int   ObjectNumber           { get { return m_bds.GetInt32(m_row, 2); } }
        public Int64 NameID                 { get { return m_bds.GetInt64(m_row, 3); } }
        public int   ReportGroup            { get { return m_bds.GetInt32(m_row, 4); } }
        public String OptionBits            { get { return m_bds.GetString(m_row, 5); } }
        /// <summary>
        /// Read as 64-bit, like HierStrucID in column 1, and kept as a separate column.
        /// </summary>
        public Int64 AvailableHierStrucID   { get { return m_bds.GetInt64(m_row, 6); } }
        /// <summary>
        /// Jumps from column 6 to column 10, skipping 7, 8 and 9.
        /// </summary>
        public Int64 RoleID                 { get { return m_bds.GetInt64(m_row, 10); }}
        public int EmpClassID               { get { return m_bds.GetInt32(m_row, 11); } }
        public int   ClkInPrivLevel         { get { return m_bds.GetInt32(m_row, 12); } }

        /// <summary>
        /// Stores the data set and row. No read happens until a property is used.
        /// </summary>
        public JOB_CODE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        private BinaryDataSet m_bds;
        private int m_row;
    }
}
