/*
 * Typed view over one BinaryDataSet row. Each property is evaluated when read, by passing the
 * stored row and the property's Columns ordinal to a typed Get method. The types vary across the
 * class, from Int16 and bool to Int64.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class BARCODE_FORMAT
    {
        /// <summary>
        /// The ordinals are contiguous from 0 to 8, so each member's value equals its position in
        /// the list.
        /// </summary>
        private enum Columns
        {
            BarcodeFormatID = 0,
            HierStrucID = 1,
            NameID = 2,
            BarcodeFormatSetID = 3,
            BarcodeFormatIndex = 4,
            Length = 5,
            StartPosition = 6,
            ReturnedLength = 7,
            Custom = 8
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public int BarcodeFormatID { get { return m_bds.GetInt32(m_row, (int)Columns.BarcodeFormatID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        public Int64 NameID { get { return m_bds.GetInt64(m_row, (int)Columns.NameID); } }
        public int BarcodeFormatSetID { get { return m_bds.GetInt32(m_row, (int)Columns.BarcodeFormatSetID); } }
        /// <summary>
        /// BarcodeFormatIndex is read with GetInt16, unlike the 32-bit reads used for the other
        /// small integers in this row.
        /// </summary>
        public Int16 BarcodeFormatIndex { get { return m_bds.GetInt16(m_row, (int)Columns.BarcodeFormatIndex); } }
        public int Length { get { return m_bds.GetInt32(m_row, (int)Columns.Length); } }
        public int StartPosition { get { return m_bds.GetInt32(m_row, (int)Columns.StartPosition); } }
        /// <summary>
        /// Length, StartPosition and ReturnedLength are returned as they are stored. No
        /// relationship between them, such as StartPosition plus ReturnedLength fitting within
        /// Length, is checked here.
        /// </summary>
        public int ReturnedLength { get { return m_bds.GetInt32(m_row, (int)Columns.ReturnedLength); } }
        /// <summary>
        /// Custom is the only boolean column, and it is read through GetBoolean.
        /// </summary>
        public bool Custom { get { return m_bds.GetBoolean(m_row, (int)Columns.Custom); } }

        public BARCODE_FORMAT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
