/*
 * Presents one BinaryDataSet row as typed host settings: text columns for the gateway, mask, host
 * name, options and version, plus numeric IDs and flags. All of them are read by ordinal on each
 * access, and the object holds only the set and the row.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SERVICE_HOST
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int ServiceHostID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 2); } }
        public int ServiceType { get { return m_bds.GetInt32(m_row, 3); } }
        /// <summary>
        /// Returned as the raw Int32 column, which this class does not convert to bool.
        /// </summary>
        public int IsConnectionless { get { return m_bds.GetInt32(m_row, 4); } }
        public string DefaultGateway { get { return m_bds.GetString(m_row, 5); } }
        public string NetMask { get { return m_bds.GetString(m_row, 6); } }
        public string HostName { get { return m_bds.GetString(m_row, 7); } }
        /// <summary>
        /// A raw option string, for which this class defines no named positions, unlike
        /// SERVICE_CHARGE.
        /// </summary>
        public string OptionBits { get { return m_bds.GetString(m_row, 8); } }
        public int SimphonyPlatform { get { return m_bds.GetInt32(m_row, 9); } }
        public string Version { get { return m_bds.GetString(m_row, 10); } }
        public long SecRecAuthKeyId { get { return m_bds.GetInt64(m_row, 11); } }
        public SERVICE_HOST(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
