/*
 * Wraps one row of a BinaryDataSet as a read-only item unit record, reading columns 0 to 7 on
 * demand.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_ITEM_UNITS
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmItemUnitID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int64 CmItemID { get { return m_bds.GetInt64(m_row, 2); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 3); }}
        public System.Int64 NameID { get { return m_bds.GetInt64(m_row, 4); }}
        /// <summary>
        /// Denominator at column 5 comes before Numerator at column 6; no division is done here, so
        /// a zero denominator is returned as is.
        /// </summary>
        public System.Int32 Denominator { get { return m_bds.GetInt32(m_row, 5); }}
        public System.Int32 Numerator { get { return m_bds.GetInt32(m_row, 6); }}
        public System.String OptionBits { get { return m_bds.GetString(m_row, 7); }}

        public CM_ITEM_UNITS(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
