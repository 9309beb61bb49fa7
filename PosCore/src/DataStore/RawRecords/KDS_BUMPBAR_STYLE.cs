/*
 * Exposes a BinaryDataSet row through typed getters that re-read the data set each time. Only
 * columns 0 to 4, 7 and 8 are mapped.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class KDS_BUMPBAR_STYLE
    {
        public long   KdsBumpbarStyleID     { get { return m_bds.GetInt64(m_row, 0); } }
        public long   HierStrucID           { get { return m_bds.GetInt64(m_row, 1); } }
        public int    ObjectNumber          { get { return m_bds.GetInt32(m_row, 2); } }
        public long   NameID                { get { return m_bds.GetInt64(m_row, 3); } }
        public int    LangID                { get { return m_bds.GetInt32(m_row, 4); } }
        /// <summary>
        /// Columns 5 and 6 are skipped. Both auto-bump values are read as 64-bit from columns 7 and
        /// 8.
        /// </summary>
        public long AutoBumpTime            { get { return m_bds.GetInt64(m_row, 7); } }
        public long AutoBumpCheckCount      { get { return m_bds.GetInt64(m_row, 8); } }

        /// <summary>
        /// Stores references only. Any error from a bad row appears on property access.
        /// </summary>
        public KDS_BUMPBAR_STYLE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        private BinaryDataSet m_bds;
        private int m_row;
    }
}
