/*
 * Maps one BinaryDataSet row to four ID properties. Each property is read by ordinal on every
 * access from the stored set and row.
 */
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class CONTENT_GROUP_DATA
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int ContentGroupDataID { get { return m_bds.GetInt32(m_row,0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,1); } }
        /// <summary>
        /// ContentGroupID at column 2 and ContentDataID at column 3 are read as Int32 and Int64.
        /// These are the same widths that CONTENT_GROUP and CONTENT_DATA use for their own ID
        /// columns.
        /// </summary>
        public int ContentGroupID { get { return m_bds.GetInt32(m_row,2); } }
        public long ContentDataID { get { return m_bds.GetInt64(m_row,3); } }

        public CONTENT_GROUP_DATA(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
