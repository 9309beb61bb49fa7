/*
 * Wraps one row of a BinaryDataSet and exposes its columns as typed read-only properties. The
 * object keeps only the set and the row index, and every property calls the matching getter with a
 * fixed column ordinal each time it is read. Nothing is copied or cached, so a property always
 * returns whatever the set holds at that moment. An invalid row index is not checked here; any
 * failure comes from the getter on the first read.
 */
using System;
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class CONTENT_DATA
    {
        /// <summary>
        /// Shared set that owns the data. The ordinals below index its columns 0 through 10 in
        /// order.
        /// </summary>
        private BinaryDataSet m_bds;
        private int m_row;
        public long ContentDataID { get { return m_bds.GetInt64(m_row,0); } }
        /// <summary>
        /// DataBlob at column 1 and EncConfiguration at column 10 come back as byte arrays. Each
        /// getter must match the stored type of its column.
        /// </summary>
        public Byte[] DataBlob { get { return m_bds.GetBytes(m_row,1); } }
        public string Source { get { return m_bds.GetString(m_row,2); } }
        public string FileNameOrigin { get { return m_bds.GetString(m_row,3); } }
        public int ContentTypeID { get { return m_bds.GetInt32(m_row,4); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,5); } }
        public string WriteToDiskFileName { get { return m_bds.GetString(m_row,6); } }
        public string Configuration { get { return m_bds.GetString(m_row,7); } }
        public string Target { get { return m_bds.GetString(m_row,8); } }
        public string DataText { get { return m_bds.GetString(m_row,9); } }
        public Byte[] EncConfiguration { get { return m_bds.GetBytes(m_row,10); } }

        public CONTENT_DATA(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
