/*
 * Exposes one BinaryDataSet row as get-only properties read from fixed columns each time they are
 * accessed. The row holds PreferenceAttrDefID at column 4 as a 64-bit value and
 * PreferenceAttrObjNum at column 5 as a 32-bit value, alongside a 32-bit DiningTableID.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class GMS_TBL_PREF_ASSIGN
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long PreferenceAssignID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public int DiningTableID { get { return m_bds.GetInt32(m_row, 3); } }
        public long PreferenceAttrDefID { get { return m_bds.GetInt64(m_row, 4); } }
        public int PreferenceAttrObjNum { get { return m_bds.GetInt32(m_row, 5); } }

        public GMS_TBL_PREF_ASSIGN(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
