/*
 * Exposes one COMBO_GROUP_DETAIL row of a BinaryDataSet as fourteen properties at positions 0 to
 * 13, each read on demand. The four size variants are laid out in two runs: the Size1 to Size4
 * detail IDs at positions 3 to 6, and the Size1 to Size4 menu level indexes at 9 to 12. OptionBits
 * and Quantity sit between the two runs.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class COMBO_GROUP_DETAIL
    {
        public int ComboGroupDetailID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public int ComboGroupID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        /// <summary>
        /// For size n (1 to 4), the detail ID is at position n + 2 and the menu level index at n +
        /// 8. For example, Size3 reads positions 5 and 11.
        /// </summary>
        public int Size1ComboGroupDetailID
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public int Size2ComboGroupDetailID
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public int Size3ComboGroupDetailID
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        public int Size4ComboGroupDetailID
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 7); }
        }
        /// <summary>
        /// Quantity is a plain int with no range check here.
        /// </summary>
        public int Quantity
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }
        public int Size1MenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, 9); }
        }
        public int Size2MenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, 10); }
        }
        public int Size3MenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, 11); }
        }
        public int Size4MenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }
        public int MenuItemMasterObjNum
        {
            get { return m_bds.GetInt32(m_row, 13); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public COMBO_GROUP_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
