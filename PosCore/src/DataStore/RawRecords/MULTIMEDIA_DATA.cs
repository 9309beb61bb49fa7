/*
 * Exposes one BinaryDataSet row as five typed properties, the last of which returns the row's
 * binary payload.
 */
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MULTIMEDIA_DATA
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int MediaDataID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public int MediaID
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        public int LangID
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        /// <summary>
        /// Each read of MediaData calls GetBytes again, so holding the result in a local avoids
        /// repeated calls when the data is used several times.
        /// </summary>
        public byte[] MediaData
        {
            get { return m_bds.GetBytes(m_row, 4); }
        }

        public MULTIMEDIA_DATA(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
