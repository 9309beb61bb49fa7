/*
 * Wraps one row of a BinaryDataSet as a read-only count sheet page record, reading columns 0 to 5
 * on demand; CmCountsheetID at column 2 comes before ObjectNumber at column 3.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    class CM_COUNTSHEET_PAGE
    {
        private BinaryDataSet m_bds = null;
        private int m_row = 0;

        public System.Int64 CmCountsheetPageID { get { return m_bds.GetInt64(m_row, 0); }}
        public System.Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); }}
        public System.Int64 CmCountsheetID { get { return m_bds.GetInt64(m_row, 2); }}
        public System.Int32 ObjectNumber { get { return m_bds.GetInt32(m_row, 3); }}
        public System.Int64 NameID { get { return m_bds.GetInt64(m_row, 4); }}
        public System.Int32 SortOrder { get { return m_bds.GetInt32(m_row, 5); }}

        public CM_COUNTSHEET_PAGE(BinaryDataSet bds, int row)
        {
            m_bds = bds; m_row = row;
        }
    }
}
