/*
 * Exposes fifteen consecutive columns, 0 through 14, of one BinaryDataSet row as typed properties.
 * Each property re-reads the data set at the stored row on access. Values such as the element
 * type, justification and color codes are returned as raw numbers.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class KDS_LAYOUT_ELEMENT
    {
        public Int64 KdsLayoutElementID         { get { return m_bds.GetInt64(m_row, 0); } }
        public Int64 HierStrucID                { get { return m_bds.GetInt64(m_row, 1); } }
        public Int64 KdsLayoutStyleID           { get { return m_bds.GetInt64(m_row, 2); } }
        public int ObjectNumber                 { get { return m_bds.GetInt32(m_row, 3); } }
        /// <summary>
        /// Both element type columns, 4 and 5, are read as plain ints and not interpreted here.
        /// </summary>
        public int LayoutElementType            { get { return m_bds.GetInt32(m_row, 4); } }
        public int AlternateLayoutElementType   { get { return m_bds.GetInt32(m_row, 5); } }
        /// <summary>
        /// Row and column positions are read as stored, with no bounds check against any layout
        /// size.
        /// </summary>
        public int RowNumber                    { get { return m_bds.GetInt32(m_row, 6); } }
        public int ColumnNumber                 { get { return m_bds.GetInt32(m_row, 7); } }
        public int Justification                { get { return m_bds.GetInt32(m_row, 8); } }
        public int Width                        { get { return m_bds.GetInt32(m_row, 9); } }
        public string ColumnTitle               { get { return m_bds.GetString(m_row, 10); } }
        /// <summary>
        /// FontName is read as an int from column 11, not as a string.
        /// </summary>
        public int FontName                     { get { return m_bds.GetInt32(m_row, 11); } }
        public int FontSize                     { get { return m_bds.GetInt32(m_row, 12); } }
        /// <summary>
        /// Read through GetBoolean, the only non-numeric, non-string column besides ColumnTitle.
        /// </summary>
        public bool FontBold                    { get { return m_bds.GetBoolean(m_row, 13); } }
        public int ForeGroundColor              { get { return m_bds.GetInt32(m_row, 14); } }

        /// <summary>
        /// Holds the data set and row for the getters. No validation is done.
        /// </summary>
        public KDS_LAYOUT_ELEMENT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        private BinaryDataSet m_bds;
        private int m_row;
    }
}
