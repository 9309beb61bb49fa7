/*
 * Wraps a single row of a BinaryDataSet. Each property reads its cell at access time, using the
 * row index fixed in the constructor and an ordinal taken from the Columns enum.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class ADD_TRANSFER_REVENUE_CENTER
    {
        /// <summary>
        /// Ordinals run 0 to 3 with no gaps; XferIndex, for example, comes from column 2.
        /// </summary>
        private enum Columns
        {
            AddTransRevCtrID = 0,
            HierStrucID = 1,
            XferIndex = 2,
            RevCtrID = 3
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public int AddTransRevCtrID { get { return m_bds.GetInt32(m_row, (int)Columns.AddTransRevCtrID); } }
        /// <summary>
        /// HierStrucID is read as Int64 while the other three columns are read as 32-bit ints, so a
        /// property's type and its Get call have to change together.
        /// </summary>
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        public int XferIndex { get { return m_bds.GetInt32(m_row, (int)Columns.XferIndex); } }
        public int RevCtrID { get { return m_bds.GetInt32(m_row, (int)Columns.RevCtrID); } }

        public ADD_TRANSFER_REVENUE_CENTER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
