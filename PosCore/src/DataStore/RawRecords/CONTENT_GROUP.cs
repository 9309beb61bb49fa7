/*
 * Gives typed, read-only access to one row of a BinaryDataSet. Each property calls the set's
 * getter with this row and a fixed ordinal on every access, so nothing is copied. The constructor
 * does not validate the row.
 */
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class CONTENT_GROUP
    {
        private BinaryDataSet m_bds;
        private int m_row;
        /// <summary>
        /// Ordinals run 0 to 7 with no gaps. ContentGroupID is read as Int32 while HierStrucID
        /// needs Int64, so each getter's width must match its column.
        /// </summary>
        public int ContentGroupID { get { return m_bds.GetInt32(m_row,0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,1); } }
        public string Name { get { return m_bds.GetString(m_row,2); } }
        public int GroupType { get { return m_bds.GetInt32(m_row,3); } }
        public string Description { get { return m_bds.GetString(m_row,4); } }
        public int OwnerServiceID { get { return m_bds.GetInt32(m_row,5); } }
        public string Data { get { return m_bds.GetString(m_row,6); } }
        public int Options { get { return m_bds.GetInt32(m_row,7); } }

        public CONTENT_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
