/*
 * Exposes one row of a BinaryDataSet as typed properties over columns 0 to 7, each read from the
 * stored row when accessed.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class DISCOUNT_TRIGGER_GROUP
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int DscntTrgGrpID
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

        /// <summary>
        /// MIGroupObjNum and CndmntMIGroupObjNum are read from separate columns, 3 and 4, and are
        /// returned without cross-checking.
        /// </summary>
        public int MIGroupObjNum
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }

        public int CndmntMIGroupObjNum
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        /// <summary>
        /// Quantity and Total are returned as stored; nothing here decides which one applies.
        /// </summary>
        public int Quantity
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

        public decimal Total
        {
            get { return m_bds.GetDecimal(m_row, 6); }
        }

        public short OrderNum
        {
            get { return m_bds.GetInt16(m_row, 7); }
        }

        public DISCOUNT_TRIGGER_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
