/*
 * Presents one BinaryDataSet row over the contiguous ordinals 0 to 11 as read-only properties. The
 * constructor stores the dataset and row, and each getter reads its own column on every call.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class PRINTER
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public PRINTER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public int PrinterID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        /// <summary>
        /// ConnectionString and ConfigurationString are returned as raw strings; this class does
        /// not parse them.
        /// </summary>
        public string ConnectionString
        {
            get { return m_bds.GetString(m_row, 4); }
        }
        public string ConfigurationString
        {
            get { return m_bds.GetString(m_row, 5); }
        }
        public int ServiceID
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        /// <summary>
        /// LineFeedsPerFormFeed and TrailingLinefeeds are 16-bit shorts, while PrinterID and
        /// ServiceID are 32-bit ints.
        /// </summary>
        public short LineFeedsPerFormFeed
        {
            get { return m_bds.GetInt16(m_row, 7); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 8); }
        }
        public string LocalOptionBits
        {
            get { return m_bds.GetString(m_row, 9); }
        }
        /// <summary>
        /// 64-bit, unlike the 32-bit PrinterID at ordinal 0.
        /// </summary>
        public long KdsClientID
        {
            get { return m_bds.GetInt64(m_row, 10); }
        }
        public short TrailingLinefeeds
        {
            get { return m_bds.GetInt16(m_row, 11); }
        }
    }
}
