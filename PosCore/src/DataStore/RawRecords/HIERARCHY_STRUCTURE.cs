/*
 * Wraps one row of a BinaryDataSet and reads each of its seven columns, 0 through 6, on demand
 * through typed getters keyed by the stored row index. Nothing is copied at construction.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{

    internal class HIERARCHY_STRUCTURE
    {
        public Int64  HierStrucID               { get { return m_bds.GetInt64(m_row, 0); } }
        public int    HierID                    { get { return m_bds.GetInt32(m_row, 1); } }
        public int    HierUnitID                { get { return m_bds.GetInt32(m_row, 2); } }
        public Int64  ParentHierStrucID         { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// The only DateTime column in these records, read through GetDateTime.
        /// </summary>
        public DateTime CHANGETIME                { get { return m_bds.GetDateTime(m_row, 4); } }
        public String HierOptionBits            { get { return m_bds.GetString(   m_row, 5); } }
        public int   ZoneType                    { get { return m_bds.GetInt32(m_row, 6); } }

        /// <summary>
        /// No validation is done here. A bad row index only matters once a property is read.
        /// </summary>
        public HIERARCHY_STRUCTURE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        private BinaryDataSet m_bds;
        private int m_row;
    }
}
