/*
 * Reads a BinaryDataSet row through typed getters. The dataset and row are captured once, and
 * every property access calls the matching Get method with an ordinal from Columns. Because the
 * object keeps no cell values, two reads of the same property each go back to the dataset.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class ALPHANUMERIC_KEYBOARD
    {
        /// <summary>
        /// Ordinals go 0 to 7 and then jump to 10 for InternalTemplate, so columns 8 and 9 are
        /// never read here. A new entry must take its ordinal from the dataset's layout, not from
        /// the next number in this enum.
        /// </summary>
        private enum Columns
        {
            AlphanumericKeyboardID = 0,
            HierStrucID = 1,
            ObjectNumber = 2,
            NameID = 3,
            PopupNameID = 4,
            ContentDataID = 5,
            OptionBits = 6,
            LangID = 7,
            InternalTemplate = 10
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public int AlphanumericKeyboardID { get { return m_bds.GetInt32(m_row, (int)Columns.AlphanumericKeyboardID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, (int)Columns.ObjectNumber); } }
        public Int64 NameID { get { return m_bds.GetInt64(m_row, (int)Columns.NameID); } }
        public Int64 PopupNameID { get { return m_bds.GetInt64(m_row, (int)Columns.PopupNameID); } }
        public Int64 ContentDataID { get { return m_bds.GetInt64(m_row, (int)Columns.ContentDataID); } }
        /// <summary>
        /// OptionBits is read with GetString, so callers receive text rather than a numeric value.
        /// </summary>
        public String OptionBits { get { return m_bds.GetString(m_row, (int)Columns.OptionBits); } }
        public int LangID { get { return m_bds.GetInt32(m_row, (int)Columns.LangID); } }
        /// <summary>
        /// This reads ordinal 10 and not 8, because the value comes from the enum entry, not from
        /// the property's position in the class.
        /// </summary>
        public String InternalTemplate { get { return m_bds.GetString(m_row, (int)Columns.InternalTemplate); } }

        public ALPHANUMERIC_KEYBOARD(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
