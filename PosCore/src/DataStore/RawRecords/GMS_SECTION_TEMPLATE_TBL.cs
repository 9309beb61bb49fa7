/*
 * Views one BinaryDataSet row through get-only properties read from fixed columns on access. Each
 * row carries TemplateID, DiningTableID and SectionID side by side, with DiningTableID read as
 * 32-bit and the other identifiers as 64-bit.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_SECTION_TEMPLATE_TBL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long ID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public long TemplateID { get { return m_bds.GetInt64(m_row, 2); } }
        public int DiningTableID { get { return m_bds.GetInt32(m_row, 3); } }
        public long SectionID { get { return m_bds.GetInt64(m_row, 4); } }

        public GMS_SECTION_TEMPLATE_TBL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
