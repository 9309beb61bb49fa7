/*
 * Reads one BinaryDataSet row as typed properties. The row and dataset are fixed at construction,
 * and each getter fetches a single cell with the Get method that matches the property's type. The
 * monetary fields are returned as decimal, and nothing here adjusts their values.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class BARCODE
    {
        /// <summary>
        /// After PrepCost at 5 the ordinals jump to 8, so columns 6 and 7 are not read;
        /// MiMasterObjNum takes ordinal 8 even though it is listed sixth.
        /// </summary>
        private enum Columns
        {
            BarcodeID = 0,
            HierStrucID = 1,
            ObjectNumber = 2,
            Code = 3,
            Price = 4,
            PrepCost = 5,
            MiMasterObjNum = 8,
            MiDefSeqNum = 9,
            MiPriceSeqNum = 10,
            LeadNumZeros = 11
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public Int64 BarcodeID { get { return m_bds.GetInt64(m_row, (int)Columns.BarcodeID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, (int)Columns.ObjectNumber); } }
        /// <summary>
        /// Code is read as Int64, so it holds the stored value as a number, not as text.
        /// </summary>
        public Int64 Code { get { return m_bds.GetInt64(m_row, (int)Columns.Code); } }
        /// <summary>
        /// Price and PrepCost go through GetDecimal; this class does no rounding or currency
        /// handling.
        /// </summary>
        public decimal Price { get { return m_bds.GetDecimal(m_row, (int)Columns.Price); } }
        public decimal PrepCost { get { return m_bds.GetDecimal(m_row, (int)Columns.PrepCost); } }
        public int MiMasterObjNum { get { return m_bds.GetInt32(m_row, (int)Columns.MiMasterObjNum); } }
        public int MiDefSeqNum { get { return m_bds.GetInt32(m_row, (int)Columns.MiDefSeqNum); } }
        public int MiPriceSeqNum { get { return m_bds.GetInt32(m_row, (int)Columns.MiPriceSeqNum); } }
        public int LeadNumZeros { get { return m_bds.GetInt32(m_row, (int)Columns.LeadNumZeros); } }

        public BARCODE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
