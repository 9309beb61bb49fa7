/*
 * Wraps one row of a BinaryDataSet as a read-only par level item record, reading columns 0 to 6 on
 * demand.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_PAR_LEVEL_ITEM
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmParLeveItemID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int64 CmParLevelID { get { return m_bds.GetInt64(m_row, 2); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 3); }}
        public System.Int32 CmItemUnitObjNum { get { return m_bds.GetInt32(m_row, 4); }}
        public System.Int32 Value { get { return m_bds.GetInt32(m_row, 5); }}
        /// <summary>
        /// Returns a plain Int32 from GetInt32, not the System.DayOfWeek enum.
        /// </summary>
        public System.Int32 DayOfWeek { get { return m_bds.GetInt32(m_row, 6); }}

        public CM_PAR_LEVEL_ITEM(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
