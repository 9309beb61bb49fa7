/*
 * Presents columns 0 to 11 of one BinaryDataSet row as typed properties fetched on each access.
 * Network fields such as DefaultGateway, NetMask and HostName come back as plain strings, with no
 * parsing or validation in this class.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SERVICE_HOST
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int ServiceHostID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public long NameID => m_bds.GetInt64(m_row, 2);
        public int ServiceType => m_bds.GetInt32(m_row, 3);
        /// <summary>
        /// IsConnectionless is an int column, not a bool, so callers compare it numerically.
        /// </summary>
        public int IsConnectionless => m_bds.GetInt32(m_row, 4);
        public string DefaultGateway => m_bds.GetString(m_row, 5);
        public string NetMask => m_bds.GetString(m_row, 6);
        public string HostName => m_bds.GetString(m_row, 7);
        public string OptionBits => m_bds.GetString(m_row, 8);
        public int SimphonyPlatform => m_bds.GetInt32(m_row, 9);
        public string Version => m_bds.GetString(m_row, 10);
        public long SecRecAuthKeyId => m_bds.GetInt64(m_row, 11);

        public SERVICE_HOST(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
