/*
 * Gives typed read access to five consecutive columns, 0 through 4, of a single BinaryDataSet row,
 * re-reading the data set on each property access.
 */
using System;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class HIERARCHY_UNIT
    {
        public int   HierUnitID        { get { return m_bds.GetInt32(m_row, 0); } }
        public int   ObjectNumber      { get { return m_bds.GetInt32(m_row, 1); } }
        /// <summary>
        /// NameID is read as a 64-bit value, while the other four columns are read as 32-bit.
        /// </summary>
        public Int64 NameID            { get { return m_bds.GetInt64(m_row, 2); } }
        public int   RevCtrID          { get { return m_bds.GetInt32(m_row, 3); } }
        public int   PropertyID        { get { return m_bds.GetInt32(m_row, 4); } }

        public HIERARCHY_UNIT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        private BinaryDataSet m_bds;
        private int m_row;
    }
}
