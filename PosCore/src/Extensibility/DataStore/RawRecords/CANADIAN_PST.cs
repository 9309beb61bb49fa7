/*
 * Reads a single BinaryDataSet row through typed properties, fetching each cell when it is asked
 * for. The row holds two OptionBits and Threshold pairs, which the class returns separately
 * without combining or comparing them.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class CANADIAN_PST
    {
        /// <summary>
        /// Ordinals are contiguous from 0 to 6 and then jump to 9 for TaxIndex, so columns 7 and 8
        /// are not read.
        /// </summary>
        private enum Columns
        {
            PstID = 0,
            HierStrucID = 1,
            RateIndex = 2,
            OptionBits1 = 3,
            Threshold1 = 4,
            OptionBits2 = 5,
            Threshold2 = 6,
            TaxIndex = 9
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public int PstID { get { return m_bds.GetInt32(m_row, (int)Columns.PstID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        public int RateIndex { get { return m_bds.GetInt32(m_row, (int)Columns.RateIndex); } }
        public String OptionBits1 { get { return m_bds.GetString(m_row, (int)Columns.OptionBits1); } }
        /// <summary>
        /// Threshold1 and Threshold2 come back as decimals with no rounding or ordering check.
        /// </summary>
        public decimal Threshold1 { get { return m_bds.GetDecimal(m_row, (int)Columns.Threshold1); } }
        public String OptionBits2 { get { return m_bds.GetString(m_row, (int)Columns.OptionBits2); } }
        public decimal Threshold2 { get { return m_bds.GetDecimal(m_row, (int)Columns.Threshold2); } }
        /// <summary>
        /// TaxIndex uses GetInt16, which matches CANADIAN_GST's TaxIndex.
        /// </summary>
        public Int16 TaxIndex { get { return m_bds.GetInt16(m_row, (int)Columns.TaxIndex); } }

        public CANADIAN_PST(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
