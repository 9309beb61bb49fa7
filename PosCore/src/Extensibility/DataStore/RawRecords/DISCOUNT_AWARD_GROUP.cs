/*
 * Maps one row of a BinaryDataSet onto typed properties for columns 0 to 9, reading the stored
 * row's column each time a property is accessed.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DISCOUNT_AWARD_GROUP
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int DscntAwardGrpID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public int DscntID
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }

        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        public int MIGroupObjNum
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public short AwardType
        {
            get { return m_bds.GetInt16(m_row, 4); }
        }

        /// <summary>
        /// Percentage, Amount, Count and MaxCount are all read as stored. No check ties them to
        /// AwardType or keeps Count within MaxCount.
        /// </summary>
        public decimal Percentage
        {
            get { return m_bds.GetDecimal(m_row, 5); }
        }

        public decimal Amount
        {
            get { return m_bds.GetDecimal(m_row, 6); }
        }

        public int Count
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }

        public int MaxCount
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }

        /// <summary>
        /// OrderNum is returned raw, and sorting groups by it is up to the caller.
        /// </summary>
        public short OrderNum
        {
            get { return m_bds.GetInt16(m_row, 9); }
        }

        public DISCOUNT_AWARD_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
