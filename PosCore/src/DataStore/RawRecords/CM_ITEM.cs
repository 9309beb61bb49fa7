/*
 * Wraps a single CM_ITEM row of a BinaryDataSet, turning columns 0 to 5 into typed properties.
 * Values are fetched by position at each access. The constructor only records the data set and row
 * index, without checking either.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_ITEM
    {
        public const string TableName = "CM_ITEM";

        internal static class Column
        {
            public const string CmItemID = "CmItemID";
        }

        public long CmItemID
        {
            get { return m_bds.GetInt64(m_row, 0); }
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
        /// <summary>
        /// OptionBits comes back as a string from GetString, not as a numeric flag field. Any
        /// decoding is left to callers.
        /// </summary>
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 4); }
        }
        public int CurrencyObjNum
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CM_ITEM(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
