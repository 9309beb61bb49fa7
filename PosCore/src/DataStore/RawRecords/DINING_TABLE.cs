/*
 * Wraps one BinaryDataSet row and reads each column by ordinal on every property access.
 */
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class DINING_TABLE
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int DiningTableID { get { return m_bds.GetInt32(m_row,0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row,2); } }
        public long NameID { get { return m_bds.GetInt64(m_row,3); } }
        /// <summary>
        /// DiningTableClassNum reads ordinal 6, and columns 4 and 5 are skipped.
        /// </summary>
        public int DiningTableClassNum { get { return m_bds.GetInt32(m_row,6); } }

        public DINING_TABLE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
