/*
 * Presents one BinaryDataSet row through properties on columns 0 to 3, 6 and 7, skipping columns 4
 * and 5. Unlike most records here, HierStrucID is not at column 1 but at column 6, after the
 * priority, type and description columns.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SYSTEM_TEMPLATE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int SystemTemplateID => m_bds.GetInt32(m_row, 0);
        public int Priority => m_bds.GetInt32(m_row, 1);
        public string SystemTemplateType => m_bds.GetString(m_row, 2);
        public string Description => m_bds.GetString(m_row, 3);
        public long HierStrucID => m_bds.GetInt64(m_row, 6);
        public long ContentDataID => m_bds.GetInt64(m_row, 7);

        public SYSTEM_TEMPLATE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
