/*
 * Maps one CM_ITEM_UNITS row of a BinaryDataSet onto eight typed properties at positions 0 to 7.
 * Each value is fetched by position on every read. The wrapper keeps just the data set and the row
 * index given to its constructor.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_ITEM_UNITS
    {
        public const string TableName = "CM_ITEM_UNITS";

        internal static class Column
        {
            public const string CmItemUnitID = "CmItemUnitID";
        }

        public long CmItemUnitID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public long CmItemID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public long NameID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }
        /// <summary>
        /// Denominator and Numerator are returned raw as separate ints. No ratio is computed or
        /// checked here, so a zero Denominator reaches callers as it is.
        /// </summary>
        public int Denominator
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        public int Numerator
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 7); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CM_ITEM_UNITS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
