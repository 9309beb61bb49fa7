/*
 * Wraps one CM_PAR_LEVEL_ITEM row of a BinaryDataSet as seven read-only properties at positions 0
 * to 6, each read fresh from the data set. Column names two columns: the row's own key and the
 * parent CmParLevelID, which is read at position 2.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Elmetor.EGatewayHandlerCommon;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    [SuppressMessage("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "BinaryDataSet is a defacto collection and should be exposed as a value.")]
    internal class CM_PAR_LEVEL_ITEM
    {
        public const string TableName = "CM_PAR_LEVEL_ITEM";

        internal static class Column
        {
            public const string CmParLeveItemID = "CmParLeveItemID";
            public const string CmParLevelID = "CmParLevelID";
        }

        public long CmParLeveItemID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public long CmParLevelID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        public int CmItemUnitObjNum
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        /// <summary>
        /// Value is the raw int at position 5. No unit conversion happens here.
        /// </summary>
        public int Value
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }
        /// <summary>
        /// DayOfWeek is the raw 32-bit column value. Inside this class the name refers to this
        /// property, not to System.DayOfWeek.
        /// </summary>
        public int DayOfWeek
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        private BinaryDataSet m_bds;
        private int m_row;

        public CM_PAR_LEVEL_ITEM(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
