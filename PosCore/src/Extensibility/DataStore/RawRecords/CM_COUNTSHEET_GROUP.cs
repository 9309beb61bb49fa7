/*
 * Wraps one row of a BinaryDataSet as a read-only count sheet group record, reading columns 0 to 8
 * on each access.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_COUNTSHEET_GROUP
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmCountsheetGroupID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 CmCountsheetID { get { return m_bds.GetInt64(m_row, 1); }}
        /// <summary>
        /// HierStrucID is column 2 here, not column 1 as in most sibling records, so getters cannot
        /// be copied between these classes without renumbering.
        /// </summary>
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 2); }}
        public System.Int64 CmItemID { get { return m_bds.GetInt64(m_row, 3); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 4); }}
        public System.Int64 NameID { get { return m_bds.GetInt64(m_row, 5); }}
        public System.Int64 CmCountsheetPageID { get { return m_bds.GetInt64(m_row, 6); }}
        public System.Int32 SortOrder { get { return m_bds.GetInt32(m_row, 7); }}
        public System.String OptionBits { get { return m_bds.GetString(m_row, 8); }}

        public CM_COUNTSHEET_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
