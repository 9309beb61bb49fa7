/*
 * Exposes one BinaryDataSet row as get-only properties read from fixed columns on each access.
 * System is imported only for the DateTime returned by LastAccessedDate, which reads column 4.
 */
using Elmetor.EGatewayHandlerCommon;
using System;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_SECTION_TEMPLATE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long TemplateID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public DateTime LastAccessedDate { get { return m_bds.GetDateTime(m_row, 4); } }

        public GMS_SECTION_TEMPLATE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
