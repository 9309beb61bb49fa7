/*
 * Exposes one CM_ITEM_POS_ITEMS row of a BinaryDataSet through seven read-only properties bound to
 * positions 0 to 6. Each value is read from the data set when asked for. Widths differ per column:
 * 64-bit keys, 32-bit numbers, and a single byte at position 5.
 */
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_ITEM_POS_ITEMS
    {
        public const string TableName = "CM_ITEM_POS_ITEMS";

        internal static class Column
        {
            /// <summary>
            /// The one name held here is CmItemBehaviorID, the column that the CmItemBehaviorID
            /// property reads at position 6.
            /// </summary>
            public const string CmItemBehaviorID = "CmItemBehaviorID";
        }

        public long CmItemItemsID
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
        public int POSObjNum
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public byte POSObjType
        {
            // POSObjType is fetched with GetByte, so it is limited to 0 to 255.
            get { return m_bds.GetByte(m_row, 5); }
        }
        public long CmItemBehaviorID
        {
            get { return m_bds.GetInt64(m_row, 6); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CM_ITEM_POS_ITEMS(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
