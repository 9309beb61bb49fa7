/*
 * Wraps one CONDIMENT_SET_CONDIMENT row of a BinaryDataSet as nine typed properties, each read
 * from the data set on access. Positions 0 to 4 and 6 to 9 are used; position 5 has no property.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CONDIMENT_SET_CONDIMENT
    {
        public long CondimentSetCondID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        /// <summary>
        /// OptionBits is at position 1, directly after the key.
        /// </summary>
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 1); }
        }
        public int DefaultCount
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        /// <summary>
        /// PriceLevel, SortOrder and DefLevel are 16-bit values from GetInt16. DefaultCount and
        /// MenuItemMasterObjNum are 32-bit.
        /// </summary>
        public short PriceLevel
        {
            get { return m_bds.GetInt16(m_row, 3); }
        }
        public short SortOrder
        {
            get { return m_bds.GetInt16(m_row, 4); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 6); }
        }
        /// <summary>
        /// CondimentSetID is 64-bit, the same type as CONDIMENT_SET.CondimentSetID.
        /// </summary>
        public long CondimentSetID
        {
            get { return m_bds.GetInt64(m_row, 7); }
        }
        public short DefLevel
        {
            get { return m_bds.GetInt16(m_row, 8); }
        }
        public int MenuItemMasterObjNum
        {
            get { return m_bds.GetInt32(m_row, 9); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CONDIMENT_SET_CONDIMENT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
