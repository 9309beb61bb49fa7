/*
 * Maps one BinaryDataSet row to read-only properties: an ID, a HierStrucID and seven Int32 page
 * object numbers in columns 2 to 8. Each value is fetched from the set on every read using the
 * stored row.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PAGE_ASSIGNMENT
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 PageAssignmentID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        /// <summary>
        /// Returns the raw number stored in the row. This wrapper does no lookup of the page it
        /// refers to, and the same holds for the six members below.
        /// </summary>
        public Int32 DefaultSignInPageObjNum
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        
        public Int32 DefaultTransactionPageObjNum
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        
        public Int32 DefaultTrainingPageObjNum
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        
        public Int32 DefaultInTransactionPageObjNum
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        
        public Int32 DefaultWelcomePageObjNum
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        
        public Int32 DefaultHubPageObjNum
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }
        
        public Int32 DefaultTrainingTransPageObjNum
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }

        /// <summary>
        /// No checks are made on the set or the row, so a wrong row index only surfaces when a
        /// property is read.
        /// </summary>
        public PAGE_ASSIGNMENT(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
