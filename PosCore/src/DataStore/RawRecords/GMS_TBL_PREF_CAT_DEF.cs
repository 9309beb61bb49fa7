/*
 * Exposes one BinaryDataSet row as get-only properties, each calling the typed getter for its
 * fixed column of the stored row on every access. IsExclusive is the only boolean, read from
 * column 4.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_TBL_PREF_CAT_DEF
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long PreferenceCatDefID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        public bool IsExclusive { get { return m_bds.GetBoolean(m_row, 4); } }

        public GMS_TBL_PREF_CAT_DEF(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
