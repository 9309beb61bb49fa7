/*
 * Gives typed read-only access to the contiguous ordinals 0 to 6 of one BinaryDataSet row; each
 * getter reads its column from the stored dataset and row on every call.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class REPORT_GROUP
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public REPORT_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public int RptGrpID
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
        public short RptGrpType
        {
            // Read as a 16-bit short, unlike the 32-bit RptGrpID.
            get { return m_bds.GetInt16(m_row, 4); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 5); }
        }
        /// <summary>
        /// Read through GetDateTime and returned as stored.
        /// </summary>
        public DateTime LastPostingTime
        {
            get { return m_bds.GetDateTime(m_row, 6); }
        }
    }
}
