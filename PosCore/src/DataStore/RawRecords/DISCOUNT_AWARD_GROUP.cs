/*
 * Presents one BinaryDataSet row as typed properties. Each property is read by ordinal on every
 * access from the stored set and row.
 */
using System;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class DISCOUNT_AWARD_GROUP
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int DscntAwardGrpID { get { return m_bds.GetInt32(m_row,0); } }
        /// <summary>
        /// DscntID is Int32, matching DISCOUNT.DscntID, and sits at ordinal 1 ahead of HierStrucID.
        /// </summary>
        public int DscntID { get { return m_bds.GetInt32(m_row,1); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,2); } }
        public int MIGroupObjNum { get { return m_bds.GetInt32(m_row,3); } }
        /// <summary>
        /// AwardType is Int16, as in DISCOUNT. Percentage and Amount are decimal, and Count and
        /// MaxCount are Int32, matching the types of DISCOUNT's award columns.
        /// </summary>
        public Int16 AwardType { get { return m_bds.GetInt16(m_row,4); } }
        public decimal Percentage { get { return m_bds.GetDecimal(m_row,5); } }
        public decimal Amount { get { return m_bds.GetDecimal(m_row,6); } }
        public int Count { get { return m_bds.GetInt32(m_row,7); } }
        public int MaxCount { get { return m_bds.GetInt32(m_row,8); } }
        /// <summary>
        /// OrderNum is read as Int16.
        /// </summary>
        public Int16 OrderNum { get { return m_bds.GetInt16(m_row,9); } }

        public DISCOUNT_AWARD_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
