/*
 * Reads one row of a BinaryDataSet through typed properties, each fetching a fixed column of the
 * stored row on demand.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DINING_TABLE_STATUS_DEF_SET
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int DiningTableStatusDefSetID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        /// <summary>
        /// Columns 4 and 5 are not exposed, so DefaultIndex and DisabledIndex read columns 6 and 7
        /// as plain ints with no range check.
        /// </summary>
        public int DefaultIndex
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        public int DisabledIndex
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }

        public DINING_TABLE_STATUS_DEF_SET(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
