/*
 * Exposes one BinaryDataSet row through typed properties. Each property reads its column by
 * ordinal at the moment it is accessed. The override fields are returned as the set holds them,
 * with no fallback to any default.
 */
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class DINING_TABLE_STATUS_DEF
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int DiningTableStatusDefID { get { return m_bds.GetInt32(m_row,0); } }
        /// <summary>
        /// DiningTableStatusDefSetID is Int32, the same width as the ID column of
        /// DINING_TABLE_STATUS_DEF_SET.
        /// </summary>
        public int DiningTableStatusDefSetID { get { return m_bds.GetInt32(m_row,1); } }
        public long NameID { get { return m_bds.GetInt64(m_row,2); } }
        public int StatusDefIndex { get { return m_bds.GetInt32(m_row,3); } }
        /// <summary>
        /// HierStrucID sits at ordinal 4 here, after StatusDefIndex, rather than near the start of
        /// the row.
        /// </summary>
        public long HierStrucID { get { return m_bds.GetInt64(m_row,4); } }
        public string ObjectKey { get { return m_bds.GetString(m_row,5); } }
        public string OverrideImageName { get { return m_bds.GetString(m_row,6); } }
        public string OverrideColor { get { return m_bds.GetString(m_row,7); } }
        public string OptionBits { get { return m_bds.GetString(m_row,8); } }
        public string OverrideFgndColor { get { return m_bds.GetString(m_row,9); } }

        public DINING_TABLE_STATUS_DEF(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
