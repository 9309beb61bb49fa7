/*
 * Presents one COMBO row of a BinaryDataSet through nine properties at positions 0 to 8, each
 * fetched by position every time it is read. Its key ComboID is 32-bit, unlike the 64-bit keys of
 * the CM_ record classes.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class COMBO
    {
        public int ComboID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 4); }
        }
        /// <summary>
        /// Priority is a raw int. No ordering is applied here.
        /// </summary>
        public int Priority
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        public int MenuItemMasterObjNum
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        public int MainItemComboGroupObjNum
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }
        /// <summary>
        /// AutoComboAlgorithm is a 16-bit value from GetInt16, returned without mapping to named
        /// algorithms.
        /// </summary>
        public short AutoComboAlgorithm
        {
            get { return m_bds.GetInt16(m_row, 8); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public COMBO(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
