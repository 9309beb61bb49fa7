/*
 * Maps one BinaryDataSet row to five typed, read-only properties. Each one reads its cell on
 * demand using the stored row index and an ordinal from Columns.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class APPLICATION_TEXT
    {
        /// <summary>
        /// The ordinals are contiguous from 0 to 4; TextKey is column 4.
        /// </summary>
        private enum Columns
        {
            ApplicationTextID = 0,
            HierStrucID = 1,
            TextID = 2,
            ApplicationKey = 3,
            TextKey = 4
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public int ApplicationTextID { get { return m_bds.GetInt32(m_row, (int)Columns.ApplicationTextID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        public Int64 TextID { get { return m_bds.GetInt64(m_row, (int)Columns.TextID); } }
        /// <summary>
        /// ApplicationKey is read with GetByte, which is the narrowest numeric read in this class.
        /// </summary>
        public byte ApplicationKey { get { return m_bds.GetByte(m_row, (int)Columns.ApplicationKey); } }
        public String TextKey { get { return m_bds.GetString(m_row, (int)Columns.TextKey); } }

        public APPLICATION_TEXT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
