/*
 * Presents one row of a BinaryDataSet as hierarchy structure fields, reading columns 0 to 6 by
 * fixed ordinal with a typed accessor on every property access and caching nothing.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class HIERARCHY_STRUCTURE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public Int32 HierID
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }
        public Int32 HierUnitID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        /// <summary>
        /// Same Int64 width as HierStrucID at column 0, so this value can be compared directly
        /// against that key in another row of this shape.
        /// </summary>
        public Int64 ParentHierStrucID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        /// <summary>
        /// Read through GetDateTime, so the conversion to DateTime is done by the dataset accessor,
        /// not here.
        /// </summary>
        public DateTime CHANGETIME
        {
            get { return m_bds.GetDateTime(m_row, 4); }
        }
        public string HierOptionBits
        {
            get { return m_bds.GetString(m_row, 5); }
        }
        public int ZoneType
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        public HIERARCHY_STRUCTURE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
