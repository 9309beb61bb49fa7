/*
 * Typed read-only view over one BinaryDataSet row, with ordinals 0 to 6 mapped in order and read
 * from the set each time a property is accessed.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PAGE_ASSIGNMENT_CONDITION
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 PageAssignmentCondID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int32 StateType
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        
        public Int32 SortingIndex
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        
        /// <summary>
        /// ConditionField and ConditionValue are returned as the raw strings in the row. No parsing
        /// or matching happens in this class.
        /// </summary>
        public String ConditionField
        {
            get { return m_bds.GetString(m_row, 4); }
        }
        
        public String ConditionValue
        {
            get { return m_bds.GetString(m_row, 5); }
        }
        
        public Int32 PageNum
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        /// <summary>
        /// Keeps the set and row exactly as given, without validation.
        /// </summary>
        public PAGE_ASSIGNMENT_CONDITION(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
