/*
 * Presents nine typed columns of a single BinaryDataSet row, each fetched from the set when read
 * and never stored in the record.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MENU_LEVEL_ENTRY
    {
        private BinaryDataSet m_bds;
        private int m_row;

        /// <summary>
        /// The entry's own ID is Int32, while MenuLevelID at column 9 is Int64, like
        /// MENU_LEVEL.MenuLevelID.
        /// </summary>
        public Int32 MenuLevelEntryID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int32 MenuLvlIndex
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }

        public Int64 PrefixID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        public Int64 SuffixID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        public Int16 EntryType
        {
            get { return m_bds.GetInt16(m_row, 4); }
        }

        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 5); }
        }

        /// <summary>
        /// Columns 6 and 7 have no accessor, so HierStrucID reads column 8 and the last two
        /// properties read 9 and 10.
        /// </summary>
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 8); }
        }

        public Int64 MenuLevelID
        {
            get { return m_bds.GetInt64(m_row, 9); }
        }

        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 10); }
        }

        public MENU_LEVEL_ENTRY(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

    }
}
