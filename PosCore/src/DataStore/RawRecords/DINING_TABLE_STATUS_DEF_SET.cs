/*
 * Maps one BinaryDataSet row to typed properties. Each property is read by ordinal on every
 * access.
 */
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class DINING_TABLE_STATUS_DEF_SET
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int DiningTableStatusDefSetID { get { return m_bds.GetInt32(m_row,0); } }
        public long NameID { get { return m_bds.GetInt64(m_row,1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row,2); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,3); } }
        /// <summary>
        /// DefaultIndex reads ordinal 6, and columns 4 and 5 have no property. Both indexes are
        /// Int32.
        /// </summary>
        public int DefaultIndex { get { return m_bds.GetInt32(m_row,6); } }
        public int DisabledIndex { get { return m_bds.GetInt32(m_row,7); } }

        public DINING_TABLE_STATUS_DEF_SET(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
