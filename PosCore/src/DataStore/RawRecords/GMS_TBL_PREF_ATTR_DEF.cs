/*
 * Wraps one BinaryDataSet row as get-only properties reading fixed columns on access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_TBL_PREF_ATTR_DEF
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long PreferenceAttrDefID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        /// <summary>
        /// PreferenceCatDefID at column 2 carries the same name as key column 0 of
        /// GMS_TBL_PREF_CAT_DEF. ObjectNumber here sits at column 5, after NameID and CodeID,
        /// instead of column 2.
        /// </summary>
        public long PreferenceCatDefID { get { return m_bds.GetInt64(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public long CodeID { get { return m_bds.GetInt64(m_row, 4); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 5); } }
        public bool IsExclusive { get { return m_bds.GetBoolean(m_row, 6); } }

        public GMS_TBL_PREF_ATTR_DEF(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
