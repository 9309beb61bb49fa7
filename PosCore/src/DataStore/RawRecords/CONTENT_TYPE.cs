/*
 * Reads one row of a BinaryDataSet through typed properties. Each property passes the stored row
 * index and a fixed ordinal to the set's getter on every access. The constructor only stores the
 * two arguments.
 */
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class CONTENT_TYPE
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int ContentTypeID { get { return m_bds.GetInt32(m_row,0); } }
        public string Description { get { return m_bds.GetString(m_row,1); } }
        public string ConfigurationType { get { return m_bds.GetString(m_row,2); } }
        public string LoadType { get { return m_bds.GetString(m_row,3); } }
        public string Comments { get { return m_bds.GetString(m_row,4); } }
        public string Source { get { return m_bds.GetString(m_row,5); } }
        /// <summary>
        /// NameID is read as Int64, unlike ContentTypeID at column 0, which is Int32.
        /// </summary>
        public long NameID { get { return m_bds.GetInt64(m_row,6); } }

        public CONTENT_TYPE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
