/*
 * Exposes one BinaryDataSet row through typed properties. Each property reads its column by
 * ordinal at the moment it is accessed, using the set and row passed to the constructor.
 */
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class CREDIT_DRIVER_INSTANCE
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int CredDrvInstID { get { return m_bds.GetInt32(m_row,0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row,2); } }
        public long NameID { get { return m_bds.GetInt64(m_row,3); } }
        public int CredDrvID { get { return m_bds.GetInt32(m_row,4); } }
        public string ConfigInfo { get { return m_bds.GetString(m_row,5); } }
        /// <summary>
        /// ServiceID reads ordinal 8, and columns 6 and 7 have no property here. The ordinals
        /// follow the set's column layout, not the order of the properties.
        /// </summary>
        public int ServiceID { get { return m_bds.GetInt32(m_row,8); } }

        public CREDIT_DRIVER_INSTANCE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
