/*
 * Reads five consecutive columns, 0 through 4, of one BinaryDataSet row through typed getters on
 * each access.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class KDS_CLIENT_PRODUCTION_ITEM
    {
        public long KdsClientProdItemID    { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID            { get { return m_bds.GetInt64(m_row, 1); } }
        public long KdsClientID            { get { return m_bds.GetInt64(m_row, 2); } }
        /// <summary>
        /// Read as 32-bit, unlike the three 64-bit ID columns before it.
        /// </summary>
        public int ProductionItemObjNum   { get { return m_bds.GetInt32(m_row, 3); } }
        /// <summary>
        /// Declared short, so it is read with GetInt16 and holds -32768 to 32767.
        /// </summary>
        public short PersistenceType       { get { return m_bds.GetInt16(m_row, 4); } }

        public KDS_CLIENT_PRODUCTION_ITEM(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        private BinaryDataSet m_bds;
        private int m_row;
    }
}
