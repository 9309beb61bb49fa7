/*
 * Wraps one row of a BinaryDataSet as a read-only count sheet group detail record, reading columns
 * 0 to 7 on each access.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_COUNTSHEET_GROUP_DETAIL
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmCountsheetGroupDetailID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 CmCountsheetGroupID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int64 CmItemUnitID { get { return m_bds.GetInt64(m_row, 2); }}
        /// <summary>
        /// HierStrucID sits at column 3 in this record, after the two reference columns, unlike the
        /// column 1 used by most siblings.
        /// </summary>
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 3); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 4); }}
        public System.Int64 NameID { get { return m_bds.GetInt64(m_row, 5); }}
        public System.Int32 SortOrder { get { return m_bds.GetInt32(m_row, 6); }}
        public System.String OptionBits { get { return m_bds.GetString(m_row, 7); }}

        public CM_COUNTSHEET_GROUP_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
