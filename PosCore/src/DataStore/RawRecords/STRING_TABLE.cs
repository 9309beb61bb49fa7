/*
 * Exposes one BinaryDataSet row of text, keyed by StringID, StringNumberID and LangID, with each
 * column read by ordinal on each access. It also provides string constants naming three columns.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class STRING_TABLE
    {
        /// <summary>
        /// No property reads a RevisionID column, so this name exists only as a constant.
        /// </summary>
        public const string RevisionIDName = "RevisionID";
        public const string StringIDName = "StringID";
        public const string StringNumberIDName = "StringNumberID";

        private BinaryDataSet m_bds;
        private int m_row;
        public long StringID { get { return m_bds.GetInt64(m_row, 0); } }
        public long StringNumberID { get { return m_bds.GetInt64(m_row, 1); } }
        public int LangID { get { return m_bds.GetInt32(m_row, 2); } }
        /// <summary>
        /// Ordinal 5, because ordinals 3 and 4 are not exposed.
        /// </summary>
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 5); } }
        public long PosRef { get { return m_bds.GetInt64(m_row, 6); } }
        public string StringText { get { return m_bds.GetString(m_row, 7); } }
        public STRING_TABLE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
