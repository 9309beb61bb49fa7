/*
 * Presents one row of a BinaryDataSet as a main menu level entry, reading each column by fixed
 * ordinal with a typed accessor on every property access and caching nothing.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class MAIN_MENU_LEVEL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int MainMenuLvlID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// Read with GetInt16. HIERARCHY_PARAMETER.MainMenuLvlIndex is read as Int32, so comparing
        /// the two involves a widening conversion.
        /// </summary>
        public short MenuLvlIndex
        {
            get { return m_bds.GetInt16(m_row, 2); }
        }
        /// <summary>
        /// PrefixID, NameID and SuffixID are three separate Int64 columns, none of them resolved
        /// here.
        /// </summary>
        public Int64 PrefixID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 4); }
        }
        public Int64 SuffixID
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }
        /// <summary>
        /// Ordinals skip from 5 to 9, and no property reads columns 6 to 8. The ordinals track the
        /// dataset's real layout.
        /// </summary>
        public short EntryType
        {
            get { return m_bds.GetInt16(m_row, 9); }
        }
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 10); }
        }

        public MAIN_MENU_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
