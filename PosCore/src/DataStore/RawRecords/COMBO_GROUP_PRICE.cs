/*
 * Presents one COMBO_GROUP_PRICE row of a BinaryDataSet as seven properties at contiguous
 * positions 0 to 6. Each value is read from the data set on each access.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class COMBO_GROUP_PRICE
    {
        public int ComboGroupPriceID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// The parent link is ComboSideID, a 32-bit value of the same type as
        /// COMBO_SIDE.ComboSideID, not a combo group ID.
        /// </summary>
        public int ComboSideID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public int SequenceNum
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public int MenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public decimal Price
        {
            get { return m_bds.GetDecimal(m_row, 5); }
        }
        /// <summary>
        /// PrepCost is at position 6 here, next to Price. In COMBO_GROUP_DETAIL_PRICE it sits at 9.
        /// </summary>
        public decimal PrepCost
        {
            get { return m_bds.GetDecimal(m_row, 6); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public COMBO_GROUP_PRICE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
