/*
 * Exposes one BinaryDataSet row through properties on columns 0 to 2 and 5 to 7, leaving columns 3
 * and 4 unexposed. StringText at column 7 is returned as read, and no language fallback is applied
 * here.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class STRING_TABLE
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long StringID => m_bds.GetInt64(m_row, 0);
        public long StringNumberID => m_bds.GetInt64(m_row, 1);
        public int LangID => m_bds.GetInt32(m_row, 2);
        public long HierStrucID => m_bds.GetInt64(m_row, 5);
        public long PosRef => m_bds.GetInt64(m_row, 6);
        public string StringText => m_bds.GetString(m_row, 7);

        public STRING_TABLE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
