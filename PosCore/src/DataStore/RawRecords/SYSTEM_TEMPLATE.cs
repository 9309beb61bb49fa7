/*
 * Reads one BinaryDataSet row as typed template fields, each fetched by ordinal when accessed. The
 * template type is a string column, not a numeric code.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SYSTEM_TEMPLATE
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int SystemTemplateID { get { return m_bds.GetInt32(m_row, 0); } }
        public int Priority { get { return m_bds.GetInt32(m_row, 1); } }
        public string SystemTemplateType { get { return m_bds.GetString(m_row, 2); } }
        public string Description { get { return m_bds.GetString(m_row, 3); } }
        /// <summary>
        /// HierStrucID sits at ordinal 6 here, not at 1 as in most records, and ordinals 4 and 5
        /// are skipped.
        /// </summary>
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 6); } }
        public long ContentDataID { get { return m_bds.GetInt64(m_row, 7); } }
        public SYSTEM_TEMPLATE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
