/*
 * A typed accessor over one CM_ITEM_BEHAVIOR row of a BinaryDataSet, covering columns 0 to 4. It
 * holds only a data set reference and a row index, and reads the column on every property call.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_ITEM_BEHAVIOR
    {
        public const string TableName = "CM_ITEM_BEHAVIOR";

        internal static class Column
        {
            public const string CmItemBehaviorID = "CmItemBehaviorID";
        }

        public long CmItemBehaviorID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// CmItemID at position 2 has the same 64-bit type as CM_ITEM.CmItemID.
        /// </summary>
        public long CmItemID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 4); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CM_ITEM_BEHAVIOR(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
