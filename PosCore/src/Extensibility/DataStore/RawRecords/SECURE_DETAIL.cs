/*
 * Wraps one row of a BinaryDataSet, mapping columns 0 to 4 to typed properties that read the data
 * set again on each access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class SECURE_DETAIL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public long SecureDetailID => m_bds.GetInt64(m_row, 0);
        public long CheckDetailID => m_bds.GetInt64(m_row, 1);
        public string PlainData => m_bds.GetString(m_row, 2);
        /// <summary>
        /// Each get of SecureData calls GetBytes again, so a caller that needs the value more than
        /// once can hold the result.
        /// </summary>
        public byte[] SecureData => m_bds.GetBytes(m_row, 3);
        public int EncryptionKeyID => m_bds.GetInt32(m_row, 4);

        public SECURE_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
