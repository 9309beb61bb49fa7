/*
 * Exposes a BinaryDataSet row through read-only properties. Each getter looks up its own column
 * ordinal in Columns and reads that cell from the row given to the constructor, every time it is
 * called.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class AUTO_MENU_LEVEL
    {
        /// <summary>
        /// Ordinals skip from 5 to 8, so MainLevelIndex reads column 8 and SubLevelIndex reads
        /// column 9.
        /// </summary>
        private enum Columns
        {
            AutoMenuLvlID = 0,
            HierStrucID = 1,
            AutoMenuLvlIndex = 2,
            OptionBits = 3,
            StartTime = 4,
            EndTime = 5,
            MainLevelIndex = 8,
            SubLevelIndex = 9
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public int AutoMenuLvlID { get { return m_bds.GetInt32(m_row, (int)Columns.AutoMenuLvlID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        public int AutoMenuLvlIndex { get { return m_bds.GetInt32(m_row, (int)Columns.AutoMenuLvlIndex); } }
        public String OptionBits { get { return m_bds.GetString(m_row, (int)Columns.OptionBits); } }
        /// <summary>
        /// StartTime and EndTime are read as plain ints through GetInt32, not as DateTime values.
        /// This class does not check how they are ordered.
        /// </summary>
        public int StartTime { get { return m_bds.GetInt32(m_row, (int)Columns.StartTime); } }
        public int EndTime { get { return m_bds.GetInt32(m_row, (int)Columns.EndTime); } }
        public int MainLevelIndex { get { return m_bds.GetInt32(m_row, (int)Columns.MainLevelIndex); } }
        public int SubLevelIndex { get { return m_bds.GetInt32(m_row, (int)Columns.SubLevelIndex); } }

        public AUTO_MENU_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
