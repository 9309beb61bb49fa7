/*
 * Wraps one COMBO_GROUP_DETAIL_PRICE row of a BinaryDataSet as eight typed properties, each read
 * by fixed position when accessed. Positions 7 and 8 have no property, so PrepCost reads position
 * 9.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class COMBO_GROUP_DETAIL_PRICE
    {
        public int ComboGroupDetailPriceID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// ComboGroupDetailID is 32-bit, the same type as COMBO_GROUP_DETAIL.ComboGroupDetailID.
        /// </summary>
        public int ComboGroupDetailID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        /// <summary>
        /// SequenceNum and MenuLvlIndex are separate ints. Nothing here combines them into a lookup
        /// key.
        /// </summary>
        public int SequenceNum
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public int MenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        /// <summary>
        /// Price and PrepCost are decimals, returned without rounding.
        /// </summary>
        public decimal Price
        {
            get { return m_bds.GetDecimal(m_row, 5); }
        }
        public int ChangeSetObjNum
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        public decimal PrepCost
        {
            get { return m_bds.GetDecimal(m_row, 9); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public COMBO_GROUP_DETAIL_PRICE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
