/*
 * Gives typed access to one BinaryDataSet row that pairs a text column with a byte-array column
 * and an Int32 key ID. Every value is fetched on each read.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class SECURE_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public long SecureDetailID { get { return m_bds.GetInt64(m_row, 0); } }
        public long CheckDetailID { get { return m_bds.GetInt64(m_row, 1); } }
        public string PlainData { get { return m_bds.GetString(m_row, 2); } }
        /// <summary>
        /// Each access calls GetBytes again, so the caller gets whatever array that call returns.
        /// </summary>
        public Byte[] SecureData { get { return m_bds.GetBytes(m_row, 3); } }
        public int EncryptionKeyID { get { return m_bds.GetInt32(m_row, 4); } }
        public SECURE_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
