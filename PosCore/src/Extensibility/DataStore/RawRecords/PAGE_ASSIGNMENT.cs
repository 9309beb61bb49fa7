/*
 * Exposes one BinaryDataSet row as read-only properties over the contiguous ordinals 0 to 8. The
 * constructor only records the dataset and row, and each getter reads its column when it is
 * called.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class PAGE_ASSIGNMENT
    {
        private BinaryDataSet m_bds;
        /// <summary>
        /// Fixed row index; an instance never moves to another row.
        /// </summary>
        private int m_row;

        public PAGE_ASSIGNMENT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public int PageAssignmentID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// The seven Default...ObjNum properties from here on read 32-bit ints from consecutive
        /// ordinals 2 through 8, in the order they are declared.
        /// </summary>
        public int DefaultSignInPageObjNum
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public int DefaultTransactionPageObjNum
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public int DefaultTrainingPageObjNum
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public int DefaultInTransactionPageObjNum
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        public int DefaultWelcomePageObjNum
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        public int DefaultHubPageObjNum
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }
        public int DefaultTrainingTransPageObjNum
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }
    }
}
