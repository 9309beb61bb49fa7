/*
 * Presents one row of a BinaryDataSet as hierarchy unit fields, reading columns 0 to 4 by fixed
 * ordinal on every property access, without caching.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class HIERARCHY_UNIT
    {
        private BinaryDataSet m_bds;
        private int m_row;

        /// <summary>
        /// Read as Int32. HIERARCHY_STRUCTURE.HierUnitID uses the same width, so the two values
        /// compare directly.
        /// </summary>
        public int HierUnitID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }
        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public int RevCtrID
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public int PropertyID
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        /// <summary>
        /// Keeps only the dataset reference and row index. Nothing is read until a property is
        /// accessed.
        /// </summary>
        public HIERARCHY_UNIT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
